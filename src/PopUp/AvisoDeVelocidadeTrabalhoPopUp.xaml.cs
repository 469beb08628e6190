/*
 * Shows a popup page whose view model is both its binding context and the handler of its work.
 * RunAsync forwards to the view model, and the hardware back button and background taps both go
 * through the view model's VoltarComBackButtonPressAsync.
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
    public partial class AvisoDeVelocidadeTrabalhoPopUp : PresenterBase<AvisoDeVelocidadeTrabalhoPopUpViewModel, Void, Void>
    {
        #region Propriedades -----------------------

        public AvisoDeVelocidadeTrabalhoPopUpViewModel ModeloApresentacao { get; }

        #endregion
        #region Construtores -----------------------

        public AvisoDeVelocidadeTrabalhoPopUp(AvisoDeVelocidadeTrabalhoPopUpViewModel viewModel)
        {
            // The one view model instance serves bindings, RunAsync and both dismissal handlers.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        #endregion
        #region Metodos -----------------------

        public void Dispose() { }

        /// <summary>
        /// The page's result is whatever task the view model returns.
        /// </summary>
        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default(CancellationToken)) { return ModeloApresentacao.RunAsync(input, context, cancellationToken); }

        protected override bool OnBackButtonPressed()
        {
            // The call is not awaited. Returning true marks the press as handled, so the default
            // back navigation does not run.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value, true);

            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            // Tapping outside the popup takes the same path as the back button.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value, true);

            return true;
        }

        #endregion
    }
}
