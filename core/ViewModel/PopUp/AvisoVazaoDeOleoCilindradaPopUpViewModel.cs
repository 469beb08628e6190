namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp
{
    /// <summary>Info popup on the hydraulic motor's displacement; back or a tap outside closes it.</summary>
    public class AvisoVazaoDeOleoCilindradaPopUpViewModel : ModeloApresentacaoPopUp
    {
    }
}
