/*
 * A popup page that hands all its logic to its view model: it runs the view model's flow through
 * RunAsync and sends both hardware back presses and taps outside the popup to one view-model
 * method.
 */
using System.Threading;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProdutoRootConfiguracaoAvancadaPopUp :
        PopUpPosicionavel,
        PresenterBase<ProdutoRootConfiguracaoAvancadaPopUpViewModel, Void, Void>,
        PresenterHandle
    {
        public ProdutoRootConfiguracaoAvancadaPopUp(ProdutoRootConfiguracaoAvancadaPopUpViewModel viewModel)
        {
            // The view model is set as the binding context before InitializeComponent, so the XAML
            // bindings resolve against it as soon as they are created.
            BindingContext = ModeloApresentacao = viewModel;

            InitializeComponent();
        }

        public ProdutoRootConfiguracaoAvancadaPopUpViewModel ModeloApresentacao { get; }

        string PresenterHandle.Title => Title;

        /// <summary>
        /// The popup's task finishes only when the view model's RunAsync task finishes.
        /// </summary>
        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
            => ModeloApresentacao.RunAsync(input, context, cancellationToken);

        public void Dispose()
        {
        }

        protected override bool OnBackButtonPressed()
        {
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value, true);
            // Returning true marks the press as handled, so the page does not close itself and
            // leaving goes through the view model instead.
            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            // A tap outside the popup takes the same view-model path as the back button.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value, true);
            return true;
        }
    }
}
