using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Avaliacao
{
    /// <summary>The calibration check of the motor's section: its real dose against the theoretical one.</summary>
    public class AvaliarCalibracaoSecaoViewModel : ModeloApresentacaoAvaliarCalibracao
    {
        public AvaliarCalibracaoSecaoViewModel(Dispositivo dispositivo) : base(dispositivo)
        {
        }

        protected override float LerDoseTeorica(SensoresFertil sensores) => sensores.DoseTeorica;

        protected override float LerDoseAplicada(SensoresFertil sensores) => sensores.DoseReal;
    }
}
