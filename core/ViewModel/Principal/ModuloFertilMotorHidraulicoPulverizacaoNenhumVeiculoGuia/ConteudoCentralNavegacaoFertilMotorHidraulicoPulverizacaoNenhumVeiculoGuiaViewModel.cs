using System.Threading;
using System.Windows.Input;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia
{
    /// <summary>
    /// The guide module's Navegação: the map's view menu, the compass of the straight shot and
    /// the headland's realignment steps, on the machine's guidance controller.
    /// </summary>
    public class ConteudoCentralNavegacaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaViewModel : ConteudoCentralNavegacaoFertil
    {
        public ConteudoCentralNavegacaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaViewModel(Dispositivo dispositivo) : base(dispositivo)
        {
            ComandoCancelarBussola = new SynchronizedCommand(FecharBussola);
            ComandoConfirmarBussola = new SynchronizedCommand(() =>
            {
                ModeloAplicacaoControladorVeiculoGuia.CriarTiroReto();
                FecharBussola();
            });
        }

        /// <summary>Hides or shows the flags on the map; the view gives it, since the map is the view's.</summary>
        public ICommand ComandoOcultarExibirBandeira { get; set; }

        public ICommand ComandoCancelarBussola { get; }

        /// <summary>Records a straight line along the vehicle's heading, then closes the compass.</summary>
        public ICommand ComandoConfirmarBussola { get; }

        public bool MenuBussola { get; set; }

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
    }
}
