/*
 * A popup page that uses the injected view model as both its binding context and its presenter
 * logic. Pressing back or tapping the background runs the view model's back command first, then
 * returns the base popup's result.
 */
using Rg.Plugins.Popup.Pages;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components.XamarinForms;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MotorRootPopUp : PopUpPosicionavel, PresenterBase<MotorRootPopUpViewModel, Void, Void>
    {
        public MotorRootPopUp(MotorRootPopUpViewModel viewModel)
        {
            // The binding context is assigned before InitializeComponent, so XAML bindings already
            // resolve against the view model while the page is built.
            BindingContext = ModeloApresentacao = viewModel;

            InitializeComponent();
        }

        public MotorRootPopUpViewModel ModeloApresentacao { get; }

        string PresenterHandle.Title => base.Title;

        /// <summary>
        /// Running the presenter hands straight to the view model, so the returned task finishes
        /// when its run does.
        /// </summary>
        public System.Threading.Tasks.Task<Void> RunAsync(Void input, PresentationExecutionContext context, System.Threading.CancellationToken cancellationToken = default) => ModeloApresentacao.RunAsync(input, context, cancellationToken);

        public void Dispose()
        {
        }

        protected override bool OnBackButtonPressed()
        {
            // The back command runs before the base handler, whose return value is passed on
            // unchanged.
            ModeloApresentacao.BtnVoltar.Execute(null);
            return base.OnBackButtonPressed();
        }

        protected override bool OnBackgroundClicked()
        {
            ModeloApresentacao.BtnVoltar.Execute(null);
            return base.OnBackgroundClicked();
        }
    }
}
