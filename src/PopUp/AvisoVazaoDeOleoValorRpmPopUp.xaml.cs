/*
 * A popup page bound to its view model, which takes over the page's run and closing. Both the
 * hardware back button and a tap outside the popup execute the view model's back command before
 * the base popup handling decides the outcome.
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
    public partial class AvisoVazaoDeOleoValorRpmPopUp : PopUpPosicionavel, PresenterBase<AvisoVazaoDeOleoValorRpmPopUpViewModel, Void, Void>, LifecycleStep<Void, Void>, System.IDisposable, PresenterHandle
    {
        public AvisoVazaoDeOleoValorRpmPopUp(AvisoVazaoDeOleoValorRpmPopUpViewModel viewModel)
        {
            // The view model is set as binding context before InitializeComponent, so bindings
            // created while the XAML loads already see it.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }
        
        public AvisoVazaoDeOleoValorRpmPopUpViewModel ModeloApresentacao { get; }

        string PresenterHandle.Title => Title;

        public void Dispose() { }

        /// <summary>
        /// Running the presenter passes input, context and cancellation straight to the view
        /// model's own run.
        /// </summary>
        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default) => ModeloApresentacao.RunAsync(input, context, cancellationToken);
        
        protected override bool OnBackButtonPressed()
        {
            // The back command runs first; the base return value then decides whether the press is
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
