/*
 * Shows a Xamarin.Forms popup backed by the view model passed to its constructor, and hands its
 * run to that view model. The back button and taps on the background both trigger the same view
 * model back action.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp;

using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RootCortePopUp : PopUpPosicionavel, PresenterBase<RootCortePopUpViewModel, Void, Void>, LifecycleStep<Void, Void>, System.IDisposable, PresenterHandle
    {
        public RootCortePopUp(RootCortePopUpViewModel viewModel) : base()
        {
            // The view model is set as the binding context before InitializeComponent, so bindings
            // built while loading the XAML find it.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        public RootCortePopUpViewModel ModeloApresentacao { get; }

        /// <summary>
        /// Gives PresenterHandle the page's own title.
        /// </summary>
        string PresenterHandle.Title => base.Title;

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        public void Dispose()
        {
        }

        protected override bool OnBackButtonPressed()
        {
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value, true);
            // Returning true marks the press as handled, so the base popup's default back handling
            // does not run.
            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value, true);
            // Same as the back button: handled here, not by the base popup.
            return true;
        }
    }
}
