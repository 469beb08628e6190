using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp
{
    // SHELL: compile-only placeholder, to be replaced by the real view model.
    public class PaginaListaDeLinhasRetaPopUpViewModel : PresentationModelBase<Void, Void>
    {
        public void ApagarLinhaRetaSelecionadaGerenciarAb(string valor)
        {
        }

        public void FecharPopUpGerenciarAB(string valor)
        {
        }

        public void LinhaSelecionadaPopUp(string valor)
        {
        }
    }
}
