using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Avaliacao
{
    // SHELL: compile-only placeholder, to be replaced by the real view model.
    public class AvaliarCalibracaoSecaoViewModel : PresentationModelBase<Void, Void>
    {
    }
}
