using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilHidraulico
{
    // SHELL: compile-only placeholder, to be replaced by the real view model.
    public class SeletorFertilMotorHidraulico : ConfiguracaoFertil, ISeletorModeloApresentacaoFertil
    {
    }
}
