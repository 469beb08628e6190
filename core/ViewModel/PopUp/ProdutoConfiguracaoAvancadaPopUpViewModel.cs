/*
 * Builds the product's advanced configuration popup. Each command, made once by Abrir, finishes
 * this popup and then runs the control, pulses or address screen. These are the same three screens
 * the motor's advanced popup opens, so a change to those screens shows up from both popups.
 */
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Estados;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp
{
    /// <summary>The product's advanced configuration: control, pulses and address screens.</summary>
    public class ProdutoConfiguracaoAvancadaPopUpViewModel : ModeloApresentacaoPopUp
    {
        public ProdutoConfiguracaoAvancadaPopUpViewModel()
        {
            BtnConfiguracaoDeControle = Abrir<ConfiguracaoDeControleViewModel>();
            BtnConfiguracaoDePulsos = Abrir<ConfiguracaoDePulsosViewModel>();
            // This is the address screen of the product's module, the same screen the section cut
            // popups open.
            BtnConfiguracaoDeEndereco = Abrir<ConfiguracaoDeEnderecoViewModel>();
        }

        /// <summary>The product's number: the controller applies product 1.</summary>
        public string Produto { get; } = "1";

        /// <summary>
        /// These states have no setter and stay Normal.
        /// </summary>
        public EstadosDoBotao ConfiguracaoEstadoBtnControle { get; } = EstadosDoBotao.Normal;

        public EstadosDoBotao ConfiguracaoEstadoBtnPulsos { get; } = EstadosDoBotao.Normal;

        public EstadosDoBotao ConfiguracaoEstadoBtnEndereco { get; } = EstadosDoBotao.Normal;

        public SynchronizedCommand BtnConfiguracaoDeControle { get; }

        public SynchronizedCommand BtnConfiguracaoDePulsos { get; }

        public SynchronizedCommand BtnConfiguracaoDeEndereco { get; }
    }
}
