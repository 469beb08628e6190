/*
 * Compiled XAML page that uses the injected view model as both its binding source and its
 * presentation model, and forwards each run to that view model.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Informacao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Informacao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InformacaoDoGps :
        ContentPage,
        PresenterBase<
                InformacaoDoGpsViewModel,
                Void,
                Void>
    {
        public InformacaoDoGps(InformacaoDoGpsViewModel viewModel)
        {
            // Assigned before InitializeComponent, so bindings declared in the XAML resolve
            // against this same view model instance.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        public InformacaoDoGpsViewModel ModeloApresentacao { get; }

        /// <summary>
        /// Empty: the page does not dispose the view model it received.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// The page adds no logic here; its result and cancellation behaviour come entirely from
        /// the view model.
        /// </summary>
        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
            => ModeloApresentacao.RunAsync(input, context, cancellationToken);
    }
}
