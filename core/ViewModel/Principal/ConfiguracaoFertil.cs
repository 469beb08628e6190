using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal
{
    // SHELL: compile-only placeholder, to be replaced by the real view model.
    public abstract class ConfiguracaoFertil : PresentationModelBase<SessaoDoDispositivo, Void>
    {
    }

    // SHELL: compile-only placeholder.
    public interface ISeletorModeloApresentacaoFertil
    {
    }
}
