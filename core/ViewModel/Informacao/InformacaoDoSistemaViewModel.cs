using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Informacao
{
    /// <summary>The system information page: it shows its data; back closes it.</summary>
    public class InformacaoDoSistemaViewModel : PresentationModelBase<Void, Void>
    {
        public InformacaoDoSistemaViewModel()
        {
            BtnVoltar = new SynchronizedCommand(() => Finish(Void.Value));
        }

        public SynchronizedCommand BtnVoltar { get; }
    }
}
