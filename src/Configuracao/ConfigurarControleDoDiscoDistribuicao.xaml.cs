/*
 * Shows a page for configuring a distribution disc control and hands all of its work to the view
 * model it receives. The constructor sets that view model as both the binding source and the
 * presenter model, and running the presenter just forwards to it.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;

using Solribex.Aplicacao.Fertil.BasicFertil.Traducao;

using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

using Solribex.Validation;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfigurarControleDoDiscoDistribuicao : ContentPage, PresenterBase<ConfigurarControleDoDiscoDistribuicaoViewModel, Void, Void>
    {
        public ConfigurarControleDoDiscoDistribuicao(ConfigurarControleDoDiscoDistribuicaoViewModel viewModel)
        {
            Requires.NotNull(viewModel, nameof(viewModel));

            // The binding context is set before InitializeComponent, so bindings built from the
            // XAML find their source straight away.
            BindingContext = ModeloApresentacao = viewModel;

            InitializeComponent();
        }

        public ConfigurarControleDoDiscoDistribuicaoViewModel ModeloApresentacao { get; }

        /// <summary>
        /// Nothing is released here, and the view model is not disposed by this page.
        /// </summary>
        public void Dispose() { }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            // The returned task, its result and any cancellation all come from the view model.
            return ModeloApresentacao.RunAsync(input,context, cancellationToken);
        }

        /// <summary>
        /// The presenter handle's title is the page's own Title.
        /// </summary>
        string PresenterHandle.Title => Title;
    }
}
