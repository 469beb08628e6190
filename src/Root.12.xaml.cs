namespace Solribex.Aplicacao.Fertil.BasicFertil.View
{
    using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel;
    using Solribex.Aplicacao.Login.Aplicacao.Login;
    using Solribex.Presentation.View;
    using Solribex.Presentation.View.UseCase;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Root : ContentPage, PresenterBase<RootViewModel, (SessaoUsuario SessaoUsuario, bool Logout), Void>
    {
    }
}
