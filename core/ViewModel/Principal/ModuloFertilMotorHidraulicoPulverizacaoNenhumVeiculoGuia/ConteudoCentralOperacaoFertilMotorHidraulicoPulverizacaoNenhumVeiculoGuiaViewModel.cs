using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia
{
    /// <summary>
    /// The guide module's Operação: the readings of the machine, the dose and rate sent to its
    /// controller, and the tank menu.
    /// </summary>
    public class ConteudoCentralOperacaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaViewModel : ConteudoCentralFertil
    {
        readonly Dispositivo dispositivo;

        public ConteudoCentralOperacaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaViewModel(Dispositivo dispositivo)
        {
            this.dispositivo = dispositivo;
            MenusInterativosDoPopUp = CriarMenusInterativos();
        }

        /// <summary>The controller the doses and the rate are sent to.</summary>
        public ModeloAplicacaoControladorFertilMotorHidraulico ModeloAplicacaoControladorFertilMotorHidraulico => dispositivo.ControladorFertil;

        public MenusInterativosDoPopUp MenusInterativosDoPopUp { get; }
    }
}
