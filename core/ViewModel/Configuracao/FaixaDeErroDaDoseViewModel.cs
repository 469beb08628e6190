/*
 * Edits the two dose-error bands, one for hiding the error on screen and one for keeping it out of
 * the telemetry. Both are read from the controller's parameters on opening and, on Confirm,
 * written to its editable parameters, after which the parameter-change command is executed once.
 */
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao
{
    /// <summary>The dose error band: below it the error is not shown, or not logged to the telemetry.</summary>
    public class FaixaDeErroDaDoseViewModel : ModeloApresentacaoDeConfiguracao
    {
        readonly ModeloAplicacaoControladorFertil controlador;

        public FaixaDeErroDaDoseViewModel(Dispositivo dispositivo)
        {
            controlador = dispositivo.ControladorFertil;
        }

        public float? NumParaNaoMostrarNaTela { get; set; }

        public float? NumParaNaoRegistrarNaTelemetria { get; set; }

        protected override void Carregar()
        {
            // The two bands are loaded separately, and either may be null.
            NumParaNaoMostrarNaTela = controlador.Parametros.FaixaDeErroParaNaoMostrarNaTela;
            NumParaNaoRegistrarNaTelemetria = controlador.Parametros.FaixaDeErroParaNaoRegistrarNaTelemetria;
        }

        protected override void Salvar()
        {
            // Both bands are written before the single command execution.
            controlador.ParametrosEditavel.FaixaDeErroParaNaoMostrarNaTela = NumParaNaoMostrarNaTela;
            controlador.ParametrosEditavel.FaixaDeErroParaNaoRegistrarNaTelemetria = NumParaNaoRegistrarNaTelemetria;
            controlador.ComandoAlteraParametro.Execute(null);
        }
    }
}
