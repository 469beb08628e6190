/*
 * Code-behind for a Xamarin.Forms page whose layout comes from XAML compiled at build time, with
 * no logic of its own.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfiguracaoAvancadaVeiculo : ContentPage
    {
        public ConfiguracaoAvancadaVeiculo()
        {
            // Builds the controls declared in the XAML, so it must run before any code uses them.
            InitializeComponent();
        }
    }
}
