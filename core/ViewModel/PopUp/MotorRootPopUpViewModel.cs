/*
 * Builds the motor's main-menu popup with five commands, each made once in the constructor by
 * Abrir. A tap finishes this popup and then runs the chosen test or check section in the same
 * context. The advanced configuration command instead runs another popup, which closes itself in
 * turn before opening its control, pulses or address screen.
 */
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Estados;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Avaliacao;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Teste;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp
{
    /// <summary>
    /// The motor's popup on the main menu: calibration, maximum RPM, calibration check and weight
    /// tests, and the advanced configuration popup.
    /// </summary>
    public class MotorRootPopUpViewModel : ModeloApresentacaoPopUp
    {
        public MotorRootPopUpViewModel()
        {
            BtnTesteCalibracao = Abrir<TesteDeCalibracaoSecaoViewModel>();
            BtnTesteRpmMaximo = Abrir<TesteDeRpmMaximoSecaoViewModel>();
            BtnAvaliarCalibracao = Abrir<AvaliarCalibracaoSecaoViewModel>();
            // The controller's popup also opens this weight test section through its
            // BtnTesteDePeso.
            BtnTesteDePesoSecao = Abrir<TesteDePesoSecaoViewModel>();
            // This popup is finished before the advanced popup is run, so two popups never stack
            // here.
            BtnConfiguracaoAvancada = Abrir<MotorConfiguracaoAvancadaPopUpViewModel>();
        }

        /// <summary>The motor's number: the controller drives the motor of product 1.</summary>
        public string Produto { get; } = "1";

        /// <summary>
        /// Every state here is fixed at Normal with no setter, so the view always shows these
        /// buttons enabled as normal.
        /// </summary>
        public EstadosDoBotao ConfiguracaoEstadoBtnTesteCalibracao { get; } = EstadosDoBotao.Normal;

        public EstadosDoBotao ConfiguracaoEstadoBtnTesteRpmMaximo { get; } = EstadosDoBotao.Normal;

        public EstadosDoBotao ConfiguracaoEstadoBtnAvaliarCalibracao { get; } = EstadosDoBotao.Normal;

        public EstadosDoBotao ConfiguracaoEstadoBtnTesteDePeso { get; } = EstadosDoBotao.Normal;

        public EstadosDoBotao ConfiguracaoEstadoBtnConfiguracaoAvancada { get; } = EstadosDoBotao.Normal;

        public SynchronizedCommand BtnTesteCalibracao { get; }

        public SynchronizedCommand BtnTesteRpmMaximo { get; }

        public SynchronizedCommand BtnAvaliarCalibracao { get; }

        public SynchronizedCommand BtnTesteDePesoSecao { get; }

        public SynchronizedCommand BtnConfiguracaoAvancada { get; }
    }
}
