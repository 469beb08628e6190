/*
 * Builds the system's main-menu popup. Its four commands are made once in the constructor by
 * Abrir, and each finishes this popup before running its screen in the same context: installation,
 * work sensor, working speed or system information. No command here opens a further popup, and no
 * state or data is kept between taps.
 */
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Estados;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Informacao;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp
{
    /// <summary>The system's popup on the main menu: installation, work sensor, working speed and system information.</summary>
    public class SistemaPopUpViewModel : ModeloApresentacaoPopUp
    {
        public SistemaPopUpViewModel()
        {
            BtnConfiguracaoDeInstalacao = Abrir<ConfiguracaoDeInstalacaoViewModel>();
            // This opens the sensor's configuration screen; the sensor's address screen is opened
            // from the work sensor node's popup.
            BtnConfiguracaoSensorDeTrabalho = Abrir<ConfigurarSensorDeTrabalhoViewModel>();
            BtnConfiguracaoVelocidadeDeTrabalho = Abrir<ConfigurarVelocidadeDeTrabalhoViewModel>();
            BtnInformacaoDoSistema = Abrir<InformacaoDoSistemaViewModel>();
        }

        /// <summary>
        /// The four button states have no setter, so each stays Normal for the popup's whole life.
        /// </summary>
        public EstadosDoBotao ConfiguracaoEstadoBtnInstalacao { get; } = EstadosDoBotao.Normal;

        public EstadosDoBotao ConfiguracaoEstadoBtnSensorTrabalho { get; } = EstadosDoBotao.Normal;

        public EstadosDoBotao ConfiguracaoEstadoBtnVelocidadeTrabalho { get; } = EstadosDoBotao.Normal;

        public EstadosDoBotao ConfiguracaoEstadoBtnInformacaoSistema { get; } = EstadosDoBotao.Normal;

        public SynchronizedCommand BtnConfiguracaoDeInstalacao { get; }

        public SynchronizedCommand BtnConfiguracaoSensorDeTrabalho { get; }

        public SynchronizedCommand BtnConfiguracaoVelocidadeDeTrabalho { get; }

        public SynchronizedCommand BtnInformacaoDoSistema { get; }
    }
}
