using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao
{
    /// <summary>
    /// A settings screen: it reads the machine's values when it opens; Confirm writes them back
    /// and closes; Cancel and back close and write nothing.
    /// </summary>
    public abstract class ModeloApresentacaoDeConfiguracao : PresentationModelBase<Void, Void>
    {
        protected ModeloApresentacaoDeConfiguracao()
        {
            BtnVoltar = new SynchronizedCommand(Cancelar);
            BtnConfirmar = new SynchronizedCommand(Confirmar);
        }

        public SynchronizedCommand BtnVoltar { get; }

        public SynchronizedCommand BtnConfirmar { get; }

        /// <summary>Loads the machine's values and has every field show them, even one whose value is unchanged.</summary>
        protected override void AoIniciar(Void input)
        {
            Carregar();
            OnPropertyChanged(string.Empty);
        }

        /// <summary>Reads the machine's current values into the screen's fields.</summary>
        protected abstract void Carregar();

        /// <summary>Writes the screen's fields to the machine.</summary>
        protected abstract void Salvar();

        /// <summary>Undoes what the screen changed on the machine's editable copy, if anything.</summary>
        protected virtual void Descartar()
        {
        }

        void Cancelar()
        {
            Descartar();
            Finish(Void.Value);
        }

        void Confirmar()
        {
            Salvar();
            Finish(Void.Value);
        }
    }
}
