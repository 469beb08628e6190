/*
 * A popup page that binds to an AvisoTesteRpmPopUpViewModel and hands the presenter run to it,
 * returning its nullable bool. Dismissing it by the back button or by tapping the background runs
 * the view model's BtnVoltar command before the base popup handling.
 */
using System;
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
    public partial class AvisoTesteRpmPopUp : PopUpPosicionavel, PresenterBase<Core.ViewModel.PopUp.AvisoTesteRpmPopUpViewModel, Void, bool?>, PresenterHandle
    {
        public AvisoTesteRpmPopUp(Core.ViewModel.PopUp.AvisoTesteRpmPopUpViewModel viewModel)
        {
            // The view model is set before InitializeComponent so the XAML bindings resolve
            // against it as they are created.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        public Core.ViewModel.PopUp.AvisoTesteRpmPopUpViewModel ModeloApresentacao { get; }

        string PresenterHandle.Title => base.Title;

        public void Dispose()
        {
        }

        public System.Threading.Tasks.Task<bool?> RunAsync(
            Void input,
            PresentationExecutionContext context,
            System.Threading.CancellationToken cancellationToken = default)
        {
            // The page adds nothing to the run; input, context, cancellation and result pass
            // straight through the view model.
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        protected override bool OnBackButtonPressed()
        {
            // The command runs first, but the return value still comes from the base class.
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
