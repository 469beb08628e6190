/*
 * Checks product 1's calibration by giving the base comparison the sensors' DoseTeoricaUm and
 * DoseRealUm, so the percent difference shown is for that product rather than for the motor's
 * section.
 */
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Avaliacao
{
    /// <summary>The calibration check of product 1: its real dose against the theoretical one.</summary>
    public class AvaliarCalibracaoProdutoViewModel : ModeloApresentacaoAvaliarCalibracao
    {
        public AvaliarCalibracaoProdutoViewModel(Dispositivo dispositivo) : base(dispositivo)
        {
        }

        protected override float LerDoseTeorica(SensoresFertil sensores) => sensores.DoseTeoricaUm;

        protected override float LerDoseAplicada(SensoresFertil sensores) => sensores.DoseRealUm;
    }
}
