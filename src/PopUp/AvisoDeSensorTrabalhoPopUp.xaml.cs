/*
 * A popup that exposes its view model to XAML bindings and the presenter contract, runs by
 * delegating to it, and routes back presses and outside taps to the same view model call instead
 * of closing itself.
 */
using System.Threading;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Enums;
using Rg.Plugins.Popup.Pages;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Layout.XamarinForms;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AvisoDeSensorTrabalhoPopUp : PopUpPosicionavel, PresenterBase<
        AvisoDeSensorTrabalhoPopUpViewModel,
        Void,
        Void>
    {
        public AvisoDeSensorTrabalhoPopUp(AvisoDeSensorTrabalhoPopUpViewModel viewModel)
        {
            // Assigned before InitializeComponent so bindings built from the XAML use the view
            // model as their context.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        public AvisoDeSensorTrabalhoPopUpViewModel ModeloApresentacao { get; }

        string PresenterHandle.Title => base.Title;

        public void Dispose()
        {
        }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context,
            CancellationToken cancellationToken = new CancellationToken())
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        protected override bool OnBackButtonPressed()
        {
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value, visibleInNextStackUntilClosePopup: true);
            // Returning true marks the press as handled, so the default close does not run; the
            // view model call is not awaited.
            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            // A tap outside the popup is treated exactly like a back press.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value, visibleInNextStackUntilClosePopup: true);
            return true;
        }
    }
}
