using Solribex.Aplicacao.Fertil.BasicFertil.Core.Estados;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Informacao;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao
{
    /// <summary>
    /// The work sensor: its electronics address, what it is (info popup) and its test, switched on
    /// and off by the power button.
    /// </summary>
    public class ConfigurarSensorDeTrabalhoViewModel : ModeloApresentacaoDeConfiguracao
    {
        public ConfigurarSensorDeTrabalhoViewModel(Dispositivo dispositivo)
        {
            BtnConfigurarEnderecoEletronicaSensorTrabalho = BotaoDeTela.Abrir<EnderecoDaEletronicaSensorDeTrabalhoViewModel>(() => Contexto, e => EnderecoEletronicaPressionado = e);
            BtnImagemInformacao = BotaoDeTela.Abrir<AvisoDeSensorTrabalhoPopUpViewModel>(() => Contexto, e => InformacaoPressionado = e);
            BtnSensorPower = new SynchronizedCommand(dispositivo.ControladorFertil.AlternarTesteDoSensorDeTrabalho);
        }

        public EstadosDoBotao EnderecoEletronicaPressionado { get; set; }

        public SynchronizedCommand BtnConfigurarEnderecoEletronicaSensorTrabalho { get; }

        public EstadosDoBotao InformacaoPressionado { get; set; }

        public SynchronizedCommand BtnImagemInformacao { get; }

        public SynchronizedCommand BtnSensorPower { get; }

        /// <summary>The screen shows no value of its own: the address is kept by its screen.</summary>
        protected override void Carregar()
        {
        }

        protected override void Salvar()
        {
        }
    }
}
