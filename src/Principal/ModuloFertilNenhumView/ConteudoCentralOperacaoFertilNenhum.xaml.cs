/*
 * Code-behind for a Xamarin.Forms ContentView whose layout is declared in compiled XAML. The
 * constructor loads that markup, so the view has its content once built.
 */
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilNenhum;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Principal.ModuloFertilNenhumView
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConteudoCentralOperacaoFertilNenhum : ContentView
    {
        public ConteudoCentralOperacaoFertilNenhum(
            ConteudoCentralOperacaoFertilNenhumViewModel
                conteudoCentralOperacaoFertilNenhumViewModel)
        {
            // Creates the XAML-declared child elements. Code that uses named elements must run
            // after this call.
            InitializeComponent();
        }
    }
}
