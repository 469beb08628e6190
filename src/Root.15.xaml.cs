using System;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Root : ContentPage, PresenterBase<RootViewModel, (SessaoUsuario, bool), Void>, LifecycleStep<(SessaoUsuario, bool), Void>, IDisposable, PresenterHandle
    {
    }
}
