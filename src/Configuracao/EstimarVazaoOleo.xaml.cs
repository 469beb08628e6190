using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EstimarVazaoOleo : ContentPage, PresenterBase<EstimarVazaoOleoViewModel, Void, Void>
    {
        public EstimarVazaoOleo(EstimarVazaoOleoViewModel viewModel)
        {
            // The same view model serves as binding source and as ModeloApresentacao, and it is
            // set before InitializeComponent so bindings declared in the XAML already find it when
            // they are created.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        /// <summary>
        /// Explicit interface member that hands the page's own Title to callers through
        /// PresenterHandle.
        /// </summary>
        string Solribex.Presentation.View.PresenterHandle.Title => base.Title;

        public EstimarVazaoOleoViewModel ModeloApresentacao { get; }

        public void Dispose()
        {
        }

        public Task<Void> RunAsync(Void input, Solribex.Presentation.View.PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            // The page does no work of its own here: input, context and token go straight to the
            // view model, and its task is returned as is.
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }
    }
}
