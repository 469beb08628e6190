using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Teste
{
    /// <summary>
    /// A test screen. Its button asks through the test's warning popup (TAviso) and, when the user
    /// confirms and the value the test needs is given, runs the test on the machine, the bar
    /// following its progress; pressed while the test runs, it stops it. Back, the header's or the hardware one, stops it and closes.
    /// </summary>
    public abstract class ModeloApresentacaoDeTeste<TAviso> : PresentationModelBase<Void, Void>
    {
        CancellationTokenSource parar;

        protected ModeloApresentacaoDeTeste(Dispositivo dispositivo)
        {
            Controlador = dispositivo.ControladorFertil;
            BtnVoltar = new SynchronizedCommand(() =>
            {
                Parar();
                Finish(Void.Value);
            });
            BtnImagemInformacao = new SynchronizedCommand(IniciarOuParar);
        }

        public SynchronizedCommand BtnVoltar { get; }

        /// <summary>The test's start and stop button.</summary>
        public SynchronizedCommand BtnImagemInformacao { get; }

        /// <summary>False while the test runs.</summary>
        public bool IsTaskEncherTanqueNaoProcessando { get; private set; } = true;

        /// <summary>The test's progress, percent.</summary>
        public double BarraDeProgressoValorAtual { get; private set; }

        protected ModeloAplicacaoControladorFertilMotorHidraulico Controlador { get; }

        /// <summary>False when the value the test needs has not been typed.</summary>
        protected virtual bool ValorInformado => true;

        protected override void AoIniciar(Void input)
        {
            BarraDeProgressoValorAtual = 0;
            MostrarEstado(false);
        }

        /// <summary>Shows the button as running or idle.</summary>
        protected abstract void MostrarEstado(bool emExecucao);

        /// <summary>Runs the test on the machine; true when it ran to the end.</summary>
        protected abstract Task<bool> Executar(Action<double> progresso, CancellationToken cancelar);

        /// <summary>What a complete run leaves on the screen.</summary>
        protected virtual void AoConcluir()
        {
        }

        protected void Parar() => parar?.Cancel();

        protected override void AoFecharDeFora() => Parar();

        /// <summary>
        /// Asks through the warning and starts the test if confirmed. Without its value the
        /// warning still shows, for the user to go back and type it, and nothing runs.
        /// </summary>
        protected async Task PerguntarEIniciar()
        {
            var confirmado = await Contexto.RunAsync<TAviso, Void, bool?>(Void.Value).WithSync();
            if (confirmado == true && ValorInformado)
                _ = Rodar();
        }

        Task IniciarOuParar()
        {
            if (parar == null)
                return PerguntarEIniciar();
            Parar();
            return Task.CompletedTask;
        }

        async Task Rodar()
        {
            parar = new CancellationTokenSource();
            BarraDeProgressoValorAtual = 0;
            IsTaskEncherTanqueNaoProcessando = false;
            MostrarEstado(true);
            bool concluido;
            try
            {
                concluido = await Executar(progresso => BarraDeProgressoValorAtual = progresso, parar.Token).WithSync();
            }
            finally
            {
                parar = null;
                IsTaskEncherTanqueNaoProcessando = true;
                MostrarEstado(false);
            }
            if (concluido)
                AoConcluir();
        }
    }
}
