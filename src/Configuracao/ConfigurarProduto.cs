using System;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Configuracao
{
	using System.Threading;
	using System.Threading.Tasks;
	using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
	using Solribex.Presentation.View;
	using Solribex.Presentation.View.UseCase;
	using Solribex.Validation;
	using Xamarin.Forms;
	using Xamarin.Forms.Xaml;

	public partial class ConfigurarProduto : ContentPage, PresenterBase<ConfigurarProdutoViewModel, Void, Void>, LifecycleStep<Void, Void>, IDisposable, PresenterHandle
	{
		public ConfigurarProduto(ConfigurarProdutoViewModel viewModel)
		{
			Requires.NotNull(viewModel, nameof(viewModel));

			// Set before InitializeComponent so the XAML bindings resolve against the view model
			// as the page loads.
			this.BindingContext = ModeloApresentacao = viewModel;

			InitializeComponent();
			// The items come when the view model starts, so the card is in place before the first one.
			controladorFertilTemplateSelector.TemplateConfDoControladorComListaQuantSecao = new DataTemplate(CarregarTemplateConfiguracao);
		}

		public ConfigurarProdutoViewModel ModeloApresentacao { get; }

		public void Dispose()
		{
		}

		/// <summary>
		/// The page adds no step logic of its own. The view model runs the step.
		/// </summary>
		public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
			=> ModeloApresentacao.RunAsync(input, context, cancellationToken);
	}
}
