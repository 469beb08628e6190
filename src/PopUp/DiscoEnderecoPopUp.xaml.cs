/*
 * Hosts a positionable pop-up driven by the view model passed to its constructor, which serves as
 * both the binding source and the run logic; RunAsync hands the whole run to that view model, and
 * a back press or a tap outside the pop-up first runs its BtnVoltar command.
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
    public partial class DiscoEnderecoPopUp : PopUpPosicionavel, PresenterBase<DiscoEnderecoPopUpViewModel, Void, Void>
    {
        public DiscoEnderecoPopUp(DiscoEnderecoPopUpViewModel viewModel)
        {
            // Set before InitializeComponent so that the XAML bindings already have their source
            // when the markup loads.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        public DiscoEnderecoPopUpViewModel ModeloApresentacao { get; }

        string PresenterHandle.Title => base.Title;

        public void Dispose(){}

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        protected override bool OnBackButtonPressed()
        {
            this.ModeloApresentacao.BtnVoltar.Execute(null);
            // BtnVoltar runs first, and the base result still decides whether the press counts as
            // handled.
            return base.OnBackButtonPressed();
        }

        protected override bool OnBackgroundClicked()
        {
            this.ModeloApresentacao.BtnVoltar.Execute(null);
            return base.OnBackgroundClicked();
        }
    }
}
