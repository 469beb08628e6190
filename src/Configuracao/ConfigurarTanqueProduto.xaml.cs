/*
 * A Xamarin.Forms page that takes its view model in the constructor, uses it as the binding
 * source, and hands RunAsync straight to that view model.
 */
using System.Threading.Tasks;

using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Solribex.Validation;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfigurarTanqueProduto : ContentPage, PresenterBase<ConfigurarTanqueProdutoViewModel, Void, Void>
    {
        public ConfigurarTanqueProduto(ConfigurarTanqueProdutoViewModel viewModel)
        {
            Requires.NotNull(viewModel, nameof(viewModel));

            // One instance serves as both binding source and ModeloApresentacao, so XAML bindings
            // and RunAsync act on the same object; it is assigned before InitializeComponent loads
            // the markup.
            BindingContext = ModeloApresentacao = viewModel;

            InitializeComponent();
        }

        public ConfigurarTanqueProdutoViewModel ModeloApresentacao { get; }

        public void Dispose()
        {
        }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, System.Threading.CancellationToken cancellationToken = default)
        {
            // Input, context and token pass through unchanged.
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        /// <summary>
        /// Explicitly implemented, so PresenterHandle callers get the page's own Title.
        /// </summary>
        string PresenterHandle.Title => Title;
    }
}
