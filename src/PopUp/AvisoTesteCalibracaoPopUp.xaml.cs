/*
 * A popup page that hands its run to the view model it binds to. Both the hardware back button and
 * taps outside the popup go through the view model's back command before the base handling runs.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AvisoTesteCalibracaoPopUp : PopUpPosicionavel, PresenterBase<AvisoTesteCalibracaoPopUpViewModel, Void, bool?>
    {
        public AvisoTesteCalibracaoPopUp(AvisoTesteCalibracaoPopUpViewModel viewModel) : base()
        {
            // The same instance becomes both the binding context and ModeloApresentacao, so the
            // XAML bindings and RunAsync use one view model.
            BindingContext = ModeloApresentacao = viewModel;

            InitializeComponent();
        }

        public AvisoTesteCalibracaoPopUpViewModel ModeloApresentacao { get; }

        string PresenterHandle.Title => base.Title;

        public void Dispose()
        {
        }

        /// <summary>
        /// The nullable bool result comes entirely from the view model, and the cancellation token
        /// is passed through unchanged.
        /// </summary>
        public Task<bool?> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        protected override bool OnBackButtonPressed()
        {
            // The back command always runs first; the base return value still decides whether the
            // back press is consumed.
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
