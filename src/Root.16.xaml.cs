/*
 * Code-behind for a Xamarin.Forms page whose layout comes from XAML compiled at build time. The
 * page also implements PresenterBase, parameterized by RootViewModel, a tuple of a SessaoUsuario
 * and a modoOffline flag, and Void.
 */
using System;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Aplicacao.Login.View;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components.XamarinForms;
using Solribex.Presentation.View.Components.XamarinForms.Form;
using Solribex.Presentation.View.Layout.XamarinForms;
using Solribex.Presentation.View.Layout.XamarinForms.Placeholder;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solribex.Presentation.Extension.UseCase;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Root : ContentPage, PresenterBase<RootViewModel, (SessaoUsuario sessao, bool modoOffline), Void>
    {
        public Root()
        {
            // Builds the controls declared in the page's XAML, so it must run before any named
            // element from that markup is used.
            InitializeComponent();
        }
    }
}
