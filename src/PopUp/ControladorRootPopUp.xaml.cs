/*
 * Shows a view model as a popup page: the same model serves as XAML binding context and as the
 * presenter's model, and running the presenter step hands off to the model's RunAsync. The
 * hardware back button and a tap outside the popup both run the model's back command before
 * default handling.
 */
using System.Threading;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ControladorRootPopUp : PopUpPosicionavel, PresenterBase<ControladorRootPopUpViewModel, Void, Void>, LifecycleStep<Void, Void>, System.IDisposable, PresenterHandle
    {
        public ControladorRootPopUp(ControladorRootPopUpViewModel viewModel)
        {
            // Set before InitializeComponent so bindings built while loading the XAML already
            // resolve against this model.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        public ControladorRootPopUpViewModel ModeloApresentacao { get; }

        string PresenterHandle.Title => Title;

        public void Dispose()
        {
        }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        protected override bool OnBackButtonPressed()
        {
            // The back command runs first, with a null parameter; the base class still decides the
            // return value.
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
