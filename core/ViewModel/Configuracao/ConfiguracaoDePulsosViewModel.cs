/*
 * Edits one value, the pulses per turn of the motor sensor. Carregar reads it from the applied
 * Parametros, and Salvar puts it into ParametrosEditavel and then runs ComandoAlteraParametro.
 */
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao
{
    /// <summary>The pulses per turn of the motor's speed sensor.</summary>
    public class ConfiguracaoDePulsosViewModel : ModeloApresentacaoDeConfiguracao
    {
        readonly ModeloAplicacaoControladorFertil controlador;

        public ConfiguracaoDePulsosViewModel(Dispositivo dispositivo)
        {
            controlador = dispositivo.ControladorFertil;
        }

        /// <summary>
        /// Nullable, so an empty field is saved as null.
        /// </summary>
        public float? NumQuantidadePulsosDoSensorMotor { get; set; }

        protected override void Carregar() =>
            NumQuantidadePulsosDoSensorMotor = controlador.Parametros.QuantidadePulsosDoSensorMotor;

        protected override void Salvar()
        {
            controlador.ParametrosEditavel.QuantidadePulsosDoSensorMotor = NumQuantidadePulsosDoSensorMotor;
            controlador.ComandoAlteraParametro.Execute(null);
        }
    }
}
