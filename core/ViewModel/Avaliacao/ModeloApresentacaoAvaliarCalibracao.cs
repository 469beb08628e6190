using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Avaliacao
{
    /// <summary>
    /// A calibration check: the dose the machine applies against the theoretical one, and how far
    /// apart they are, following the machine's readings; back closes it.
    /// </summary>
    public abstract class ModeloApresentacaoAvaliarCalibracao : PresentationModelBase<Void, Void>
    {
        readonly SensoresFertil sensores;

        protected ModeloApresentacaoAvaliarCalibracao(Dispositivo dispositivo)
        {
            sensores = dispositivo.ControladorFertil.Sensores;
            BtnVoltar = new SynchronizedCommand(() => Finish(Void.Value));
            sensores.PropertyChanged += (s, e) => Comparar();
            Comparar();
        }

        public SynchronizedCommand BtnVoltar { get; }

        /// <summary>kg/ha.</summary>
        public float DoseTeorica { get; private set; }

        /// <summary>kg/ha.</summary>
        public float DoseAplicada { get; private set; }

        /// <summary>The applied dose's difference from the theoretical one, percent; null with no theoretical dose.</summary>
        public float? Diferenca { get; private set; }

        protected abstract float LerDoseTeorica(SensoresFertil sensores);

        protected abstract float LerDoseAplicada(SensoresFertil sensores);

        protected override void AoIniciar(Void input) => Comparar();

        void Comparar()
        {
            DoseTeorica = LerDoseTeorica(sensores);
            DoseAplicada = LerDoseAplicada(sensores);
            Diferenca = DoseTeorica > 0 ? (DoseAplicada - DoseTeorica) / DoseTeorica * 100f : (float?)null;
        }
    }
}
