/*
 * A Xamarin.Forms page that presents the given view model: it binds to it and passes each RunAsync
 * call straight to it, with no work of its own.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Teste;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Solribex.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Teste
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TesteDeCalibracaoSecao : ContentPage, PresenterBase<TesteDeCalibracaoSecaoViewModel, Void, Void>, PresenterHandle
    {
        public TesteDeCalibracaoSecao(TesteDeCalibracaoSecaoViewModel viewModel)
        {
            Requires.NotNull(viewModel, nameof(viewModel));

            // One instance serves as both binding source and presenter model, and is set before
            // InitializeComponent so XAML bindings resolve against it as they load.
            BindingContext = ModeloApresentacao = viewModel;

            InitializeComponent();
        }

        /// <summary>
        /// Exposes the page's own Title through the handle interface.
        /// </summary>
        string PresenterHandle.Title => base.Title;
        public TesteDeCalibracaoSecaoViewModel ModeloApresentacao { get; }

        /// <summary>
        /// Releases nothing, and leaves the view model undisposed.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// The result and cancellation come entirely from the view model.
        /// </summary>
        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
            => ModeloApresentacao.RunAsync(input, context, cancellationToken);
    }
}
