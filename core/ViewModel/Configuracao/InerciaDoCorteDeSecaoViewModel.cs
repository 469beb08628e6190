/*
 * Edits the section actuators' opening and closing times. They are read from the controller's
 * parameters when the screen opens and, on Confirm, written to the editable parameters, after
 * which the parameter-change command is run.
 */
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao
{
    /// <summary>The time the section actuators take to open and to close.</summary>
    public class InerciaDoCorteDeSecaoViewModel : ModeloApresentacaoDeConfiguracao
    {
        readonly ModeloAplicacaoControladorFertil controlador;

        public InerciaDoCorteDeSecaoViewModel(Dispositivo dispositivo)
        {
            controlador = dispositivo.ControladorFertil;
        }

        public float? NumTempoAberturaDaSecao { get; set; }

        public float? NumTempoFechamentoDaSecao { get; set; }

        protected override void Carregar()
        {
            // Each time is loaded on its own; a null value stays null.
            NumTempoAberturaDaSecao = controlador.Parametros.TempoAberturaDaSecao;
            NumTempoFechamentoDaSecao = controlador.Parametros.TempoFechamentoDaSecao;
        }

        protected override void Salvar()
        {
            // Both times go into the editable copy before the command is executed.
            controlador.ParametrosEditavel.TempoAberturaDaSecao = NumTempoAberturaDaSecao;
            controlador.ParametrosEditavel.TempoFechamentoDaSecao = NumTempoFechamentoDaSecao;
            controlador.ComandoAlteraParametro.Execute(null);
        }
    }
}
