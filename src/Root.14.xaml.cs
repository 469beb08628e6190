/*
 * Code-behind of a XAML-compiled Xamarin.Forms page that presents RootViewModel, taking a user
 * session plus a first-presenter flag and producing Void.
 */
using System;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Navigator;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Root : ContentPage, PresenterBase<RootViewModel, (SessaoUsuario SessaoUsuario, Boolean IsFirstPresenter), Void>
    {
        public Root()
        {
            // Builds the controls declared in XAML, which stay null until this runs.
            InitializeComponent();
        }

        public Type EnumFormsTipo03 { get; set; }
    }
}
