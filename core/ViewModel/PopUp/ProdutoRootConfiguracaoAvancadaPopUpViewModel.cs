using Solribex.Aplicacao.Fertil.BasicFertil.Core.Estados;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp
{
    /// <summary>The product's advanced configuration on the main menu: the dose error band and the section cut's inertia.</summary>
    public class ProdutoRootConfiguracaoAvancadaPopUpViewModel : ModeloApresentacaoPopUp
    {
        public ProdutoRootConfiguracaoAvancadaPopUpViewModel()
        {
            BtnFaixaDeErro = Abrir<FaixaDeErroDaDoseViewModel>();
            BtnInerciaDoCorteDeSecao = Abrir<InerciaDoCorteDeSecaoViewModel>();
        }

        /// <summary>The product's number: the controller applies product 1.</summary>
        public string Produto { get; } = "1";

        public EstadosDoBotao ConfiguracaoEstadoBtnFaixaDeErro { get; } = EstadosDoBotao.Normal;

        public EstadosDoBotao ConfiguracaoEstadoBtnInerciaDoCorteDeSecao { get; } = EstadosDoBotao.Normal;

        public SynchronizedCommand BtnFaixaDeErro { get; }

        public SynchronizedCommand BtnInerciaDoCorteDeSecao { get; }
    }
}
