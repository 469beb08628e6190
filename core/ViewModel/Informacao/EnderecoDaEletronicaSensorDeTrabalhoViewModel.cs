using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Informacao
{
    // SHELL: compile-only placeholder, to be replaced by the real view model.
    public class EnderecoDaEletronicaSensorDeTrabalhoViewModel : PresentationModelBase<Void, Void>
    {
    }
}
