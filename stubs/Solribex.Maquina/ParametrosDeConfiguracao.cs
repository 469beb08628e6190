// Stand-in for the spreader's controller (a device, not rebuilt): the parameters the settings
// screens edit, the electronic addresses of its components, the address ranges its bus takes and
// the tank the operator fills. An empty (null) value is a parameter left unset.
using System.Collections.Generic;
using System.Linq;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Fertil
{
    public partial class ParametrosFertil
    {
        /// <summary>Quantity in the tank below which the controller alarms, kg.</summary>
        public float? NivelDeAlarmeP1 { get; set; } = 100f;

        /// <summary>Dose error, %, below which the error is not shown on the screen.</summary>
        public float? FaixaDeErroParaNaoMostrarNaTela { get; set; } = 5f;

        /// <summary>Dose error, %, below which the error is not logged to the telemetry.</summary>
        public float? FaixaDeErroParaNaoRegistrarNaTelemetria { get; set; } = 10f;

        /// <summary>Time the section actuators take to open, s.</summary>
        public float? TempoAberturaDaSecao { get; set; } = 0.5f;

        /// <summary>Time the section actuators take to close, s.</summary>
        public float? TempoFechamentoDaSecao { get; set; } = 0.5f;

        /// <summary>Pulses of the motor's speed sensor per turn.</summary>
        public float? QuantidadePulsosDoSensorMotor { get; set; } = 60f;

        // The motor's control loop (PID) and its hydraulic valve, %.
        public float? ConstanteProporcional { get; set; } = 1f;
        public float? ConstanteIntegrativoInvertido { get; set; } = 10f;
        public float? ConstanteDerivativo { get; set; } = 0f;
        public float? MaximoIncremento { get; set; } = 5f;
        public float? ParaNaoAtuarNoControle { get; set; } = 2f;
        public float? RpmMinimo { get; set; } = 10f;
        public float? AberturaDaValvulaNaPartida { get; set; } = 30f;
        public float? AberturaMaximaDaValvula { get; set; } = 100f;
        public float? AberturaMinimaDaValvula { get; set; } = 0f;

        // Electronic address (module and output) of each component on the controller's bus.
        public int EnderecoModuloMotorProduto { get; set; } = 1;
        public int EnderecoSaidaMotorProduto { get; set; } = 1;
        public int EnderecoModuloDisco { get; set; } = 1;
        public int EnderecoSaidaDisco { get; set; } = 2;
        public int EnderecoModuloSensorDeTrabalho { get; set; } = 2;
        public int EnderecoSaidaSensorDeTrabalho { get; set; } = 1;

        // The GPS antenna: its type, the tablet's serial port it is on, and the port's speed.
        public string TipoAntena { get; set; } = ModeloAplicacaoControladorFertil.TiposDeAntena[0];
        public string NomeDaPortaSerial { get; set; }
        public int Baudrate { get; set; } = 115200;
    }

    public partial class ModeloAplicacaoControladorFertil
    {
        /// <summary>The controller's bus takes 8 modules of 8 outputs each.</summary>
        public IReadOnlyList<int> EnderecosDeModulo { get; } = Enumerable.Range(1, 8).ToList();

        public IReadOnlyList<int> EnderecosDeSaida { get; } = Enumerable.Range(1, 8).ToList();

        /// <summary>Where the controller takes its position from: a GNSS receiver or its simulator.</summary>
        public static IReadOnlyList<string> TiposDeAntena { get; } = new[] { "Receptor GNSS", "Simulador" };

        /// <summary>The operator tells the controller how much product the tank now holds, kg.</summary>
        public void InformarQuantidadeNoTanque(float quantidade) => Indicadores.QuantidadeProduto1 = quantidade;
    }
}
