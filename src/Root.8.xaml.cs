using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Services;

using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Root : ContentPage, PresenterBase<RootViewModel, (SessaoUsuario sessaoTrabalho, bool isNewSession), Void>, LifecycleStep<(SessaoUsuario sessaoTrabalho, bool isNewSession), Void>, IDisposable, PresenterHandle
    {
    }
}
