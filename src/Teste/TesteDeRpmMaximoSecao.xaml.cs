/*
 * Xamarin.Forms page that binds to its view model and presents it. Running the page hands the work
 * to the view model, and the page's title serves as the presenter handle's title.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Teste;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Teste
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TesteDeRpmMaximoSecao : ContentPage, PresenterBase<TesteDeRpmMaximoSecaoViewModel, Void, Void>, LifecycleStep<Void, Void>, System.IDisposable, PresenterHandle
    {
        public TesteDeRpmMaximoSecao(TesteDeRpmMaximoSecaoViewModel viewModel)
        {
            // Set before InitializeComponent so the compiled XAML bindings resolve against the
            // view model as the page's elements are created.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        public TesteDeRpmMaximoSecaoViewModel ModeloApresentacao { get; }

        string PresenterHandle.Title => base.Title;

        public void Dispose()
        {
        }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            // Input, context and token pass through unchanged, so the page's task completes with
            // the view model's own run.
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }
    }
}
