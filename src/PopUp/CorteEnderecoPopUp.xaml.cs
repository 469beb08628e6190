/*
 * Popup view that hands its presentation run to its view model; closing it by the back button or a
 * background tap first runs the view model's back command, then leaves the result to the base
 * popup.
 */
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CorteEnderecoPopUp : PopUpPosicionavel, PresenterBase<CorteEnderecoPopUpViewModel, Void, Void>
    {
        public CorteEnderecoPopUp(CorteEnderecoPopUpViewModel viewModel)
        {
            // The view model is set as binding context before InitializeComponent, so the XAML
            // bindings built there already resolve against it.
            BindingContext = ModeloApresentacao = viewModel;

            InitializeComponent();
        }

        public CorteEnderecoPopUpViewModel ModeloApresentacao { get; }

        /// <summary>
        /// The result and cancellation behaviour come entirely from the view model's RunAsync.
        /// </summary>
        public System.Threading.Tasks.Task<Void> RunAsync(Void input, PresentationExecutionContext context, System.Threading.CancellationToken cancellationToken = default)
            => ModeloApresentacao.RunAsync(input, context, cancellationToken);

        public void Dispose() { }

        protected override bool OnBackButtonPressed()
        {
            // The back command runs with a null parameter before the base popup decides whether
            // the event closes it.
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
