using System.Threading;
using System.Windows.Input;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Solribex.Presentation.View;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia
{
    /// <summary>
    /// The guide module's Navegação: the map's view menu, the compass of the straight shot and
    /// the headland's realignment steps, on the machine's guidance controller.
    /// </summary>
    public class ConteudoCentralNavegacaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaViewModel : ConteudoCentralFertil
    {
        /// <summary>How long the realignment steps stay shown after the last tap, ms.</summary>
        public const int TempoDoRealinhamento = 5000;

        readonly Dispositivo dispositivo;
        readonly SynchronizationContext contexto = SynchronizationContext.Current;

        public ConteudoCentralNavegacaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaViewModel(Dispositivo dispositivo)
        {
            this.dispositivo = dispositivo;
            TimerRealinhar = new Timer(_ => NoContexto(() => MenuRealinhamento = false), null, Timeout.Infinite, Timeout.Infinite);
            ComandoCancelarBussola = new SynchronizedCommand(FecharBussola);
            ComandoConfirmarBussola = new SynchronizedCommand(() =>
            {
                ModeloAplicacaoControladorVeiculoGuia.CriarTiroReto();
                FecharBussola();
            });
        }

        public ModeloAplicacaoControladorVeiculoGuia ModeloAplicacaoControladorVeiculoGuia => dispositivo.ControladorVeiculoGuia;

        /// <summary>Hides or shows the flags on the map; the view gives it, since the map is the view's.</summary>
        public ICommand ComandoOcultarExibirBandeira { get; set; }

        public ICommand ComandoCancelarBussola { get; }

        /// <summary>Records a straight line along the vehicle's heading, then closes the compass.</summary>
        public ICommand ComandoConfirmarBussola { get; }

        /// <summary>The view menu's open button shows; <see cref="MenuVistaFecha"/> is always its opposite.</summary>
        public bool MenuVistaAbre { get; set; } = true;

        public bool MenuVistaFecha { get; set; }

        public bool MenuBussola { get; set; }

        /// <summary>The headland's realignment steps show.</summary>
        public bool MenuRealinhamento { get; set; }

        /// <summary>Hides the realignment steps when it fires; every step tap sets it again.</summary>
        public Timer TimerRealinhar { get; }

        /// <summary>Shows the realignment steps until <see cref="TimerRealinhar"/> fires.</summary>
        public void AbrirRealinhamento()
        {
            MenuRealinhamento = true;
            TimerRealinhar.Change(TempoDoRealinhamento, Timeout.Infinite);
        }

        /// <summary>Opens the compass of the straight shot.</summary>
        public void AbrirBussola()
        {
            MenuBussola = true;
            ModeloAplicacaoControladorVeiculoGuia.ComandoFecharBussolaTiroRecto.Execute(true);
        }

        void FecharBussola()
        {
            MenuBussola = false;
            ModeloAplicacaoControladorVeiculoGuia.ComandoFecharBussolaTiroRecto.Execute(false);
        }

        void NoContexto(System.Action acao)
        {
            if (contexto == null)
                acao();
            else
                contexto.Post(_ => acao(), null);
        }
    }
}
