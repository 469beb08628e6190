/*
 * Xamarin.Forms resource dictionary whose entries come from its build-time compiled XAML.
 */
namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Teste {
	[global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
	public partial class EstilosDeTeste : global::Xamarin.Forms.ResourceDictionary {
		
		public EstilosDeTeste() {
			// Fills this dictionary from the XAML; without this call it stays empty.
			InitializeComponent();
		}
	};
}
