/*
 * Hosts the advanced product configuration view model as a popup. Running the popup delegates
 * entirely to the view model, and both the back button and taps outside the popup call the view
 * model's back-press handler.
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
    public partial class ProdutoConfiguracaoAvancadaPopUp : PopUpPosicionavel, PresenterBase<ProdutoConfiguracaoAvancadaPopUpViewModel, Void, Void>
    {
        public ProdutoConfiguracaoAvancadaPopUp(ProdutoConfiguracaoAvancadaPopUpViewModel viewModel)
        {
            // The view model is the binding context before InitializeComponent runs, so the XAML
            // bindings resolve against it as the page is built.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        public void Dispose() { }

        public ProdutoConfiguracaoAvancadaPopUpViewModel ModeloApresentacao { get; }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            // The returned task is the view model's own, so it finishes when the view model's run
            // finishes.
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        protected override bool OnBackButtonPressed()
        {
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value,true);
            // Returning true marks the back press as handled, so the platform's default back
            // navigation does not run.
            return true;
        }
        protected override bool OnBackgroundClicked()
        {
            // A tap outside the popup takes the same path as the back button.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value,true);
            return true;
        }
        /// <summary>
        /// PresenterHandle's Title is the page's own Title.
        /// </summary>
        string PresenterHandle.Title => base.Title;
    }
}
