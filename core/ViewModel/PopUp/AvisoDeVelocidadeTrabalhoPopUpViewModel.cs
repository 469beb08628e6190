namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp
{
    /// <summary>Info popup on what the theoretical working speed is for; back or a tap outside closes it.</summary>
    public class AvisoDeVelocidadeTrabalhoPopUpViewModel : ModeloApresentacaoPopUp
    {
    }
}
