namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp
{
    /// <summary>Info popup on how the oil flow is estimated; back or a tap outside closes it.</summary>
    public class AvisoVazaoDeOleoVazaoPopUpViewModel : ModeloApresentacaoPopUp
    {
    }
}
