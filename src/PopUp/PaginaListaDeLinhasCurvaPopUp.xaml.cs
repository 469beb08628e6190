/*
 * A popup page that lists curve lines and acts as the presenter for them. It hands its presenter
 * lifecycle calls to its view model. It turns taps on a line row, a trash icon or the outer grid
 * into view model calls. Each call passes the tapped element's BindingContext, converted to a
 * string.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaginaListaDeLinhasCurvaPopUp : PopupPage,
        PresenterBase<PaginaListaDeLinhasCurvaPopUpViewModel, Void, Void>, PresenterHandle
    {
        public PaginaListaDeLinhasCurvaPopUp(PaginaListaDeLinhasCurvaPopUpViewModel viewModel,
            NavigationController navigationController)
        {
            // The view model is assigned before InitializeComponent, so bindings created while the
            // XAML loads already find it as their context.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
            NavigationController = navigationController;
        }

        public NavigationController NavigationController { get; private set; }

        public PaginaListaDeLinhasCurvaPopUpViewModel ModeloApresentacao { get; }

        public void Dispose()
        {
        }

        /// <summary>
        /// Finish, FinishWithError and RunAsync pass their arguments unchanged to the view model
        /// and return its tasks.
        /// </summary>
        public Task<bool> Finish(Void result)
        {
            return ModeloApresentacao.Finish(result);
        }

        public Task<bool> FinishWithError(Exception exception)
        {
            return ModeloApresentacao.FinishWithError(exception);
        }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context,
            CancellationToken cancellationToken = default)
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        private void LinhaSelecionada_OnTapped(object sender, EventArgs e)
        {
            // Taps from any sender other than a ProportionalGrid are ignored; the row's
            // BindingContext text is taken as the line name.
            if (!(sender is ProportionalGrid gradeDaLinha)) return;
            var nomeLinhaSelecionada = gradeDaLinha.BindingContext.ToString();
            ModeloApresentacao.LinhaSelecionadaCurvaPopUp(nomeLinhaSelecionada);
        }

        private void BtnLixeira_OnTapped(object sender, EventArgs e)
        {
            if (!(sender is ProportionalFrame lixeira)) return;
            var nomeLinha = lixeira.BindingContext.ToString();
            ModeloApresentacao.ApagarLinhaCurvaSelecionadaGerenciarAb(nomeLinha);
        }
        
        private void FecharLista_OnTapped(object sender, EventArgs e)
        {
            if (!(sender is ProportionalGrid gradeExterna)) return;
            // The outer grid's BindingContext text is passed to the view model as the origin of
            // the close request.
            var origem = gradeExterna.BindingContext.ToString();
            ModeloApresentacao.FecharPopUpGerenciarAB(origem);
        }

        /// <summary>
        /// This explicit implementation exposes the page's own Title through PresenterHandle.
        /// </summary>
        string PresenterHandle.Title => base.Title;
    }
}
