/*
 * Code-behind for a content view whose controls are all declared in compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Principal.Menu
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuOperacaoSemDiscoSemSecao : ContentView
    {
        public MenuOperacaoSemDiscoSemSecao()
        {
            // Builds the declared controls; omitting it leaves the view blank.
            InitializeComponent();
        }
    }
}
