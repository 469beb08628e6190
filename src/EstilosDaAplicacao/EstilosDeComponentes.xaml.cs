/*
 * A resource dictionary filled from its paired XAML, which XamlCompilation compiles at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.EstilosDaAplicacao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EstilosDeComponentes : ResourceDictionary
    {
        public EstilosDeComponentes()
        {
            // Without this call the dictionary stays empty.
            InitializeComponent();
        }
    }
}
