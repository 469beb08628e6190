/*
 * Code-behind for a resource dictionary declared in XAML, which is compiled at build time and
 * filled on construction.
 */
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Informacao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EstilosDeInformacao : Xamarin.Forms.ResourceDictionary
    {
        public EstilosDeInformacao()
        {
            // Loads the resources declared in the XAML into this dictionary; without this call it
            // stays empty.
            InitializeComponent();
        }
    }
}
