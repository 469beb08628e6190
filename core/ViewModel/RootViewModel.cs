using System.Threading.Tasks;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Estados;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel
{
    /// <summary>
    /// The main menu the sign-in starts with the user's session: the tank card shows the machine's
    /// tank and, in operation, opens the tank's popup; each other card opens its popup.
    /// </summary>
    public class RootViewModel : PresentationModelBase<(SessaoUsuario sessaoUsuario, bool operacao), Void>
    {
        readonly IndicadoresFertil indicadores;
        bool operacao;
        bool tanqueAberto;

        public RootViewModel(Dispositivo dispositivo)
        {
            indicadores = dispositivo.ControladorFertil.Indicadores;
            indicadores.PropertyChanged += (s, e) => LerTanque();
            BtnTanqueOperacao = new SynchronizedCommand(AbrirTanque);
            BtnMotores = Abrir<MotorRootPopUpViewModel>();
            BtnProduto = Abrir<RootProdutoPopUpViewModel>();
            BtnCorte = Abrir<RootCortePopUpViewModel>();
            BtnPopUpConfiguracaoSistema = Abrir<SistemaPopUpViewModel>();
            BtnPopUpGps = Abrir<GpsPopUpViewModel>();
            BtnControlador = Abrir<ControladorRootPopUpViewModel>();
            BtnDisco = Abrir<RootDiscoPopUpViewModel>();
            LerTanque();
        }

        /// <summary>Product in the tank, kg.</summary>
        public float TankCurrent { get; private set; }

        /// <summary>Pressed while its popup is open, in alert when the tank is empty, disabled out of operation.</summary>
        public EstadosDoBotao OperacaoEstadoBtnTanque { get; private set; }

        public SynchronizedCommand BtnTanqueOperacao { get; }

        public SynchronizedCommand BtnMotores { get; }

        public SynchronizedCommand BtnProduto { get; }

        public SynchronizedCommand BtnCorte { get; }

        public SynchronizedCommand BtnPopUpConfiguracaoSistema { get; }

        public SynchronizedCommand BtnPopUpGps { get; }

        public SynchronizedCommand BtnControlador { get; }

        public SynchronizedCommand BtnDisco { get; }

        protected override void AoIniciar((SessaoUsuario sessaoUsuario, bool operacao) input)
        {
            operacao = input.operacao;
            LerTanque();
        }

        SynchronizedCommand Abrir<TPopUp>() => BotaoDeTela.Abrir<TPopUp>(() => Contexto);

        /// <summary>The tank's popup is the operation's: out of operation the card opens nothing.</summary>
        async Task AbrirTanque()
        {
            if (!operacao)
                return;
            tanqueAberto = true;
            LerTanque();
            try
            {
                await Contexto.RunAsync<TanqueRootOperacaoPopUpViewModel, Void, Void>(Void.Value).WithSync();
            }
            finally
            {
                tanqueAberto = false;
                LerTanque();
            }
        }

        void LerTanque()
        {
            TankCurrent = indicadores.QuantidadeProduto1;
            OperacaoEstadoBtnTanque = !operacao ? EstadosDoBotao.Desabilitado
                : tanqueAberto ? EstadosDoBotao.Pressionado
                : TankCurrent <= 0 ? EstadosDoBotao.Alerta
                : EstadosDoBotao.Normal;
        }
    }
}
