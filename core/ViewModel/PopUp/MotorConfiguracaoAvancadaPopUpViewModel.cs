/*
 * Builds the motor's advanced configuration popup, which the motor's and the controller's
 * main-menu popups both open. Each command, made once by Abrir, finishes this popup before it runs
 * the control, pulses or address screen, so this second-level popup is also gone before the screen
 * shows.
 */
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Estados;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp
{
    /// <summary>The motor's advanced configuration: control, pulses and address screens.</summary>
    public class MotorConfiguracaoAvancadaPopUpViewModel : ModeloApresentacaoPopUp
    {
        public MotorConfiguracaoAvancadaPopUpViewModel()
        {
            BtnControle = Abrir<ConfiguracaoDeControleViewModel>();
            BtnPulsos = Abrir<ConfiguracaoDePulsosViewModel>();
            // This is the same address screen that the section cut popups open, the screen of the
            // module whose outputs hold the cuts.
            BtnEndereco = Abrir<ConfiguracaoDeEnderecoViewModel>();
        }

        /// <summary>The motor's number: the controller drives the motor of product 1.</summary>
        public string Produto { get; } = "1";

        /// <summary>
        /// The three button states are get-only and stay Normal.
        /// </summary>
        public EstadosDoBotao ConfiguracaoEstadoBtnControle { get; } = EstadosDoBotao.Normal;

        public EstadosDoBotao ConfiguracaoEstadoBtnPulsos { get; } = EstadosDoBotao.Normal;

        public EstadosDoBotao ConfiguracaoEstadoBtnEndereco { get; } = EstadosDoBotao.Normal;

        public SynchronizedCommand BtnControle { get; }

        public SynchronizedCommand BtnPulsos { get; }

        public SynchronizedCommand BtnEndereco { get; }
    }
}
