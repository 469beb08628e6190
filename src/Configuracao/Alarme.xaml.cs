/*
 * Presents the alarm configuration screen as a Xamarin.Forms page whose view model does the real
 * work: run, finish and finish-with-error calls are passed straight to it. The same view model is
 * both the binding context and the exposed presenter model.
 */
using System.Threading;
using System.Threading.Tasks;
using PropertyChanged;
using Solribex;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Solribex.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Configuracao
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	[AddINotifyPropertyChangedInterface]
	public partial class Alarme : ContentPage, PresenterBase<AlarmeViewModel, Void, Void>, LifecycleStep<Void, Void>, System.IDisposable, PresenterHandle
	{
		public Alarme(AlarmeViewModel viewModel)
		{
			Requires.NotNull(viewModel, "viewModel");
			// Assigned before InitializeComponent so the bindings the XAML creates find the view
			// model already in place.
			BindingContext = ModeloApresentacao = viewModel;
			InitializeComponent();
		}

		public AlarmeViewModel ModeloApresentacao { get; }

		public void Dispose()
		{
		}

		public Task<bool> Finish(Void result)
		{
			return ModeloApresentacao.Finish(result);
		}

		public Task<bool> FinishWithError(System.Exception exception)
		{
			return ModeloApresentacao.FinishWithError(exception);
		}

		public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
		{
			return ModeloApresentacao.RunAsync(input, context, cancellationToken);
		}

		protected override bool OnBackButtonPressed()
		{
			ModeloApresentacao.BtnVoltar.Execute(null);
			// Returning true marks the back press as handled, so the platform does not pop the
			// page itself; leaving is up to the view model's back command.
			return true;
		}

		/// <summary>
		/// Explicit implementation gives presenter callers the page's own Title.
		/// </summary>
		string global::Solribex.Presentation.View.PresenterHandle.Title
		{
			get { return base.Title; }
		}
	}
}
