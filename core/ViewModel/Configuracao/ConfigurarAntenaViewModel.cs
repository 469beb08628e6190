/*
 * Edits the GPS antenna's type, serial port name and baud rate. Carregar first refreshes the list
 * of detected serial ports and then copies the three applied values from Parametros. Salvar writes
 * them into ParametrosEditavel and runs ComandoAlteraParametro. The choices come from the
 * controller's antenna types and a fixed list of six baud rates.
 */
using System.Collections.Generic;
using Solribex.Maquina.Comunicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao
{
    /// <summary>"Configurar GPS Veiculo": the antenna type, the serial port it is on and the port's speed.</summary>
    public class ConfigurarAntenaViewModel : ModeloApresentacaoDeConfiguracao
    {
        readonly ModeloAplicacaoControladorFertil controlador;

        public ConfigurarAntenaViewModel(Dispositivo dispositivo)
        {
            controlador = dispositivo.ControladorFertil;
        }

        /// <summary>
        /// Holds the antenna types offered, read from a static member of
        /// ModeloAplicacaoControladorFertil rather than from this controller instance.
        /// </summary>
        public IReadOnlyList<string> ListaTipoSimulacao => ModeloAplicacaoControladorFertil.TiposDeAntena;

        public string TipoAntenaSelecionado { get; set; }

        /// <summary>The serial ports the tablet reports when the screen opens.</summary>
        public IReadOnlyList<string> PortasSeriaisDetectadas { get; private set; }

        public string ParametroNomeDaPortaSerial { get; set; }

        /// <summary>
        /// These are fixed choices. A stored Baudrate that is not in this list is still loaded into
        /// BaundrateSelecionado.
        /// </summary>
        public IReadOnlyList<int> ListaBaudratePadrao { get; } = new[] { 4800, 9600, 19200, 38400, 57600, 115200 };

        public int BaundrateSelecionado { get; set; }

        /// <summary>The antenna's address (ID); its row is disabled in the view.</summary>
        public string TipoSimulacaoType { get; set; }

        protected override void Carregar()
        {
            // Read each time Carregar runs, so the list reflects the ports present at load time. A
            // saved port name that is not detected is still loaded as it is.
            PortasSeriaisDetectadas = PortasSeriais.Detectadas;
            TipoAntenaSelecionado = controlador.Parametros.TipoAntena;
            ParametroNomeDaPortaSerial = controlador.Parametros.NomeDaPortaSerial;
            BaundrateSelecionado = controlador.Parametros.Baudrate;
        }

        protected override void Salvar()
        {
            controlador.ParametrosEditavel.TipoAntena = TipoAntenaSelecionado;
            controlador.ParametrosEditavel.NomeDaPortaSerial = ParametroNomeDaPortaSerial;
            controlador.ParametrosEditavel.Baudrate = BaundrateSelecionado;
            controlador.ComandoAlteraParametro.Execute(null);
        }
    }
}
