/*
 * Xamarin Forms page that makes the given view model its binding source and forwards each run
 * request to that model, returning the model's result.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solribex.Presentation;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Avaliacao;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Avaliacao
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AvaliarCalibracaoSecao : ContentPage, PresenterBase<AvaliarCalibracaoSecaoViewModel, Void, Void>, LifecycleStep<Void, Void>, System.IDisposable, PresenterHandle
	{
		/// <summary>
		/// The explicit interface member reports the page's own Title, so the handle and the page
		/// show the same text.
		/// </summary>
		string PresenterHandle.Title => Title;

		public AvaliarCalibracaoSecao(AvaliarCalibracaoSecaoViewModel viewModel)
		{
			// The binding context is set before the XAML loads, so bindings declared there find
			// their source when they are created.
			BindingContext = ModeloApresentacao = viewModel;
			InitializeComponent();
		}

		public AvaliarCalibracaoSecaoViewModel ModeloApresentacao { get; }

		public void Dispose()
		{
		}

		public System.Threading.Tasks.Task<Void> RunAsync(Void input, PresentationExecutionContext context, System.Threading.CancellationToken cancellationToken = default)
		{
			// The input, context and cancellation token pass through unchanged.
			return ModeloApresentacao.RunAsync(input, context, cancellationToken);
		}
	}
}
