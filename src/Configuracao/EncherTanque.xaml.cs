/*
 * A Xamarin.Forms page that binds to the view model it is given and hands its presenter run step
 * to that view model, while exposing its page title as the presenter title.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Solribex.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Configuracao
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class EncherTanque : ContentPage, PresenterBase<EncherTanqueViewModel, Void, Void>, LifecycleStep<Void, Void>, IDisposable, PresenterHandle
	{
		#region Construtor

		public EncherTanque(EncherTanqueViewModel viewModel)
		{
			Requires.NotNull(viewModel, nameof(viewModel));
			// The view model becomes the binding context before InitializeComponent, so bindings
			// declared in the XAML resolve against it once the page is built.
			BindingContext = ModeloApresentacao = viewModel;
			InitializeComponent();
		}

		#endregion Construtor

		public EncherTanqueViewModel ModeloApresentacao { get; }

		public void Dispose()
		{
		}

		#region Métodos

		#region PresenterBase<EncherTanqueViewModel, Void, Void>

		/// <summary>
		/// The page adds no logic of its own: input, context and cancellation token go straight to
		/// the view model, whose task is returned.
		/// </summary>
		public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
			=> ModeloApresentacao.RunAsync(input, context, cancellationToken);

		#endregion PresenterBase<EncherTanqueViewModel, Void, Void>

		#endregion Métodos

		#region Interface

		/// <summary>
		/// The presenter title is the title set on the page itself.
		/// </summary>
		string PresenterHandle.Title
			=> base.Title;

		#endregion Interface
	}
}
