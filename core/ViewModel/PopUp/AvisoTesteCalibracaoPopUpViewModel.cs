namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp
{
    /// <summary>The warning before the calibration test.</summary>
    public class AvisoTesteCalibracaoPopUpViewModel : ModeloApresentacaoAvisoDeTeste
    {
    }
}
