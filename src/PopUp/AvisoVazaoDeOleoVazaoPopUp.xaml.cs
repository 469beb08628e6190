/*
 * A positionable popup that shows its view model: RunAsync hands execution to the view model, and
 * both the back button and a tap outside the popup run its back command before the base handling.
 */
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AvisoVazaoDeOleoVazaoPopUp :
        PopUpPosicionavel,
        PresenterBase<AvisoVazaoDeOleoVazaoPopUpViewModel, Void, Void>,
        PresenterHandle
    {
        public AvisoVazaoDeOleoVazaoPopUp(
            AvisoVazaoDeOleoVazaoPopUpViewModel viewModel)
        {
            // The binding context is set before InitializeComponent, so the XAML bindings attach
            // to this view model as they are created.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        public AvisoVazaoDeOleoVazaoPopUpViewModel ModeloApresentacao { get; }

        public void Dispose() { }
        public System.Threading.Tasks.Task<Void> RunAsync(Void input, PresentationExecutionContext context, System.Threading.CancellationToken cancellationToken = default)
            => ModeloApresentacao.RunAsync(input, context, cancellationToken);
        string PresenterHandle.Title => Title;
        protected override bool OnBackButtonPressed()
        {
            // The back command runs first, and the base result still decides whether the press is
            // consumed.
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
