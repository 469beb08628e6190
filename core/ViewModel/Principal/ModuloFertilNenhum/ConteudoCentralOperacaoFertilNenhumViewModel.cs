
namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilNenhum
{
    /// <summary>The Operação of the module with no drive: its view is a placeholder that only shows.</summary>
    public class ConteudoCentralOperacaoFertilNenhumViewModel : ConteudoCentralFertil
    {
    }
}
