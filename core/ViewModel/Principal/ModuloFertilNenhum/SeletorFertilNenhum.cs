using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilNenhum
{
    // SHELL: compile-only placeholder, to be replaced by the real view model.
    public class SeletorFertilNenhum : ConfiguracaoFertil, ISeletorModeloApresentacaoFertil
    {
        public object ConteudoAtual { get; set; }
    }
}
