/*
 * Xamarin.Forms page acting as a presenter: the constructor binds the view model as both binding
 * context and ModeloApresentacao, and RunAsync hands execution to that view model.
 */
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
    public partial class InerciaDoCorteDeSecao : ContentPage,
        PresenterBase<InerciaDoCorteDeSecaoViewModel, Void, Void>
    {
        public InerciaDoCorteDeSecao(InerciaDoCorteDeSecaoViewModel viewModel)
            : base()
        {
            Requires.NotNull(viewModel, nameof(viewModel));

            // Assigned before InitializeComponent, so XAML bindings see the view model as soon as
            // they are created.
            BindingContext = ModeloApresentacao = viewModel;

            InitializeComponent();
        }

        public InerciaDoCorteDeSecaoViewModel ModeloApresentacao { get; }

        /// <summary>
        /// Explicit interface member exposing the page's own Title as the presenter title.
        /// </summary>
        string PresenterHandle.Title => Title;

        public void Dispose()
        {
        }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            // Returns the view model's task directly, so its result, faults and cancellation reach
            // the caller unchanged.
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }
    }
}
