/*
 * Edits the product motor's PID constants and the other control and valve values as nullable
 * numbers. Carregar copies the controller's applied Parametros into the nine fields. Salvar writes
 * all nine into ParametrosEditavel and then runs ComandoAlteraParametro, so edits reach the
 * controller only through that command.
 */
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao
{
    /// <summary>The motor's control loop (PID) and its hydraulic valve.</summary>
    public class ConfiguracaoDeControleViewModel : ModeloApresentacaoDeConfiguracao
    {
        readonly ModeloAplicacaoControladorFertil controlador;

        public ConfiguracaoDeControleViewModel(Dispositivo dispositivo)
        {
            controlador = dispositivo.ControladorFertil;
        }

        /// <summary>
        /// Nullable so that an empty field can be held; Salvar passes a null straight through to
        /// the editable parameter.
        /// </summary>
        public float? NumConstanteProporcional { get; set; }

        public float? NumConstanteIntegrativoInvertido { get; set; }

        public float? NumConstanteDerivativo { get; set; }

        public float? NumMaximoIncremento { get; set; }

        public float? NumParaNaoAtuarNoControle { get; set; }

        public float? NumRpmMinimo { get; set; }

        public float? NumAberturaDaValvulaNaPartida { get; set; }

        public float? NumAberturaMaximaDaValvula { get; set; }

        public float? NumAberturaMinimaDaValvula { get; set; }

        protected override void Carregar()
        {
            // Reads from Parametros, the applied values, rather than from ParametrosEditavel, so a
            // reload discards anything that was typed but not saved.
            var parametros = controlador.Parametros;
            NumConstanteProporcional = parametros.ConstanteProporcional;
            NumConstanteIntegrativoInvertido = parametros.ConstanteIntegrativoInvertido;
            NumConstanteDerivativo = parametros.ConstanteDerivativo;
            NumMaximoIncremento = parametros.MaximoIncremento;
            NumParaNaoAtuarNoControle = parametros.ParaNaoAtuarNoControle;
            NumRpmMinimo = parametros.RpmMinimo;
            NumAberturaDaValvulaNaPartida = parametros.AberturaDaValvulaNaPartida;
            NumAberturaMaximaDaValvula = parametros.AberturaMaximaDaValvula;
            NumAberturaMinimaDaValvula = parametros.AberturaMinimaDaValvula;
        }

        protected override void Salvar()
        {
            // All nine values are written whether or not they changed.
            var parametros = controlador.ParametrosEditavel;
            parametros.ConstanteProporcional = NumConstanteProporcional;
            parametros.ConstanteIntegrativoInvertido = NumConstanteIntegrativoInvertido;
            parametros.ConstanteDerivativo = NumConstanteDerivativo;
            parametros.MaximoIncremento = NumMaximoIncremento;
            parametros.ParaNaoAtuarNoControle = NumParaNaoAtuarNoControle;
            parametros.RpmMinimo = NumRpmMinimo;
            parametros.AberturaDaValvulaNaPartida = NumAberturaDaValvulaNaPartida;
            parametros.AberturaMaximaDaValvula = NumAberturaMaximaDaValvula;
            parametros.AberturaMinimaDaValvula = NumAberturaMinimaDaValvula;
            // Runs only after every field has been written, so the command sees the complete set
            // of edits.
            controlador.ComandoAlteraParametro.Execute(null);
        }
    }
}
