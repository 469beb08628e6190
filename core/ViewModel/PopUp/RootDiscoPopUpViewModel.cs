using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp
{
    /// <summary>
    /// The disc's popup on the main menu: "Configurar" opens the disc control, "Endereço" the
    /// disc's address screen (the view names that command BtnConfiguracaoDeControle).
    /// </summary>
    public class RootDiscoPopUpViewModel : ModeloApresentacaoPopUp
    {
        public RootDiscoPopUpViewModel()
        {
            BtnControleDiscoDistribuicao = Abrir<ConfigurarControleDoDiscoDistribuicaoViewModel>();
            BtnConfiguracaoDeControle = Abrir<ConfiguracaoEnderecoDiscoViewModel>();
        }

        public SynchronizedCommand BtnControleDiscoDistribuicao { get; }

        public SynchronizedCommand BtnConfiguracaoDeControle { get; }
    }
}
