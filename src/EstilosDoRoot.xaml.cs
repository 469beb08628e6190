/*
 * Code-behind for a resource dictionary whose entries are declared in XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View
{
    [XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class EstilosDoRoot : ResourceDictionary
    {
        public EstilosDoRoot()
        {
            // Fills this dictionary with the resources declared in its XAML.
            InitializeComponent();
        }
    }
}
