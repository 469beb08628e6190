using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Estados;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp;
using Solribex.Maquina.Controladores.ModeloAplicacao;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Teste
{
    /// <summary>
    /// The weight test: the machine delivers the weight typed, by the calibration it applies, for
    /// the user to weigh. It needs the weight.
    /// </summary>
    public class TesteDePesoSecaoViewModel : ModeloApresentacaoDeTeste<AvisoTesteDePesoPopUpViewModel>
    {
        public TesteDePesoSecaoViewModel(Dispositivo dispositivo) : base(dispositivo)
        {
        }

        /// <summary>Desired weight, kg.</summary>
        public float? NumSecaoPesoDesejado { get; set; }

        /// <summary>Normal when idle; Pressionado (red) while the test runs.</summary>
        public EstadosDoBotao TestePressionado { get; private set; }

        protected override bool ValorInformado => NumSecaoPesoDesejado > 0;

        protected override void MostrarEstado(bool emExecucao) =>
            TestePressionado = emExecucao ? EstadosDoBotao.Pressionado : EstadosDoBotao.Normal;

        protected override Task<bool> Executar(Action<double> progresso, CancellationToken cancelar) =>
            Controlador.TestarPeso(NumSecaoPesoDesejado.Value, progresso, cancelar);
    }
}
