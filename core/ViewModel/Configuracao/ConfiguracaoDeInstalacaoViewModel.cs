/*
 * Edits three installation switches: variable-rate control, whether a work sensor is fitted and
 * whether disc control is fitted. Carregar copies them from the applied Parametros, and Salvar
 * writes them into ParametrosEditavel before running ComandoAlteraParametro. Each check box's
 * change handler moves its Configurar button between Normal and Desabilitado. The three buttons
 * open their sub-screens through BotaoDeTela, which shows them as Pressionado until the sub-screen
 * closes.
 */
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Estados;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao
{
    /// <summary>
    /// The installation: variable-rate control, and whether a work sensor and the disc control are
    /// fitted; each fitted part can then be configured on its own screen.
    /// </summary>
    public class ConfiguracaoDeInstalacaoViewModel : ModeloApresentacaoDeConfiguracao
    {
        readonly Dispositivo dispositivo;

        public ConfiguracaoDeInstalacaoViewModel(Dispositivo dispositivo)
        {
            this.dispositivo = dispositivo;
            // These setter lambdas let BotaoDeTela drive the button-state properties. Its finally
            // block sets the state back to Normal even if the sub-screen fails.
            BtnConfigurarProduto = BotaoDeTela.Abrir<ConfigurarProdutoViewModel>(() => Contexto, e => ConfgProdPressionado = e);
            BtnConfigurarSensorDeTrabalho = BotaoDeTela.Abrir<ConfigurarSensorDeTrabalhoViewModel>(() => Contexto, e => ConfiguracaoSensorTrabalhoPressionado = e);
            BtnConfigurarDisco = BotaoDeTela.Abrir<ConfigurarControleDoDiscoDistribuicaoViewModel>(() => Contexto, e => ConfiguracaoControleDiscoPressionado = e);
        }

        public bool ControleTaxaVariada { get; set; }

        public EstadosDoBotao ConfgProdPressionado { get; set; }

        public SynchronizedCommand BtnConfigurarProduto { get; }

        /// <summary>A work sensor is fitted; its "Configurar" button is enabled only then.</summary>
        public bool ConfiguracaoSensorTrabalhoCheckBox { get; set; }

        /// <summary>
        /// Starts as Desabilitado to match the check box's initial false. The change handler below
        /// and BotaoDeTela are what change it afterwards.
        /// </summary>
        public EstadosDoBotao ConfiguracaoSensorTrabalhoPressionado { get; set; } = EstadosDoBotao.Desabilitado;

        public SynchronizedCommand BtnConfigurarSensorDeTrabalho { get; }

        /// <summary>The disc is controlled; its "Configurar" button is enabled only then.</summary>
        public bool ConfiguracaoControleDiscoCheckBox { get; set; }

        public EstadosDoBotao ConfiguracaoControleDiscoPressionado { get; set; } = EstadosDoBotao.Desabilitado;

        public SynchronizedCommand BtnConfigurarDisco { get; }

        protected override void Carregar()
        {
            var parametros = dispositivo.ControladorFertil.Parametros;
            ControleTaxaVariada = parametros.ControleTaxaVariada;
            // When a loaded value differs from the current one, the weaver runs the matching
            // change handler, so loading also sets the button states. For example, loading true
            // sets Normal and loading false sets Desabilitado.
            ConfiguracaoSensorTrabalhoCheckBox = parametros.SensorDeTrabalhoHabilitado;
            ConfiguracaoControleDiscoCheckBox = parametros.ControleDoDiscoHabilitado;
        }

        protected override void Salvar()
        {
            var controlador = dispositivo.ControladorFertil;
            controlador.ParametrosEditavel.ControleTaxaVariada = ControleTaxaVariada;
            controlador.ParametrosEditavel.SensorDeTrabalhoHabilitado = ConfiguracaoSensorTrabalhoCheckBox;
            controlador.ParametrosEditavel.ControleDoDiscoHabilitado = ConfiguracaoControleDiscoCheckBox;
            // Runs after all three editable values have been set.
            controlador.ComandoAlteraParametro.Execute(null);
        }

        // Called by the weaver when the check boxes change.
        void OnConfiguracaoSensorTrabalhoCheckBoxChanged() =>
            ConfiguracaoSensorTrabalhoPressionado = ConfiguracaoSensorTrabalhoCheckBox ? EstadosDoBotao.Normal : EstadosDoBotao.Desabilitado;

        /// <summary>
        /// The same rule for the disc: controlled gives Normal, not controlled gives Desabilitado.
        /// </summary>
        void OnConfiguracaoControleDiscoCheckBoxChanged() =>
            ConfiguracaoControleDiscoPressionado = ConfiguracaoControleDiscoCheckBox ? EstadosDoBotao.Normal : EstadosDoBotao.Desabilitado;
    }
}
