using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel
{
    // SHELL: compile-only placeholder, to be replaced by the real view model.
    public class RootViewModel : PresentationModelBase<(Solribex.Aplicacao.Login.Aplicacao.Login.SessaoUsuario sessaoUsuario, bool operacao), Void>
    {
    }
}
