/*
 * A popup page that shows a list of lines and sets the view model as its binding context. Its
 * presenter members (Finish, FinishWithError, RunAsync) are passed straight to that view model.
 * Each tap handler reads the tapped element's BindingContext as a string and hands it to a
 * matching view model method.
 */
using System;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaginaListaDeLinhasRetaPopUp : PopupPage, PresenterBase<PaginaListaDeLinhasRetaPopUpViewModel, Void, Void>, PresenterHandle
    {
        /// <summary>
        /// Gives the page's own Title to callers that see the page only as a PresenterHandle.
        /// </summary>
        string PresenterHandle.Title => base.Title;

        public PaginaListaDeLinhasRetaPopUp(PaginaListaDeLinhasRetaPopUpViewModel viewModel,
            NavigationController navigationController)
        {
            // Set before InitializeComponent, so bindings created from the XAML resolve against
            // the view model from the start.
            BindingContext = ModeloApresentacao = viewModel;

            InitializeComponent();

            NavigationController = navigationController;

        }

        public NavigationController NavigationController { get; private set; }

        public PaginaListaDeLinhasRetaPopUpViewModel ModeloApresentacao { get; }

        /// <summary>
        /// Left empty, so disposing the page does not dispose the view model.
        /// </summary>
        public void Dispose()
        {
        }

        public Task<bool> Finish(Void result) => ModeloApresentacao.Finish(result);

        public Task<bool> FinishWithError(Exception exception) => ModeloApresentacao.FinishWithError(exception);

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context,
            System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            => ModeloApresentacao.RunAsync(input, context, cancellationToken);
        
        private void LinhaSelecionada_OnTapped(object sender, EventArgs e)
        {
            // Taps from any other element type are ignored.
            if (!(sender is ProportionalGrid gradeDaLinha)) { return; }

            // The row's bound item becomes the line name; a null BindingContext would throw here.
            var nomeLinhaSelecionada = gradeDaLinha.BindingContext.ToString();

            ModeloApresentacao.LinhaSelecionadaPopUp(nomeLinhaSelecionada);
        }
        
        private void BtnLixeiraLinha_OnTapped(object sender, EventArgs e)
        {
            if (!(sender is ProportionalFrame lixeira)) { return; }

            var nomeLinha = lixeira.BindingContext.ToString();

            ModeloApresentacao.ApagarLinhaRetaSelecionadaGerenciarAb(nomeLinha);
        }

        private void FecharLista_OnTapped(object sender, EventArgs e)
        {
            if (!(sender is ProportionalGrid gradeExterna)) { return; }

            // The outer grid's BindingContext text is passed on as the origin of the close
            // request.
            var origem = gradeExterna.BindingContext.ToString();

            ModeloApresentacao.FecharPopUpGerenciarAB(origem);
        }
    }
}
