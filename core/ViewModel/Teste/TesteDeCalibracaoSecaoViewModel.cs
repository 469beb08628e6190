using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Estados;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Teste
{
    /// <summary>
    /// The calibration test: "Calibrar" turns the motor for the collection of product; the user
    /// weighs what was collected and types it; Confirm stores the calibration, the weight per
    /// revolution the machine turned, and closes. Without the weight or a collection completed on
    /// this visit, Confirm stores nothing and shows the warning, whose "Calibrar" starts the collection.
    /// Cancel stores nothing.
    /// </summary>
    public class TesteDeCalibracaoSecaoViewModel : ModeloApresentacaoDeTeste<AvisoTesteCalibracaoPopUpViewModel>
    {
        /// <summary>Revolutions of the collection completed on this visit; null while none is.</summary>
        float? rotacoesDaColeta;

        public TesteDeCalibracaoSecaoViewModel(Dispositivo dispositivo) : base(dispositivo)
        {
            BtnConfirmar = new SynchronizedCommand(Confirmar);
        }

        public SynchronizedCommand BtnConfirmar { get; }

        /// <summary>Weight of the product collected, kg.</summary>
        public float? NumPesoTotalColetado { get; set; }

        /// <summary>Normal when idle; Desabilitado (red, "Parar") while the collection runs.</summary>
        public EstadosDoBotao CalibrarPressionado { get; private set; }

        protected override void AoIniciar(Void input)
        {
            base.AoIniciar(input);
            NumPesoTotalColetado = null;
            rotacoesDaColeta = null;
        }

        protected override void MostrarEstado(bool emExecucao) =>
            CalibrarPressionado = emExecucao ? EstadosDoBotao.Desabilitado : EstadosDoBotao.Normal;

        protected override Task<bool> Executar(Action<double> progresso, CancellationToken cancelar)
        {
            rotacoesDaColeta = null;
            return Controlador.ColetarParaCalibracao(progresso, cancelar);
        }

        protected override void AoConcluir() => rotacoesDaColeta = Controlador.RotacoesDaColeta;

        async Task Confirmar()
        {
            Parar();
            var rotacoes = rotacoesDaColeta;
            if (!(NumPesoTotalColetado > 0) || !(rotacoes > 0))
            {
                await PerguntarEIniciar().WithSync();
                return;
            }
            Controlador.ParametrosEditavel.ValorDaCalibracao = NumPesoTotalColetado / rotacoes;
            Controlador.ComandoAlteraParametro.Execute(null);
            await Finish(Void.Value).WithSync();
        }
    }
}
