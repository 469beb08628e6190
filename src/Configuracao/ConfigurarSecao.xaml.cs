/*
 * Xamarin.Forms page that presents a ConfigurarSecaoViewModel, using it as the XAML binding
 * source, handing RunAsync straight to it, and exposing its own Title through PresenterHandle.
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
    public partial class ConfigurarSecao : ContentPage, PresenterBase<ConfigurarSecaoViewModel, Void, Void>,
        PresenterHandle
    {
        public ConfigurarSecao(ConfigurarSecaoViewModel viewModel)
        {
            // The same instance serves as both BindingContext and ModeloApresentacao, and it is
            // set before InitializeComponent so the XAML bindings have their source when the
            // elements are built.
            BindingContext = ModeloApresentacao = viewModel;
			InitializeComponent();
		}

		public ConfigurarSecaoViewModel ModeloApresentacao { get; }

		public void Dispose()
        {
        }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context,
            CancellationToken cancellationToken = new CancellationToken())
        {
	        // The page adds no logic: input, context and cancellation pass to the view model
	        // unchanged, and its task is returned as is.
	        return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        /// <summary>
        /// Explicit implementation that reports the page's own Title as the handle's title.
        /// </summary>
        string PresenterHandle.Title => Title;
    }

}
