/*
 * A Xamarin Forms page that owns a RootViewModel through its write-only Presenter property and
 * shows the view model's calculated result as a popup. Assigning a handle disposes the current
 * view model, builds a new one and subscribes to its ValorCalculado event, while assigning null
 * only disposes it. Dispose clears the presenter the same way.
 */
using System.Threading.Tasks;
using Rg.Plugins.Popup.Extensions;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Navigation;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Root : ContentPage,
        PresenterBase<RootViewModel, (SessaoUsuario, bool), Void>,
        LifecycleStep<(SessaoUsuario, bool), Void>,
        System.IDisposable,
        PresenterHandle
    {
        #region ViewModel

        public void Enter((SessaoUsuario?, bool) parentValues)
        {
            OnViewModelStarted();
        }

        public void Exit()
        {
            OnViewModelStopped();
        }

        public void Dispose()
        {
            // Goes through the setter, so the current view model is disposed and the binding
            // context becomes null.
            Presenter = null;
        }

        public PresenterHandle Presenter
        {
            set
            {
                ((RootViewModel)BindingContext)?.Dispose();

                // The old view model was disposed just above, so a non-null value always gets a
                // fresh instance.
                BindingContext = value == null
                    ? null
                    : new RootViewModel(NavigationPageRoot, value);

                // The handler is attached only to the newly created view model.
                if (BindingContext != null)
                    ((RootViewModel)BindingContext).ValorCalculado += ExibirValorCalculado;
            }
        }

        private async Task ExibirValorCalculado(ViewModel.ResultadoDoFertlizante resultado) {

            var page = new ResultadoDoFertlizante(){BindingContext = resultado};

            // The popup's BindingContext is the result object passed in by the event.
            await Navigation.PushPopupAsync(page);

        }

        #endregion

        public Root()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Explicit implementation, so callers reach it only through the IPresenter interface.
        /// </summary>
        Page? IPresenter<(SessaoUsuario?, bool), Page?>.GetView()
        {
            return this;
        }
    }
}
