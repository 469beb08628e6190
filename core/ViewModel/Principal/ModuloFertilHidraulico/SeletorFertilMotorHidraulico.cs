using Solribex.Maquina.Controladores.ModeloAplicacao;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilHidraulico
{
    /// <summary>The module of a spreader with a hydraulic motor and no guidance vehicle: its four contents and the left bar.</summary>
    public class SeletorFertilMotorHidraulico : ConfiguracaoFertil, ISeletorModeloApresentacaoFertil
    {
        public SeletorFertilMotorHidraulico(Dispositivo dispositivo,
            ConteudoCentralConfiguracaoFertilMotorHidraulicoViewModel configuracao,
            ConteudoCentralOperacaoFertilMotorHidraulicoViewModel operacao,
            ConteudoCentralNavegacaoFertilMotorHidraulicoViewModel navegacao,
            ConteudoCentralRelatorioFertilMotorHidraulicoViewModel relatorio)
            : base(dispositivo, configuracao, operacao, navegacao, relatorio)
        {
        }
    }
}
