/*
 * Compiled XAML page that hands itself and the shared application root view model to a lifecycle
 * controller, then loads its markup.
 */
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Presentation.Adapter;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Layout.XamarinForms;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View 
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Root : ContentPage, PresenterBase<RootViewModel, (SessaoUsuario, bool), Void>
    {
        public Root()
        {

            // Runs before InitializeComponent, so XAML-defined elements are not yet built here.
            new ControladorLifecycle(this, ApplicationViewModel.Instancia.Root);


            InitializeComponent();
        }
    }
}
