// Stand-in for the spreader's controller (a device, not rebuilt): the tests it runs on the
// hydraulic motor (maximum RPM, calibration collection, weight) and what they measured. A test
// moves on in steps of a tenth of a second, each standing for one second of the motor turning.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Fertil
{
    public partial class ParametrosFertil
    {
        /// <summary>Product delivered per motor revolution, kg: what the calibration test sets.</summary>
        public float? ValorDaCalibracao { get; set; } = 0.25f;
    }

    public partial class ModeloAplicacaoControladorFertil
    {
        const int PassosDoTesteDeRpm = 20;
        const int PassosDaColeta = 20;
        static readonly TimeSpan IntervaloDoPasso = TimeSpan.FromMilliseconds(100);

        /// <summary>RPM the motor reaches with the valve fully open (the stand-in's hydraulic motor).</summary>
        public float RotacaoLivreDoMotor { get; set; } = 286f;

        /// <summary>Product the metering really delivers per motor revolution, kg.</summary>
        public float EntregaPorRotacao { get; set; } = 0.25f;

        /// <summary>Motor revolutions of the last complete calibration collection; null before one.</summary>
        public float? RotacoesDaColeta { get; private set; }

        /// <summary>True while a test turns the motor; the motor runs one test at a time.</summary>
        public bool TestandoMotor { get; private set; }

        /// <summary>Opens the valve fully and records the highest RPM the motor reaches.</summary>
        public async Task<bool> TestarRpmMaximo(Action<double> progresso, CancellationToken parar)
        {
            var maximo = 0f;
            var concluido = await Testar(passo =>
            {
                maximo = Math.Max(maximo, RotacaoLivreDoMotor * (1f - (float)Math.Exp(-passo / 4.0)));
                return 100.0 * passo / PassosDoTesteDeRpm;
            }, progresso, parar);
            if (concluido)
                RpmMaximoMedido = maximo;
            return concluido;
        }

        /// <summary>Turns the motor for the collection of product and counts its revolutions.</summary>
        public async Task<bool> ColetarParaCalibracao(Action<double> progresso, CancellationToken parar)
        {
            var rotacoes = 0f;
            var concluido = await Testar(passo =>
            {
                rotacoes += Girar(float.MaxValue);
                return 100.0 * passo / PassosDaColeta;
            }, progresso, parar);
            if (concluido)
                RotacoesDaColeta = rotacoes;
            return concluido;
        }

        /// <summary>Delivers the weight asked for, turning the revolutions the applied calibration gives for it.</summary>
        public Task<bool> TestarPeso(float pesoDesejado, Action<double> progresso, CancellationToken parar)
        {
            var previstas = pesoDesejado / (Parametros.ValorDaCalibracao ?? EntregaPorRotacao);
            var rotacoes = 0f;
            return Testar(passo =>
            {
                rotacoes += Girar(previstas - rotacoes);
                return previstas - rotacoes < 1e-3f ? 100.0 : 100.0 * rotacoes / previstas;
            }, progresso, parar);
        }

        /// <summary>The delivered dose against the commanded one: 1 when the calibration is right.</summary>
        float FatorDeEntrega() => EntregaPorRotacao / (Parametros.ValorDaCalibracao ?? EntregaPorRotacao);

        /// <summary>One second at half the maximum RPM, at most the revolutions left; the product leaves the tank.</summary>
        float Girar(float restantes)
        {
            var rpm = (RpmMaximoMedido > 0 ? RpmMaximoMedido : RotacaoLivreDoMotor) / 2f;
            var rotacoes = Math.Min(rpm / 60f, restantes);
            Indicadores.QuantidadeProduto1 = Math.Max(0f, Indicadores.QuantidadeProduto1 - rotacoes * EntregaPorRotacao);
            return rotacoes;
        }

        /// <summary>Runs the steps until one reports 100 percent; stopped, it reports 0 and ends false.</summary>
        async Task<bool> Testar(Func<int, double> passo, Action<double> progresso, CancellationToken parar)
        {
            if (TestandoMotor)
                return false;
            TestandoMotor = true;
            try
            {
                for (var numero = 1; ; numero++)
                {
                    try
                    {
                        await Task.Delay(IntervaloDoPasso, parar);
                    }
                    catch (OperationCanceledException)
                    {
                        progresso?.Invoke(0);
                        return false;
                    }
                    var feito = Math.Min(100.0, passo(numero));
                    progresso?.Invoke(feito);
                    if (feito >= 100.0)
                        return true;
                }
            }
            finally
            {
                TestandoMotor = false;
            }
        }
    }
}
