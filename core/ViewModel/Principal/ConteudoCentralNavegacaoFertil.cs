using System.Threading;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal
{
    /// <summary>
    /// A module's Navegação: the map's view menu and the headland's realignment steps, on the
    /// machine's guidance controller.
    /// </summary>
    public abstract class ConteudoCentralNavegacaoFertil : ConteudoCentralFertil
    {
        /// <summary>How long the realignment steps stay shown after the last tap, ms.</summary>
        public const int TempoDoRealinhamento = 5000;

        readonly SynchronizationContext contexto = SynchronizationContext.Current;

        protected ConteudoCentralNavegacaoFertil(Dispositivo dispositivo)
        {
            Dispositivo = dispositivo;
            TimerRealinhar = new Timer(_ => NoContexto(() => MenuRealinhamento = false), null, Timeout.Infinite, Timeout.Infinite);
        }

        protected Dispositivo Dispositivo { get; }

        public ModeloAplicacaoControladorVeiculoGuia ModeloAplicacaoControladorVeiculoGuia => Dispositivo.ControladorVeiculoGuia;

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
