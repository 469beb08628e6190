/*
 * A Xamarin.Forms page that presents a section-size view model: it binds its XAML to that model
 * and hands each run request straight to it.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TamanhoDasSecoes: ContentPage, PresenterBase<TamanhoDasSecoesViewModel<object, object>,object,object>
    {
        public TamanhoDasSecoes(TamanhoDasSecoesViewModel<object, object> viewModel)
        {
            // One instance serves as both the XAML binding context and the model the page
            // delegates to.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }
        public TamanhoDasSecoesViewModel<object, object> ModeloApresentacao
        {
            get;
        }

        /// <summary>
        /// Reports the page's own Title as the presenter's title.
        /// </summary>
        string PresenterHandle.Title => base.Title;

        public void Dispose()
        {
        }

        /// <summary>
        /// Returns the view model's task unchanged, passing input, context and cancellation
        /// through.
        /// </summary>
        public Task<object> RunAsync(object input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
            => ModeloApresentacao.RunAsync(input, context, cancellationToken);
    }
}
