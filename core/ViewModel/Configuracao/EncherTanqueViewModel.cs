/*
 * Sets how much product is in the tank, either typed or raised to the tank's capacity by an
 * animated fill that writes the field in 20 steps. A counter gives each fill a ticket, and any
 * later call to Parar or Completar invalidates it. Loading, confirming and cancelling all stop a
 * running fill first. Every change to the quantity recomputes the progress bar against the
 * capacity.
 */
using System;
using System.Threading.Tasks;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Estados;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao
{
    /// <summary>
    /// "Encher tanque": the quantity now in the tank, typed or filled up to the capacity by
    /// "Completar"; the bar shows it as a share of the capacity. Confirm tells the controller.
    /// </summary>
    public class EncherTanqueViewModel : ModeloApresentacaoDeConfiguracao
    {
        /// <summary>
        /// A full fill takes about 20 × 50 ms = 1 s, and the first write comes only after the first
        /// delay.
        /// </summary>
        const int Passos = 20;
        static readonly TimeSpan Intervalo = TimeSpan.FromMilliseconds(50);

        readonly ModeloAplicacaoControladorFertil controlador;
        /// <summary>
        /// Generation counter: a fill runs only while the value it took is still the current one.
        /// </summary>
        int enchimento;

        public EncherTanqueViewModel(Dispositivo dispositivo)
        {
            controlador = dispositivo.ControladorFertil;
            BtnCompletarTanque = new SynchronizedCommand(Completar);
        }

        public float? NumCapacidadePresenteNoTanque { get; set; }

        /// <summary>The quantity as a percentage of the tank's capacity.</summary>
        public double BarraDeProgressoValorAtual { get; private set; }

        public bool IsTaskEncherTanqueNaoProcessando { get; private set; } = true;

        public EstadosDoBotao TestePressionado => IsTaskEncherTanqueNaoProcessando ? EstadosDoBotao.Normal : EstadosDoBotao.Pressionado;

        /// <summary>"Completar": fills the tank up to its capacity, step by step.</summary>
        public SynchronizedCommand BtnCompletarTanque { get; }

        protected override void Carregar()
        {
            // Stops any fill still running, so it cannot overwrite the quantity loaded next.
            Parar();
            NumCapacidadePresenteNoTanque = controlador.Indicadores.QuantidadeProduto1;
            AtualizarBarra();
        }

        protected override void Salvar()
        {
            // Stops the fill before the value is read, so the value sent is the one on screen; a
            // null quantity is sent as 0.
            Parar();
            controlador.InformarQuantidadeNoTanque(NumCapacidadePresenteNoTanque ?? 0f);
        }

        protected override void Descartar() => Parar();

        void OnNumCapacidadePresenteNoTanqueChanged() => AtualizarBarra();

        void AtualizarBarra()
        {
            var capacidade = controlador.Parametros.CapacidadeDoTanqueP1;
            // A null or non-positive capacity gives 0. Otherwise the bar is capped at 100, so 150
            // of 200 shows 75 and 250 of 200 shows 100.
            BarraDeProgressoValorAtual = capacidade > 0 ? Math.Min(100.0, 100.0 * (NumCapacidadePresenteNoTanque ?? 0f) / capacidade.Value) : 0.0;
        }

        async Task Completar()
        {
            var capacidade = controlador.Parametros.CapacidadeDoTanqueP1;
            if (capacidade is null)
                return;
            var inicio = NumCapacidadePresenteNoTanque ?? 0f;
            // Any earlier fill now holds a stale ticket and quits after its next delay.
            var este = ++enchimento;
            IsTaskEncherTanqueNaoProcessando = false;
            for (var passo = 1; passo <= Passos; passo++)
            {
                await Task.Delay(Intervalo).WithSync();
                if (este != enchimento)
                    return;
                // With a start of 40 and a capacity of 100, step 1 gives 43 and step 10 gives 70.
                // The last step sets the capacity exactly, so float rounding cannot leave it
                // short.
                NumCapacidadePresenteNoTanque = passo == Passos ? capacidade : inicio + (capacidade - inicio) * passo / Passos;
            }
            Parar();
        }

        /// <summary>Stops a fill that is running.</summary>
        void Parar()
        {
            enchimento++;
            IsTaskEncherTanqueNaoProcessando = true;
        }
    }
}
