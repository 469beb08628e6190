/*
 * Popup page that takes its view model at construction and hands it the run, so the popup's result
 * comes from the view model. Pressing back and clicking the background both call the same view
 * model method.
 */
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using System;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SensorTrabalhoPopUp : PopUpPosicionavel, PresenterBase<SensorDeTrabalhoPopUpViewModel, Void, Void>
    {
        public SensorTrabalhoPopUp(SensorDeTrabalhoPopUpViewModel viewModel)
        {
            // The binding context is set before InitializeComponent so the XAML bindings resolve
            // against this view model as they are built.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        public SensorDeTrabalhoPopUpViewModel ModeloApresentacao { get; }

        public void Dispose()
        {
        }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        protected override bool OnBackButtonPressed()
        {
            // The returned task is not awaited. Returning true reports the press as handled.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value!, true);
            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            // Same call as the back button, so both ways out run through the view model's single
            // exit path.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value!, true);
            return true;
        }
    }
}
