/*
 * Popup view that hands its work to a SistemaPopUpViewModel: the view model serves as both binding
 * context and presenter, RunAsync forwards to it, and back-button or background taps ask it to go
 * back.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp;
using Solribex.Mathematics;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SistemaPopUp : PopUpPosicionavel, PresenterBase<SistemaPopUpViewModel, Void, Void>
    {
        public SistemaPopUp(SistemaPopUpViewModel viewModel) : base() 
        {
            // Set before InitializeComponent so the XAML bindings resolve against this view model.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        public SistemaPopUpViewModel ModeloApresentacao { get; }

        /// <summary>
        /// Explicit interface member that reports the page's own Title.
        /// </summary>
        string PresenterHandle.Title => base.Title;

        public void Dispose()
        {
            
        }
        public Task<Void> RunAsync
            (Void input,
                PresentationExecutionContext context,
                CancellationToken cancellationToken = default)
        {
            // Execution goes to the view model.
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        protected override bool OnBackButtonPressed()
        {
            // The returned task is not awaited because this override is synchronous.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value, true);
            return true;
        }

		protected override bool OnBackgroundClicked()
        {
            // A background tap goes back the same way as the back button.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value, true);
            return true;
        }
	}
}
