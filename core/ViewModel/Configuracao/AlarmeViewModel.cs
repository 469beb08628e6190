using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao
{
    // SHELL: compile-only placeholder, to be replaced by the real view model.
    public class AlarmeViewModel : PresentationModelBase<Void, Void>
    {
        public System.Windows.Input.ICommand BtnVoltar { get; set; }
    }
}
