using System;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View
{
    /// <summary>
    /// Page root da aplicação
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Root : ContentPage,
        Solribex.Presentation.View.UseCase.PresenterBase<RootViewModel, System.ValueTuple<Solribex.Aplicacao.Login.Aplicacao.Login.SessaoUsuario, bool>, Void>,
        Solribex.Presentation.View.UseCase.LifecycleStep<System.ValueTuple<Solribex.Aplicacao.Login.Aplicacao.Login.SessaoUsuario, bool>, Void>,
        IDisposable,
        Solribex.Presentation.View.PresenterHandle
    {
    }
}
