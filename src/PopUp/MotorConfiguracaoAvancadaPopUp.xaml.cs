/*
 * Shows a positionable pop-up whose behaviour lives in its view model: the constructor binds it,
 * RunAsync hands the presentation run to it, and both back-button and background-tap dismissals
 * first execute its BtnVoltar command.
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
    public partial class MotorConfiguracaoAvancadaPopUp : PopUpPosicionavel, PresenterBase<MotorConfiguracaoAvancadaPopUpViewModel, Void, Void>
    {
        public MotorConfiguracaoAvancadaPopUp(MotorConfiguracaoAvancadaPopUpViewModel viewModel)
        {
            // The view model becomes the binding context before InitializeComponent, so bindings
            // built from the XAML find their source at once.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        public MotorConfiguracaoAvancadaPopUpViewModel ModeloApresentacao { get; }

        string PresenterHandle.Title => Title;

        public Task<Void> RunAsync(Void input,
                              PresentationExecutionContext context,
                              CancellationToken cancellationToken = default(CancellationToken))
        {
            // The pop-up adds no logic here; the returned task is the view model's own.
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }
        public void Dispose() { }

        protected override bool OnBackButtonPressed()
        {
            ModeloApresentacao.BtnVoltar.Execute(null);
            return base.OnBackButtonPressed();
        }

        protected override bool OnBackgroundClicked()
        {
            // Mirrors the back button, so a tap outside takes the same return path.
            ModeloApresentacao.BtnVoltar.Execute(null);
            return base.OnBackgroundClicked();
        }
    }
}
