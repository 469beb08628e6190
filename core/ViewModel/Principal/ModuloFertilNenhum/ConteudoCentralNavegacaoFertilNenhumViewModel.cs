
namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilNenhum
{
    /// <summary>The Navegação of the module with no drive: its view is a placeholder that only shows.</summary>
    public class ConteudoCentralNavegacaoFertilNenhumViewModel : ConteudoCentralFertil
    {
    }
}
