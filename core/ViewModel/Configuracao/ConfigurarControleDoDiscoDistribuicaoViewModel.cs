/*
 * Edits the delay before the distribution disc switches off, and links to the disc's address
 * screen. Carregar reads the delay from the applied Parametros; Salvar writes it to
 * ParametrosEditavel and runs ComandoAlteraParametro. The address button opens
 * EnderecoDaEletronicaDiscoViewModel through BotaoDeTela, which marks the button as Pressionado
 * until that screen closes.
 */
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Estados;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Informacao;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao
{
    /// <summary>The distribution disc: how long it keeps turning after the application stops, and its address.</summary>
    public class ConfigurarControleDoDiscoDistribuicaoViewModel : ModeloApresentacaoDeConfiguracao
    {
        readonly Dispositivo dispositivo;

        public ConfigurarControleDoDiscoDistribuicaoViewModel(Dispositivo dispositivo)
        {
            this.dispositivo = dispositivo;
            BtnConfigurarEnderecoEletronicaDisco = BotaoDeTela.Abrir<EnderecoDaEletronicaDiscoViewModel>(() => Contexto, e => EnderecoEletronicaPressionado = e);
        }

        /// <summary>Delay to switch the disc off, s.</summary>
        public float? NumConfigurarControleDisco { get; set; }

        /// <summary>
        /// Defaults to Normal, the enum's first value, and returns to Normal when the address
        /// screen closes.
        /// </summary>
        public EstadosDoBotao EnderecoEletronicaPressionado { get; set; }

        public SynchronizedCommand BtnConfigurarEnderecoEletronicaDisco { get; }

        protected override void Carregar() =>
            NumConfigurarControleDisco = dispositivo.ControladorFertil.Parametros.TempoDeAtrasoParaDesligarDisco;

        protected override void Salvar()
        {
            var controlador = dispositivo.ControladorFertil;
            controlador.ParametrosEditavel.TempoDeAtrasoParaDesligarDisco = NumConfigurarControleDisco;
            controlador.ComandoAlteraParametro.Execute(null);
        }
    }
}
