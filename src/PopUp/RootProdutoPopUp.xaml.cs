/*
 * Hosts a popup whose behaviour lives entirely in the view model it is given. The view model
 * becomes both the binding context and the presenter's model, running is delegated to it, and a
 * back-button press or background tap both send it the same return request.
 */
using Solribex;
using Solribex.Aplicacao.Fertil.BasicFertil.View;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp;
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms.Xaml;


namespace Solribex.Aplicacao.Fertil.BasicFertil.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RootProdutoPopUp : PopUpPosicionavel
		, PresenterBase<global::Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp.RootProdutoPopUpViewModel, Void, Void>, PresenterHandle
    {
        public RootProdutoPopUp (global::Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp.RootProdutoPopUpViewModel viewModel)
        {
            // Assigned before InitializeComponent so bindings declared in the XAML already have
            // the view model as their context when they are created.
            this.BindingContext = this.ModeloApresentacao = viewModel;
            this.InitializeComponent ();
		}

		public global::Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp.RootProdutoPopUpViewModel ModeloApresentacao { get; }

		public void Dispose ()
		{
		}

		/// <summary>
		/// Pure pass-through, so the popup's result is exactly the view model's result.
		/// </summary>
		public Task<Void> RunAsync (Void input, Solribex.Presentation.View.PresentationExecutionContext context, CancellationToken cancellationToken = default) => this.ModeloApresentacao.RunAsync (input, context, cancellationToken);

		protected override bool OnBackButtonPressed ()
		{
			this.ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value, true);
			// Returning true marks the back press as handled, so the platform's default back
			// navigation does not also run.
			return true;
        }

		protected override bool OnBackgroundClicked()
		{
			// Same call and arguments as the back button, so tapping outside the popup and
			// pressing back behave identically.
			this.ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value, true);
			return true;
		}
	}
}
