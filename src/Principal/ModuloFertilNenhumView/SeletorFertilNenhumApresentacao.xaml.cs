/*
 * Presents a SeletorFertilNenhum model through a base class that takes the model and a
 * synchronization context. The view overrides the base hook that receives the model's
 * PropertyChanged events. The PropertyChanged attribute has Fody weave INotifyPropertyChanged into
 * the class.
 */
using System.ComponentModel;
using PropertyChanged;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilNenhum;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Principal.ModuloFertilNenhumView
{
    [AddINotifyPropertyChangedInterface]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SeletorFertilNenhumApresentacao :
        SeletorConfiguracaoApresentacaoFertil<SeletorFertilNenhum>
    {
        /// <summary>
        /// The base constructor receives the model and context first, and only then is the XAML
        /// loaded.
        /// </summary>
        public SeletorFertilNenhumApresentacao(SeletorFertilNenhum modeloApresentacao,
            System.Threading.SynchronizationContext synchronizationContext) : base(modeloApresentacao,
            synchronizationContext)
        {
            InitializeComponent();
        }

        protected override void ModeloApresentacaoOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The nameof comparison keeps this check in step if ConteudoAtual is renamed on the
            // model.
            if (e.PropertyName == nameof(SeletorFertilNenhum.ConteudoAtual))
            {
            }
        }
    }
}
