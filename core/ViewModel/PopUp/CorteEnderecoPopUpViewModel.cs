using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp
{
    // SHELL: compile-only placeholder, to be replaced by the real view model.
    public class CorteEnderecoPopUpViewModel : PresentationModelBase<Void, Void>
    {
        public System.Windows.Input.ICommand BtnVoltar { get; set; }
    }
}
