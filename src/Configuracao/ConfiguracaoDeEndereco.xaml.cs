/*
 * Xamarin.Forms page that shows the supplied view model through XAML bindings and acts as a
 * presenter, handing each run to that view model.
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
    public partial class ConfiguracaoDeEndereco : ContentPage, PresenterBase<ConfiguracaoDeEnderecoViewModel, Void, Void>
    {
        public ConfiguracaoDeEndereco(ConfiguracaoDeEnderecoViewModel viewModel)
        {
            // Assigned before InitializeComponent so the bindings the XAML creates resolve against
            // the view model from the start.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        public ConfiguracaoDeEnderecoViewModel ModeloApresentacao { get; }

        public void Dispose()
        {
        }

        string PresenterHandle.Title => base.Title;

        /// <summary>
        /// Returns the view model's task unchanged, passing along the same input, context and
        /// token.
        /// </summary>
        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = new CancellationToken())
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }
    }
}
