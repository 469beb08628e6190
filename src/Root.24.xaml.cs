/*
 * Connects a page to its root view model for a user session and a flag that resets project
 * numbering. It hands the session to the view model and subscribes to its message and module-state
 * streams: messages become alerts, and module-state events present a waiting view. It then applies
 * the numbering flag and builds the menu from the session's allowed modules. A property-change
 * handler turns a menu selection into a call to LoadModule. Each subscription, and the handler's
 * removal, is passed to Disposable.
 */
using System;
using System.Threading.Tasks;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Root : ContentPage,
        PresenterBase<Core.ViewModel.RootViewModel, (Solribex.Aplicacao.Login.Aplicacao.Login.SessaoUsuario UsuarioSessao, bool ZerarNumeracao), Void>,
        LifecycleStep<(Solribex.Aplicacao.Login.Aplicacao.Login.SessaoUsuario UsuarioSessao, bool ZerarNumeracao), Void>,
        IDisposable,
        Presentation.View.PresenterHandle
    {
        public async Task<Void> PresenterAsync(
            BindableObject[] parent,
            IServiceLocator serviceLocator,
            IViewModelLocator viewLocator,
            (Solribex.Aplicacao.Login.Aplicacao.Login.SessaoUsuario UsuarioSessao, bool ZerarNumeracao) parameter)
        {
            // Set ViewModel.
            BindableObject[] parentValues = (BindableObject[])parent.Clone();
            // The locator is indexed by view model type, and the 'as' cast yields null if the
            // object registered for that type is of another type.
            this.BindingContext = viewLocator[typeof(Core.ViewModel.RootViewModel)] as Core.ViewModel.RootViewModel;

            // This copy of the parent array is captured by the module-state subscription below and
            // passed as the parent of every waiting view it presents.
            BindableObject[] leafValues = (BindableObject[])parent.Clone();
            BindingContext.Sessao = parameter.UsuarioSessao;

            // Alerts must be shown on the main thread; off it, the subscriber blocks until the dispatch
            // call returns, so messages are handled one at a time.
            Disposable(BindingContext.ProcessMessage.GenericSubscribe(e =>
            {
                Action show = () =>
                {
                    if (e.Value.messageType == Xamarin.Essentials.MessageType.Error)
                        DisplayAlert("Error", e.Value.message, "OK");
                    else DisplayAlert("Information", e.Value.message, "OK");
                };
                if (Device.IsInvokeRequired) Device.InvokeOnMainThreadAsync(show).GetAwaiter().GetResult();
                else show();
            }));

            Disposable(BindingContext.ModuleStateChanged.GenericSubscribe(async e =>
            {
                // The waiting view is chosen by the sender's text and receives the event's
                // visibility flag together with an empty string.
                await View.GetAguarde(e.Value.sender.ToString()).PresenterAsync(leafValues, serviceLocator, viewLocator, (e.Value.isVisible, string.Empty));
            }));

            BindingContext.ZerarNumeracaoProjeto(parameter.ZerarNumeracao);
            BindingContext.MenuInterfaceElements(parameter.UsuarioSessao.Permissoes.ModulosPermitidos);

            void AguardeVisible(object sender, System.ComponentModel.PropertyChangedEventArgs e)
            {
                // Only changes to IsMenuItemSelected load a module. ModuleMenuActivate is cleared
                // here, and LoadModule then sets it back to true.
                if(e.PropertyName.Equals(nameof(BindingContext.IsMenuItemSelected)))
                {
                    BindingContext.ModuleMenuActivate = false;
                    LoadModule(BindingContext.MenuItemValue.Item2);
                }
            }

            BindingContext.PropertyChanged += AguardeVisible;
            // On disposal this detaches the local handler, so later property changes on the view
            // model no longer reach this page.
            Disposable(new DisposableAction(() => BindingContext.PropertyChanged -= AguardeVisible));

            return await Task.FromResult(new Void());
        }

        private void LoadModule(string item)
        {
            BindingContext.ModuleMenuActivate = true;

            // The item is compared with member names, so "ButtonLogout" runs the logout. Any name
            // that matches neither branch only leaves ModuleMenuActivate set to true.
            if (item.Equals(nameof(BindingContext.ButtonLogout))) BindingContext.LogoutAsync();
            else if(item.Equals(nameof(BindingContext.ButtonSaveLocalProject))) BindingContext.SaveLocalProjectAsync();
        }
    }
}
