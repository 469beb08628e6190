/*
 * A Xamarin.Forms page that takes its view model through the constructor, binds to it, and acts as
 * a presenter by passing each run to that view model.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Fertil.BasicFertil.Traducao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DistanciaEntreGpsAplicacao : ContentPage,
        PresenterBase<DistanciaEntreGpsAplicacaoViewModel<object, object>, object, object>
    {
        public DistanciaEntreGpsAplicacao(DistanciaEntreGpsAplicacaoViewModel<object, object> viewModel)
        {
            // Assigned before InitializeComponent so XAML bindings resolve against the view model
            // when first created.
            BindingContext = this.ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        public DistanciaEntreGpsAplicacaoViewModel<object, object> ModeloApresentacao { get; }

        /// <summary>
        /// Explicit interface member exposing the page's own title.
        /// </summary>
        string PresenterHandle.Title => base.Title;

        public void Dispose() { }

        /// <summary>
        /// Passes input, context and cancellation unchanged, returning the view model's result.
        /// </summary>
        public Task<object> RunAsync(
            object input,
            PresentationExecutionContext context,
            CancellationToken cancellationToken = default)
            => ModeloApresentacao.RunAsync(input, context, cancellationToken);
    }
}
