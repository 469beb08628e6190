/*
 * Shows the work sensor's electronics address. The base class keeps only sensor components, and
 * this page adds the sensor node's state and a button that opens the sensor's address popup.
 */
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Estados;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Informacao
{
    /// <summary>The work sensor's electronics address: its table and its node, which opens the sensor's address popup.</summary>
    public class EnderecoDaEletronicaSensorDeTrabalhoViewModel : ModeloApresentacaoEnderecoDaEletronica
    {
        /// <summary>
        /// Carregar also runs from the base constructor and on each parameter or section change, so
        /// the node state follows them.
        /// </summary>
        public EnderecoDaEletronicaSensorDeTrabalhoViewModel(Dispositivo dispositivo) : base(dispositivo, TipoComponenteEletronico.Sensor)
        {
            BtnSensorEnderecoTrabalho = BotaoDeTela.Abrir<SensorDeTrabalhoPopUpViewModel>(() => Contexto);
        }

        public EstadosDoBotao EstadoBtnSensorEnderecoTrabalho { get; private set; }

        public SynchronizedCommand BtnSensorEnderecoTrabalho { get; }

        protected override void Carregar()
        {
            // Refreshes the component list before the state is computed from it.
            base.Carregar();
            // Shows Erro if any sensor is not answering. It shows Normal when all answer, and also
            // when there is none.
            EstadoBtnSensorEnderecoTrabalho = Estado(Componentes(TipoComponenteEletronico.Sensor));
        }
    }
}
