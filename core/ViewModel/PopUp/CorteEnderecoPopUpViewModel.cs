using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp
{
    /// <summary>
    /// A section cut's popup: "Endereço" opens the address screen of the product's module, on whose
    /// outputs the cuts sit. The view names the command as the disc popup does.
    /// </summary>
    public class CorteEnderecoPopUpViewModel : ModeloApresentacaoPopUp
    {
        public CorteEnderecoPopUpViewModel()
        {
            BtnConfigurarEnderecoDisco = Abrir<ConfiguracaoDeEnderecoViewModel>();
        }

        public SynchronizedCommand BtnConfigurarEnderecoDisco { get; }
    }
}
