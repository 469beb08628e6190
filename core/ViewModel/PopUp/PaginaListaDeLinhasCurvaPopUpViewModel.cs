using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp
{
    // SHELL: compile-only placeholder, to be replaced by the real view model.
    public class PaginaListaDeLinhasCurvaPopUpViewModel : PresentationModelBase<Void, Void>
    {
        public void ApagarLinhaCurvaSelecionadaGerenciarAb(string valor)
        {
        }

        public void FecharPopUpGerenciarAB(string valor)
        {
        }

        public void LinhaSelecionadaCurvaPopUp(string valor)
        {
        }
    }
}
