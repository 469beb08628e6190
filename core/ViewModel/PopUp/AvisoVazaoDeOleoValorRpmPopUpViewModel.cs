namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp
{
    /// <summary>Info popup on where the max RPM comes from; back or a tap outside closes it.</summary>
    public class AvisoVazaoDeOleoValorRpmPopUpViewModel : ModeloApresentacaoPopUp
    {
    }
}
