namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp
{
    /// <summary>The warning before the weight test.</summary>
    public class AvisoTesteDePesoPopUpViewModel : ModeloApresentacaoAvisoDeTeste
    {
    }
}
