using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilHidraulico
{
    /// <summary>
    /// The hydraulic module's Operação: the readings of the machine, the dose and rate sent to its
    /// controller, and the tank menu.
    /// </summary>
    public class ConteudoCentralOperacaoFertilMotorHidraulicoViewModel : ConteudoCentralFertil
    {
        readonly Dispositivo dispositivo;

        public ConteudoCentralOperacaoFertilMotorHidraulicoViewModel(Dispositivo dispositivo)
        {
            this.dispositivo = dispositivo;
            MenusInterativosDoPopUp = CriarMenusInterativos();
        }

        /// <summary>The controller the doses and the rate are sent to.</summary>
        public ModeloAplicacaoControladorFertilMotorHidraulico ModeloAplicacaoControladorFertilMotorHidraulico => dispositivo.ControladorFertil;

        public MenusInterativosDoPopUp MenusInterativosDoPopUp { get; }
    }
}
