using Solribex.Aplicacao.Fertil.BasicFertil.Core.Estados;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp
{
    /// <summary>The section cut's popup on the main menu: "Endereço" opens the address screen of the product's module, where the cuts sit.</summary>
    public class RootCortePopUpViewModel : ModeloApresentacaoPopUp
    {
        public RootCortePopUpViewModel()
        {
            BtnEndereco = Abrir<ConfiguracaoDeEnderecoViewModel>();
        }

        public EstadosDoBotao ConfiguracaoEstadoBtnEndereco { get; } = EstadosDoBotao.Normal;

        public SynchronizedCommand BtnEndereco { get; }
    }
}
