/*
 * Code-behind for a resource dictionary declared in XAML, which is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EstilosDeConfiguracao : ResourceDictionary
    {
        public EstilosDeConfiguracao()
        {
            // Loads the resources declared in the paired XAML into this dictionary; without it the
            // dictionary stays empty.
            InitializeComponent();
        }
    }
}
