using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Informacao
{
    /// <summary>The GPS information page: it shows its data; back closes it.</summary>
    public class InformacaoDoGpsViewModel : PresentationModelBase<Void, Void>
    {
        public InformacaoDoGpsViewModel()
        {
            BtnVoltar = new SynchronizedCommand(() => Finish(Void.Value));
        }

        public SynchronizedCommand BtnVoltar { get; }
    }
}
