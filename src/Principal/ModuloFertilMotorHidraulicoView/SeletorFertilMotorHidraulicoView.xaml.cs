/*
 * Builds the selector view for a SeletorFertilMotorHidraulico by handing the model and
 * synchronization context to the generic base before loading the compiled XAML, then filters the
 * model's change notifications by property name.
 */
using System.ComponentModel;
using PropertyChanged;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilHidraulico;
using Solribex.Presentation.View.XamarinForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Principal.ModuloFertilMotorHidraulicoView
{
    [AddINotifyPropertyChangedInterface]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SeletorFertilMotorHidraulicoView : SeletorConfiguracaoApresentacaoFertil<SeletorFertilMotorHidraulico>
    {

        public SeletorFertilMotorHidraulicoView(SeletorFertilMotorHidraulico modeloApresentacao, System.Threading.SynchronizationContext synchronizationContext)
            : base(modeloApresentacao, synchronizationContext)
        {
            // Runs after the base constructor, so the model and context are handed over before the
            // XAML loads.
            InitializeComponent();
        }
        /// <summary>
        /// Only ConteudoAtual is matched here; every other property name falls through with no
        /// action.
        /// </summary>
        protected override void ModeloApresentacaoOnPropertyChanged(
            object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ConteudoAtual")
            {
            }
        }
    }
}
