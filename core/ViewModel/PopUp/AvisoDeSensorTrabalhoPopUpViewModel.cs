namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp
{
    /// <summary>Info popup on what the work sensor is; back or a tap outside closes it.</summary>
    public class AvisoDeSensorTrabalhoPopUpViewModel : ModeloApresentacaoPopUp
    {
    }
}
