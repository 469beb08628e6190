/*
 * A Xamarin.Forms page that, once its XAML is loaded, hands its item template selector the two
 * controller templates and a reference to the page itself. When Presenter is called, the page
 * binds to the view model it receives. PresenterInit requests state at once with an empty Void
 * value.
 */
using System;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Fertil.BasicFertil.SeletorDeTemplate;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfigurarProduto : ContentPage,
        PresenterBase<ConfigurarProdutoViewModel, Void, Void>,
        LifecycleStep<Void, Void>,
        IDisposable,
        Solribex.Presentation.View.PresenterHandle
    {
        public ConfigurarProduto()
        {
            InitializeComponent();
            // This must run after InitializeComponent, because the named XAML elements are only
            // assigned while it runs.
            controladorFertilTemplateSelector.TemplateConfDoControladorComQuantSecaoDefinida =
                TempladeConfDoControladorComQuantSecaoDefinida;
            controladorFertilTemplateSelector.TemplateConfDoControladorComListaQuantSecao =
                TemplateConfDoControladorComListaQuantSecao;
            controladorFertilTemplateSelector.ConfigurarProdutoView = ConfigurarProdutoView;
        }

        /// <summary>
        /// Explicit interface implementation: callers that see only PresenterHandle get the page's
        /// own Title.
        /// </summary>
        string Solribex.Presentation.View.PresenterHandle.Title => base.Title;

        #region Injecao de dependencia

        /// <summary>
        /// Only the setter is public, so the value can be injected from outside but read only
        /// within this class.
        /// </summary>
        public object PresenterHandle { private get; set; }

        #endregion

        #region Presenter

        public void Presenter(ConfigurarProdutoViewModel viewModel)
        {
            
            // Setting the BindingContext is what lets the XAML bindings resolve against the view
            // model.
            BindingContext = viewModel;
        }

        ////inicio do ciclo de vidas dessa view
        public void PresenterInit(Action<Void> requestState)
        {
            // Requests state right away with no payload.
            requestState(new Void());
        }

        #endregion

    }
}
