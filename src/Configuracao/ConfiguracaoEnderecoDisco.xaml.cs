/*
 * Xamarin.Forms page that receives its view model through the constructor, uses it as the page's
 * binding source and passes every run request straight to it.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfiguracaoEnderecoDisco : PresenterBase<ConfiguracaoEnderecoDiscoViewModel, Void, Void>
    {
        public ConfiguracaoEnderecoDisco(ConfiguracaoEnderecoDiscoViewModel viewModel)
        {
            // Assigned before InitializeComponent, so the compiled XAML finds its data context as
            // soon as it loads.
            base.BindingContext = ModeloApresentacao = viewModel;

            InitializeComponent();
        }

        #region IPresenterHandle
        public ConfiguracaoEnderecoDiscoViewModel ModeloApresentacao { get; }

        string PresenterHandle.Title => base.Title;

        public void Dispose()
        {
        }

        /// <summary>
        /// The page does no work of its own here; the returned task is the view model's, with the
        /// same input, context and token.
        /// </summary>
        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
            => ModeloApresentacao.RunAsync(input, context, cancellationToken);
        #endregion
    }
}
