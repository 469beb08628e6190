using global::Rg.Plugins.Popup.Contracts;
using global::Rg.Plugins.Popup.Pages;
using global::Rg.Plugins.Popup.Services;
using Solribex.Aplicacao.Fertil.BasicFertil.Core;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Presentation.View.Components.XamarinForms;
using Solribex.Presentation.View.Layout.XamarinForms;
using Solribex.Presentation.View.UseCase;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Root : ContentPage, PresenterBase<RootViewModel, (SessaoUsuario session, bool isForeground), Void>
    {

    }
}
