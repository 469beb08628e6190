/*
 * The popup's only command finishes this popup, then runs the work sensor's address screen in the
 * context the popup was running in.
 */
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp
{
    /// <summary>The work sensor node's popup: "Endereço" opens the sensor's address screen.</summary>
    public class SensorDeTrabalhoPopUpViewModel : ModeloApresentacaoPopUp
    {
        public SensorDeTrabalhoPopUpViewModel()
        {
            BtnConfigurarEnderecoSensorTrabalho = Abrir<ConfiguracaoEnderecoSensorDeTrabalhoViewModel>();
        }

        public SynchronizedCommand BtnConfigurarEnderecoSensorTrabalho { get; }
    }
}
