/*
 * A popup page that hands its run to its view model and sends both back-button presses and
 * background taps through the view model's back command. RunAsync returns the view model's own
 * task, so the popup's result comes from there.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup;
using Rg.Plugins.Popup.Pages;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp;
using Solribex.Aplicacao.Fertil.BasicFertil.View.PopUp;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AvisoVazaoDeOleoCilindradaPopUp : PopUpPosicionavel, PresenterBase<AvisoVazaoDeOleoCilindradaPopUpViewModel, Void, Void>
    {
        public AvisoVazaoDeOleoCilindradaPopUp(AvisoVazaoDeOleoCilindradaPopUpViewModel viewModel) 
        {
            // Set before InitializeComponent so XAML bindings resolve against the view model as
            // they are created.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        public AvisoVazaoDeOleoCilindradaPopUpViewModel ModeloApresentacao { get; }

        /// <summary>
        /// Explicit interface member that exposes the page's own Title.
        /// </summary>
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
            // The back command runs first; the base handler's return value still decides how the
            // press is handled.
            ModeloApresentacao.BtnVoltar.Execute(null);
            return base.OnBackButtonPressed();
        }

        protected override bool OnBackgroundClicked()
        {
            // Tapping outside the popup takes the same path as the back button.
            ModeloApresentacao.BtnVoltar.Execute(null);
            return base.OnBackgroundClicked();
        }
    }
}
