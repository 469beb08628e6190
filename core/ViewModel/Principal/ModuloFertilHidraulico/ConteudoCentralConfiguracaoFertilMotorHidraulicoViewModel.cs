/*
 * Builds, in its constructor, five commands that open the system, product, GPS, antenna and motor
 * advanced-settings screens in this content's Contexto, through the base class's Abrir. It also
 * builds this content's own popup menu items through CriarMenusInterativos.
 */
using System.Windows.Input;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Informacao;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilHidraulico
{
    /// <summary>The hydraulic module's Configuração: the system, GPS, motor, tank and calibration menus.</summary>
    public class ConteudoCentralConfiguracaoFertilMotorHidraulicoViewModel : ConteudoCentralFertil
    {
        public ConteudoCentralConfiguracaoFertilMotorHidraulicoViewModel()
        {
            ComandoInformacaoDoDispositivo = Abrir<InformacaoDoSistemaViewModel>();
            ComandoConfiguracaoProduto = Abrir<ConfiguracaoAplicativoViewModel>();
            ComandoInformacaoGps = Abrir<InformacaoDoGpsViewModel>();
            ComandoConfigurarAntena = Abrir<ConfigurarAntenaViewModel>();
            ComandoConfiguracao = Abrir<MotorConfiguracaoAvancadaPopUpViewModel>();
            // CriarMenusInterativos returns a new instance on each call, so these menu commands
            // are not shared with the Operação content's.
            MenusInterativosDoPopUp = CriarMenusInterativos();
        }

        /// <summary>
        /// The commands are get-only and assigned once in the constructor, so a binding made after
        /// construction sees the final command.
        /// </summary>
        public ICommand ComandoInformacaoDoDispositivo { get; }

        public ICommand ComandoConfiguracaoProduto { get; }

        public ICommand ComandoInformacaoGps { get; }

        public ICommand ComandoConfigurarAntena { get; }

        /// <summary>The motor's "Configuração Avançada": control, pulses and address.</summary>
        public ICommand ComandoConfiguracao { get; }

        public MenusInterativosDoPopUp MenusInterativosDoPopUp { get; }
    }
}
