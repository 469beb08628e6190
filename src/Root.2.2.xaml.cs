/*
 * Code-behind for the Root page, which acts as the presenter for a RootViewModel driven by a
 * (SessaoUsuario, bool) lifecycle step. Binding, unbinding, lifecycle triggering and disposal are
 * all handed to one PresenterBaseControl built around the page. The page's own logic is limited to
 * three tap handlers. Each handler copies the view model's TipoOperacao into a myPopup1 popup and
 * switches that popup to EstadoOperacao.AuxTela.
 */
using System;

using Solribex.Presentation.View;
using Solribex.Presentation.View.Presenter;
using Solribex.Presentation.View.UseCase;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Usecase;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Estados;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Operacoes;
using Solribex.Aplicacao.Login.Infraestrutura.UsuarioRepositorio;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;
using Solribex.Presentation.View.Components.XamarinForms.ProgressBarLeg;
using Solribex.Mathematics.Model.ProgressBarLegModel;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.IndicadoresFlutuantes;
using Solribex.Presentation.View.Components.XamarinForms;
using Solribex.Aplicacao.Fertil.BasicFertil.Traducao;
using Solribex.Aplicacao.Fertil.BasicFertil.WebService.DTO;
using System.Runtime.CompilerServices;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Services;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Root : ContentPage, PresenterBase<RootViewModel, (SessaoUsuario, bool), global::Void>
    {
        #region Outros

        private PresenterEventController EventController;
        private PresenterBaseControl _baseControl;
        #endregion

        #region Construtor

        public Root()
        {
            InitializeComponent();
            // The control is given the page itself, after InitializeComponent has built the XAML
            // elements, so later bind and lifecycle calls act on a fully built page.
            _baseControl = new PresenterBaseControl(this);
            EventController = new PresenterEventController();
        }
        #endregion

        #region PresenterBase
        /// <summary>
        /// Defaults to ApenasView; the setter lets the caller change the window mode after
        /// construction.
        /// </summary>
        public ModoJanela ModoJanela { get; set; } = ModoJanela.ApenasView;

        /// <summary>
        /// Estabelece a ligação entre o RootViewModel e a pagina XAML Root.
        /// Esse método e responsável por fazer a ligação das propriedas e ações da ViewModel ao Xaml Root.
        /// Arguments:
        ///     viewModel: uma classe ViewModel que trata as operações da pagina.
        ///     postBindViewModel: uma ação que será executada logo após a ligação do pagina e a ViewModel.        
        /// </summary>
        public void BindViewModel(RootViewModel viewModel, Action postBindViewModel)
        {
            // All binding work happens inside the shared control; this method adds nothing before
            // or after it.
            _baseControl.BindViewModel(viewModel,postBindViewModel);
        }

        /// <summary>
        /// Desliga a pagina XAML Root de sua viewModel RootViewModel. 
        /// </summary>
        public void UnbindViewModel()
        {
            _baseControl.UnbindViewModel();
        }

        public void UpdateStep(global::Void updateStep)
        {
            
        }

        /// <summary>
        /// The session and flag tuple is passed on unchanged; the page does not inspect either
        /// value.
        /// </summary>
        public void TriggerLifecycleStep((SessaoUsuario, bool) step)
        {
            _baseControl.TriggerLifecycleStep(step);
        }

        /// <summary>
        /// Disposal is handed to the same control that holds the binding, so releasing the page
        /// also releases that state.
        /// </summary>
        public void Dispose()
        {
            _baseControl.Dispose();
        }

        #endregion

        #region Eventos
        /// <summary>
        /// The view model is reached through RootView's ModeloApresentacao rather than a stored
        /// field, so the current binding is used; a model that is not a RootViewModel makes the
        /// cast throw. Both the operation type and the AuxTela state are written on the tank popup.
        /// </summary>
        public void TapRootTanque(object sender,EventArgs args)
        {
            ((myPopup1)InputsPopUpTanque).TipoOperacao = ((RootViewModel)((PresenterHandle)RootView).ModeloApresentacao).TipoOperacao;
            ((myPopup1)InputsPopUpTanque).Tipo = EstadoOperacao.AuxTela;

        }
        /// <summary>
        /// Same pattern as the tank handler, applied to the nodes popup.
        /// </summary>
        public void TapRootNodos(object sender, EventArgs args)
        {
            ((myPopup1)InputsPopUpNodos).TipoOperacao = ((RootViewModel)((PresenterHandle)RootView).ModeloApresentacao).TipoOperacao;
            ((myPopup1)InputsPopUpNodos).Tipo = EstadoOperacao.AuxTela;

        }
        /// <summary>
        /// Same pattern again, applied to the popup for cancelling execution.
        /// </summary>
        public void TapRootCancelarExecucao(object sender, EventArgs args)
        {
            ((myPopup1)InputsPopUpCancelarExec).TipoOperacao = ((RootViewModel)((PresenterHandle)RootView).ModeloApresentacao).TipoOperacao;
            ((myPopup1)InputsPopUpCancelarExec).Tipo = EstadoOperacao.AuxTela;
        }


        #endregion
    }
}
