using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
using Solribex.Presentation.View.Components;
using Solribex.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Configuracao {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfiguracaoAplicativo : ContentPage, Presentation.View.UseCase.PresenterBase<ConfiguracaoAplicativoViewModel, Void, Void> {

        /// <summary>
        /// Builds the page around a required view model, which also becomes the binding context, so
        /// the XAML bindings resolve against it.
        /// </summary>
        public ConfiguracaoAplicativo(ConfiguracaoAplicativoViewModel viewModel) {
            Requires.NotNull(viewModel, nameof(viewModel));
            BindingContext = ModeloApresentacao = viewModel;

            // Both button models wrap a view model command with the label "Configurar". They are
            // created before InitializeComponent so they already exist when the XAML bindings are
            // first evaluated.
            ConfigurarTanque = new Presentation.View.Components.ModeloApresentacaoBotaoInterativo(ModeloApresentacao.BtnConfigurarTanque,string.Empty, "Configurar", null, true);
            ConfigurarVelocidade = new Presentation.View.Components.ModeloApresentacaoBotaoInterativo(ModeloApresentacao.BtnConfigurarVelocidade,string.Empty, "Configurar", null, true);
            InitializeComponent();
        }
        public ConfiguracaoAplicativoViewModel ModeloApresentacao { get; }
        public ModeloApresentacaoBotaoInterativo ConfigurarTanque { get; private set; }
        public ModeloApresentacaoBotaoInterativo ConfigurarVelocidade { get; private set; }
        public void Dispose() {
        }
        /// <summary>
        /// Finish, FinishWithError and RunAsync each forward to the view model, so the page keeps
        /// no run state of its own.
        /// </summary>
        public Task<bool> Finish(Void result)
            => ModeloApresentacao.Finish(result);
        public Task<bool> FinishWithError(Exception exception)
            => ModeloApresentacao.FinishWithError(exception);
        public Task<Void> RunAsync(Void input, Presentation.View.PresentationExecutionContext context, CancellationToken cancellationToken = default)
            => ModeloApresentacao.RunAsync(input, context, cancellationToken);
        /// <summary>
        /// The hardware back press runs the view model's back command instead of default
        /// navigation, and returning true marks the press as handled.
        /// </summary>
        protected override bool OnBackButtonPressed() {
            ModeloApresentacao.BtnVoltar.Execute(null);
            return true;
        }
        /// <summary>
        /// Exposes the page's Title through the presenter handle interface.
        /// </summary>
        string Solribex.Presentation.View.PresenterHandle.Title => Title;
    }
}
