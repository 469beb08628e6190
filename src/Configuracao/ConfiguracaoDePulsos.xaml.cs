/*
 * Xamarin.Forms page acting as the presenter for a ConfiguracaoDePulsosViewModel: the constructor
 * rejects a null view model, binds it, then loads the XAML, and running the presenter hands
 * control to the view model.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;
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
    public partial class ConfiguracaoDePulsos : ContentPage, PresenterBase<ConfiguracaoDePulsosViewModel, Void, Void>, PresenterHandle
    {
        public ConfiguracaoDePulsos([NotNull] ConfiguracaoDePulsosViewModel viewModel)
        {
            Requires.NotNull(viewModel, nameof(viewModel));

            // The binding context is set before InitializeComponent, so the XAML bindings resolve
            // against the view model when the page is built.
            this.BindingContext = ModeloApresentacao = viewModel;

            InitializeComponent();
        }

        public ConfiguracaoDePulsosViewModel ModeloApresentacao { get; }

        string PresenterHandle.Title => base.Title;

        public void Dispose()
        {
            // do nothing
        }

        /// <summary>
        /// The page's run finishes when the view model's RunAsync task does, with the same context
        /// and cancellation token.
        /// </summary>
        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = new CancellationToken())
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }
    }
}
