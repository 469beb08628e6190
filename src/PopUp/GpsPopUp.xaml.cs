/*
 * A popup page whose logic lives in its GPS view model. The constructor stores the view model as
 * both binding context and presentation model, RunAsync forwards to it, and both the back button
 * and a tap outside the popup call the same view-model back action.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GpsPopUp : PopUpPosicionavel, PresenterBase<GpsPopUpViewModel, Void, Void>, LifecycleStep<Void, Void>, System.IDisposable, PresenterHandle
    {
        public GpsPopUp(GpsPopUpViewModel viewModel)
        {
            // The binding context is set before the XAML loads, so bindings created during
            // InitializeComponent find the view model at once.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        public GpsPopUpViewModel ModeloApresentacao { get; }

        string PresenterHandle.Title => base.Title;

        public void Dispose()
        {
        }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        protected override bool OnBackButtonPressed()
        {
            // The task is not awaited. Returning true marks the back press as handled, so the view
            // model decides how to leave.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value, true);
            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            // Tapping outside the popup follows the same path as the back button.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value, true);
            return true;
        }
    }
}
