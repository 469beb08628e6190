/*
 * Code-behind for a content view laid out entirely in compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Principal.Menu
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuOperacaoSemDiscoComDuasSecao : ContentView
    {
        public MenuOperacaoSemDiscoComDuasSecao()
        {
            // Loads the markup; without this call the view shows nothing.
            InitializeComponent();
        }
    }
}
