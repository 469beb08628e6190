using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilNenhum
{
    // SHELL: compile-only placeholder, to be replaced by the real view model.
    public class ConteudoCentralConfiguracaoFertilNenhumViewModel : PresentationModelBase<Void, Void>
    {
        public System.Windows.Input.ICommand ComandoConfiguracaoProduto { get; set; }

        public System.Windows.Input.ICommand ComandoInformacaoDoSistema { get; set; }

        public System.Windows.Input.ICommand ComandoInformacaoGps { get; set; }

        public Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.MenusInterativosDoPopUp MenusInterativosDoPopUp { get; set; }
    }
}
