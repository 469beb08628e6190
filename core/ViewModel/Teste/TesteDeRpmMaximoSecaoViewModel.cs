using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Estados;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Teste
{
    /// <summary>
    /// The maximum RPM test: the machine opens the valve fully and keeps the highest RPM the motor
    /// reaches, which the screen shows and the oil flow estimate reads.
    /// </summary>
    public class TesteDeRpmMaximoSecaoViewModel : ModeloApresentacaoDeTeste<AvisoTesteRpmPopUpViewModel>
    {
        public TesteDeRpmMaximoSecaoViewModel(Dispositivo dispositivo) : base(dispositivo)
        {
            BtnConfigurarEstimarVazaoOleo = BotaoDeTela.Abrir<EstimarVazaoOleoViewModel>(() => Contexto, e => EstimaVazaoOleoPressionado = e);
        }

        /// <summary>Normal when idle; Desabilitado (red, "Parar") while the test runs.</summary>
        public EstadosDoBotao TestePressionado { get; private set; }

        public EstadosDoBotao EstimaVazaoOleoPressionado { get; private set; }

        public SynchronizedCommand BtnConfigurarEstimarVazaoOleo { get; }

        /// <summary>The maximum RPM the machine measured last; empty before a test.</summary>
        public float? ValorRpmMaximo { get; private set; }

        protected override void AoIniciar(Void input)
        {
            base.AoIniciar(input);
            LerRpmMaximo();
        }

        protected override void MostrarEstado(bool emExecucao) =>
            TestePressionado = emExecucao ? EstadosDoBotao.Desabilitado : EstadosDoBotao.Normal;

        protected override Task<bool> Executar(Action<double> progresso, CancellationToken cancelar) =>
            Controlador.TestarRpmMaximo(progresso, cancelar);

        protected override void AoConcluir() => LerRpmMaximo();

        void LerRpmMaximo() => ValorRpmMaximo = Controlador.RpmMaximoMedido > 0 ? Controlador.RpmMaximoMedido : (float?)null;
    }
}
