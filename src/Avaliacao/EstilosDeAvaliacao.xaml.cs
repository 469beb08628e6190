/*
 * A resource dictionary whose entries come from its paired XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Avaliacao
{
    [XamlCompilation( XamlCompilationOptions.Compile )]
	public partial class EstilosDeAvaliacao : ResourceDictionary
	{
        public EstilosDeAvaliacao()
		{
			// Without this call the dictionary stays empty.
			InitializeComponent();
		}
    }
}
