using Solribex.Maquina.Controladores.ModeloAplicacao;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilNenhum
{
    /// <summary>The module of a spreader with no drive: its four contents and the left bar.</summary>
    public class SeletorFertilNenhum : ConfiguracaoFertil, ISeletorModeloApresentacaoFertil
    {
        public SeletorFertilNenhum(Dispositivo dispositivo,
            ConteudoCentralConfiguracaoFertilNenhumViewModel configuracao,
            ConteudoCentralOperacaoFertilNenhumViewModel operacao,
            ConteudoCentralNavegacaoFertilNenhumViewModel navegacao,
            ConteudoCentralRelatorioFertilNenhumViewModel relatorio)
            : base(dispositivo, configuracao, operacao, navegacao, relatorio)
        {
        }
    }
}
