using Solribex.Aplicacao.Fertil.BasicFertil.Core.Estados;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp
{
    /// <summary>The tank's popup on the main menu in operation: "Encher" opens the tank filling screen.</summary>
    public class TanqueRootOperacaoPopUpViewModel : ModeloApresentacaoPopUp
    {
        public TanqueRootOperacaoPopUpViewModel()
        {
            BtnEncherTanque = Abrir<EncherTanqueViewModel>();
        }

        public EstadosDoBotao OperacaoBtnEstadoEncherTanque { get; } = EstadosDoBotao.Normal;

        public SynchronizedCommand BtnEncherTanque { get; }
    }
}
