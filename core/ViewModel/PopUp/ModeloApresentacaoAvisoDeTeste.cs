using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp
{
    /// <summary>
    /// The warning a test asks through before it starts: its test button answers true, "Voltar"
    /// false; closed in another way it answers nothing (null).
    /// </summary>
    public abstract class ModeloApresentacaoAvisoDeTeste : PresentationModelBase<Void, bool?>
    {
        protected ModeloApresentacaoAvisoDeTeste()
        {
            BtnVoltar = new SynchronizedCommand(() => Finish(false));
            AvisoVolumeColetadoNaoInformadoPopUp = new SynchronizedCommand(() => Finish(true));
        }

        public SynchronizedCommand BtnVoltar { get; }

        /// <summary>"Testar" / "Calibrar": go on with the test.</summary>
        public SynchronizedCommand AvisoVolumeColetadoNaoInformadoPopUp { get; }
    }
}
