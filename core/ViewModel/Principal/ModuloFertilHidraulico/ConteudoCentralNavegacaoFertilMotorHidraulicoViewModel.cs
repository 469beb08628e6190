using System.Collections.ObjectModel;
using System.Threading;
using Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloBase.Trabalhos.Dados;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilHidraulico
{
    /// <summary>
    /// The hydraulic module's Navegação: the map of the work, its view menu and the headland's
    /// realignment steps.
    /// </summary>
    public class ConteudoCentralNavegacaoFertilMotorHidraulicoViewModel : ConteudoCentralFertil
    {
        readonly Dispositivo dispositivo;
        readonly SynchronizationContext contexto = SynchronizationContext.Current;

        public ConteudoCentralNavegacaoFertilMotorHidraulicoViewModel(Dispositivo dispositivo)
        {
            this.dispositivo = dispositivo;
            TimerRealinhar = new Timer(_ => NoContexto(() => MenuRealinhamento = false), null, Timeout.Infinite, Timeout.Infinite);
        }

        public ModeloAplicacaoControladorVeiculoGuia ModeloAplicacaoControladorVeiculoGuia => dispositivo.ControladorVeiculoGuia;

        /// <summary>The stretches the machine has applied, as it records them.</summary>
        public ObservableCollection<PoligonoDeTrabalho> ColecaoDeColecaoTelemetriaContinua => dispositivo.Trabalhos;

        /// <summary>The view menu's open button shows; <see cref="MenuVistaFecha"/> is always its opposite.</summary>
        public bool MenuVistaAbre { get; set; } = true;

        public bool MenuVistaFecha { get; set; }

        /// <summary>The headland's realignment steps show.</summary>
        public bool MenuRealinhamento { get; set; }

        /// <summary>Hides the realignment steps when it fires; every step tap sets it again.</summary>
        public Timer TimerRealinhar { get; }

        void NoContexto(System.Action acao)
        {
            if (contexto == null)
                acao();
            else
                contexto.Post(_ => acao(), null);
        }
    }
}
