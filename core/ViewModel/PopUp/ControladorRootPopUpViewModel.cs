/*
 * Builds the controller's main-menu popup. Each command is made once in the constructor by Abrir,
 * so a tap finishes this popup and then runs either the weight test section or the motor's
 * advanced configuration popup, which opens its own screens the same way.
 */
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Estados;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Teste;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp
{
    /// <summary>The controller's popup on the main menu: the weight test and the motor's advanced configuration popup.</summary>
    public class ControladorRootPopUpViewModel : ModeloApresentacaoPopUp
    {
        public ControladorRootPopUpViewModel()
        {
            BtnTesteDePeso = Abrir<TesteDePesoSecaoViewModel>();
            BtnConfiguracaoAvancada = Abrir<MotorConfiguracaoAvancadaPopUpViewModel>();
        }

        /// <summary>
        /// This is get-only with no setter, so the button state stays Normal for as long as the
        /// popup lives.
        /// </summary>
        public EstadosDoBotao ConfiguracaoEstadoBtnTesteDePesoSecao { get; } = EstadosDoBotao.Normal;

        public EstadosDoBotao ConfiguracaoEstadoBtnConfiguracaoAvancada { get; } = EstadosDoBotao.Normal;

        public SynchronizedCommand BtnTesteDePeso { get; }

        public SynchronizedCommand BtnConfiguracaoAvancada { get; }
    }
}
