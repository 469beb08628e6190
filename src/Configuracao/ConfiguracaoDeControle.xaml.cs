/*
 * Presents a view model as a page: the constructor checks it and makes it the binding source, and
 * RunAsync passes each execution straight to it.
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
    public partial class ConfiguracaoDeControle : ContentPage, PresenterBase<ConfiguracaoDeControleViewModel, Void, Void>, LifecycleStep<Void, Void>, IDisposable, PresenterHandle
    {
        public ConfiguracaoDeControle(ConfiguracaoDeControleViewModel viewModel)
        {
            // Checked before it is assigned, so a null view model never becomes the binding
            // context.
            Requires.NotNull(viewModel, nameof(viewModel));

            // The same instance is the XAML binding source and the object that RunAsync delegates
            // to.
            BindingContext = ModeloApresentacao = viewModel;

            InitializeComponent();
        }

        public ConfiguracaoDeControleViewModel ModeloApresentacao { get; }

        public void Dispose() { }

        /// <summary>
        /// Returns the view model's task unchanged, passing the input, context and cancellation
        /// token through as they are.
        /// </summary>
        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }
    }
}
