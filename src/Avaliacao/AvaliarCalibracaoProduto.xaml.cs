/*
 * Xamarin.Forms page that presents product calibration evaluation by handing all of its work to
 * the view model it receives: the model becomes the binding context, and RunAsync returns the
 * model's task unchanged.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Avaliacao;
using Solribex.Presentation.View.UseCase;

using Xamarin.Forms.Xaml;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Avaliacao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AvaliarCalibracaoProduto :
        Xamarin.Forms.ContentPage,
        PresenterBase<AvaliarCalibracaoProdutoViewModel, Void, Void>
    {
        public AvaliarCalibracaoProduto(AvaliarCalibracaoProdutoViewModel viewModel)
        {
            // Assigned before InitializeComponent so the XAML bindings resolve against this model
            // as the page is built.
            this.BindingContext = this.ModeloApresentacao = viewModel;
            
            this.InitializeComponent();
        }

        public AvaliarCalibracaoProdutoViewModel ModeloApresentacao { get; }
        /// <summary>
        /// Releases nothing, and the view model is not disposed here.
        /// </summary>
        public void Dispose()
        {
            
        }

        public Task<Void> RunAsync
            (Void input, PresentationExecutionContext context, CancellationToken cancellationToken = new CancellationToken())
        {

            // The page adds no steps, so its result and cancellation behaviour are the view
            // model's own.
            return this.ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }
    }
}
