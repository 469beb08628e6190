// Stand-in for the spreader's controller (a device, not rebuilt): the installation settings (rate
// control, work sensor, disc, sections, GPS distance), what the controller is made of, the work
// sensor's test and the highest RPM the motor reached in the max-RPM test.
namespace Solribex.Maquina.Controladores.ModeloAplicacao.Fertil
{
    public partial class ParametrosFertil
    {
        /// <summary>The dose follows a prescription map (variable rate) instead of a fixed rate.</summary>
        public bool ControleTaxaVariada { get; set; }

        /// <summary>A work sensor is installed and tells when the implement is working.</summary>
        public bool SensorDeTrabalhoHabilitado { get; set; }

        /// <summary>The distribution disc is controlled.</summary>
        public bool ControleDoDiscoHabilitado { get; set; }

        /// <summary>Time the disc keeps turning after the application stops, s.</summary>
        public float? TempoDeAtrasoParaDesligarDisco { get; set; } = 2f;

        /// <summary>Width of each section, m.</summary>
        public float? TamanhoDasSecoes { get; set; } = 6f;

        /// <summary>Distance from the GPS antenna back to where the product falls, m.</summary>
        public float? DistanciaEntreGpsAplicacao { get; set; } = 3f;
    }

    public partial class ModeloAplicacaoControladorFertil
    {
        /// <summary>PID loops that each drive a section of their own; 0 when the sections share the motor.</summary>
        public int QuantidadeDePids { get; set; }

        /// <summary>Most sections the controller can cut.</summary>
        public int QuantidadeMaximaDeSecoes { get; } = 8;

        /// <summary>Highest motor RPM the max-RPM test measured; 0 before any test.</summary>
        public float RpmMaximoMedido { get; set; }

        /// <summary>The work sensor's test output is on.</summary>
        public bool TesteDoSensorDeTrabalhoLigado { get; private set; }

        /// <summary>Switches the work sensor's test on or off.</summary>
        public void AlternarTesteDoSensorDeTrabalho() => TesteDoSensorDeTrabalhoLigado = !TesteDoSensorDeTrabalhoLigado;
    }
}

namespace Solribex.Maquina.Controladores.ModeloAplicacao
{
    public partial class Dispositivo
    {
        /// <summary>Motors that drive the spreader: the hydraulic motor, or none.</summary>
        public int QuantidadeDeMotores => Configuracao.Acionamento == Acionamento.MotorHidraulico ? 1 : 0;
    }
}
