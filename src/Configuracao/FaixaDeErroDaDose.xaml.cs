/*
 * Xamarin.Forms page that presents a FaixaDeErroDaDoseViewModel: the constructor requires the view
 * model, makes it both binding source and exposed model, then builds the XAML UI, and running the
 * page hands off to the view model.
 */
using System.Threading.Tasks;
using System.Threading;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Fertil.BasicFertil.Traducao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.Cabecalhos;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Validation;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.NumericEntry.Float;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FaixaDeErroDaDose : ContentPage, PresenterBase<FaixaDeErroDaDoseViewModel, Void, Void>
    {
        public FaixaDeErroDaDose(FaixaDeErroDaDoseViewModel viewModel)
        {
            Requires.NotNull(viewModel, nameof(viewModel));
            // One instance serves both roles, so the bound controls and RunAsync work on the same
            // state.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        public FaixaDeErroDaDoseViewModel ModeloApresentacao { get; }

        /// <summary>
        /// Presenter handles report the page's own Title.
        /// </summary>
        string PresenterHandle.Title => Title;

        public void Dispose()
        {

        }

        /// <summary>
        /// The page does no work here; input, context, token and result all pass straight through
        /// the view model.
        /// </summary>
        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default) => ModeloApresentacao.RunAsync(input, context, cancellationToken);
    }
}
