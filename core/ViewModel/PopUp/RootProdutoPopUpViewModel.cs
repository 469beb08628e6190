/*
 * Builds the product's main-menu popup. Each of its three commands, made once by Abrir, finishes
 * this popup before running the product's calibration check, its tank configuration, or a further
 * popup. That further popup then closes itself before opening its own screens.
 */
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Estados;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Avaliacao;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp
{
    /// <summary>The product's popup on the main menu: its calibration check, its tank and its advanced configuration popup.</summary>
    public class RootProdutoPopUpViewModel : ModeloApresentacaoPopUp
    {
        public RootProdutoPopUpViewModel()
        {
            BtnAvaliarCalibracao = Abrir<AvaliarCalibracaoProdutoViewModel>();
            BtnConfigurarTanque = Abrir<ConfigurarTanqueProdutoViewModel>();
            // This opens the dose error band and cut inertia popup, not the popup with the
            // control, pulses and address screens.
            BtnConfiguracaoAvancada = Abrir<ProdutoRootConfiguracaoAvancadaPopUpViewModel>();
        }

        /// <summary>
        /// All three states are fixed at Normal.
        /// </summary>
        public EstadosDoBotao ConfiguracaoEstadoBtnAvaliarCalibracao { get; } = EstadosDoBotao.Normal;

        public EstadosDoBotao ConfiguracaoEstadoBtnConfigurarTanque { get; } = EstadosDoBotao.Normal;

        public EstadosDoBotao ConfiguracaoEstadoBtnConfiguracaoAvancada { get; } = EstadosDoBotao.Normal;

        public SynchronizedCommand BtnAvaliarCalibracao { get; }

        public SynchronizedCommand BtnConfigurarTanque { get; }

        public SynchronizedCommand BtnConfiguracaoAvancada { get; }
    }
}
