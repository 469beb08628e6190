/*
 * A popup view that binds itself to its view model and hands all of its work to it. RunAsync
 * forwards the input, context and token to the view model. The hardware back button and a tap
 * outside the popup both call VoltarComBackButtonPressAsync and then report the event as handled.
 */
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp;
using System.Threading.Tasks;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms.Xaml;
using Solribex.Presentation.View;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel;
using Solribex.Presentation.View.Layout.XamarinForms;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.PopUp
{
    /// <summary>
    /// He popup de operação de encher o tanque quando operação está em ROOT
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TanqueRootOperacaoPopUp : PopUpPosicionavel, PresenterBase<TanqueRootOperacaoPopUpViewModel, Void, Void>, PresenterHandle
    {
        public TanqueRootOperacaoPopUp(TanqueRootOperacaoPopUpViewModel viewModel)
        {
            // One instance serves as both binding source and property, set before
            // InitializeComponent so the compiled XAML's bindings see it.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        public TanqueRootOperacaoPopUpViewModel ModeloApresentacao { get; }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, System.Threading.CancellationToken cancellationToken = default)
        {
            return this.ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        public void Dispose()
        {
        }

        protected override bool OnBackButtonPressed()
        {
            // The returned task is not awaited, since this override must return synchronously.
            this.ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value, true);
            // Returning true marks the press as handled, so the default back navigation does not
            // run.
            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            // Tapping outside goes through the same call as the back button, so both close paths
            // behave alike.
            this.ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value, true);
            return true;
        }
    }
}
