namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp
{
    /// <summary>The warning before the maximum RPM test.</summary>
    public class AvisoTesteRpmPopUpViewModel : ModeloApresentacaoAvisoDeTeste
    {
    }
}
