using System.ComponentModel;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia
{
    /// <summary>
    /// The module of a spreader with a hydraulic motor and a guidance vehicle: besides the four
    /// contents, its right bar runs the dose and alarm screens, the power, the guide lines, the
    /// headland and the flags on the guidance controller, and it shows the machine's last alarm
    /// (banner) and last critical alarm. "Trabalho" and "Tesoura" have no screen or action to run.
    /// </summary>
    public class SeletorFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia : ConfiguracaoFertil, ISeletorModeloApresentacaoFertil
    {
        public SeletorFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia(Dispositivo dispositivo,
            ConteudoCentralConfiguracaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaViewModel configuracao,
            ConteudoCentralOperacaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaViewModel operacao,
            ConteudoCentralNavegacaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaViewModel navegacao,
            ConteudoCentralRelatorioFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaViewModel relatorio)
            : base(dispositivo, configuracao, operacao, navegacao, relatorio)
        {
            var guia = ModeloAplicacaoControladorVeiculoGuia;

            ExibirDose = Abrir<DoseTeoricaViewModel>();
            ExibirAlarme = Abrir<AlarmeViewModel>();
            BotaoGerenciarABReta = Abrir<PaginaListaDeLinhasRetaPopUpViewModel>();
            BotaoGerenciarABCurva = Abrir<PaginaListaDeLinhasCurvaPopUpViewModel>();

            BotaoRetaAB = new SynchronizedCommand(() => guia.SelecionarTipoDeLinha(TipoDeLinha.RetaAB));
            BotaoCurvaAB = new SynchronizedCommand(() => guia.SelecionarTipoDeLinha(TipoDeLinha.CurvaAB));
            BotaoCurvaLivre = new SynchronizedCommand(() => guia.SelecionarTipoDeLinha(TipoDeLinha.CurvaLivre));
            BotaoPontoA = new SynchronizedCommand(guia.CriarPontoA);
            BotaoPontoB = new SynchronizedCommand(guia.CriarPontoB);
            // The page gives "Reajustar" its own command, which records point B.
            BotaoReajustar = BotaoPontoB;
            BotaoRealinhar = new SynchronizedCommand(guia.Realinhar);
            BotaoGravarCurvaLivre = new SynchronizedCommand(guia.GravarCurvaLivre);
            BotaoBussola = new SynchronizedCommand(navegacao.AbrirBussola);
            BotaoApagarLinhaTiroReto = new SynchronizedCommand(() =>
            {
                if (guia.LinhaSelecionada != null)
                    guia.ApagarLinha(guia.LinhaSelecionada.Nome);
            });

            BotaoCriarBordadura = new SynchronizedCommand(() =>
                guia.CriarBordadura(ModeloAplicacaoControladorFertil.Parametros.LarguraDoImplemento));
            BotaoMostrarOcultarBordadura = new SynchronizedCommand(guia.MostrarOcultarBordadura);
            BotaoMostrarOcultarMargemBordadura = new SynchronizedCommand(guia.MostrarOcultarMargemBordadura);
            BotaoRealinharBordadura = new SynchronizedCommand(navegacao.AbrirRealinhamento);

            BotaoCriarBandeira = new SynchronizedCommand(guia.CriarBandeira);
            BotaoOcultarExibirBandeira = new SynchronizedCommand(() => navegacao.ComandoOcultarExibirBandeira?.Execute(null));

            Dispositivo.Alarmes.PropertyChanged += AoMudarAlarmes;
            UltimoAlarme = Dispositivo.Alarmes.UltimoAlarme;
            UltimoAlarmeCritico = Dispositivo.Alarmes.UltimoAlarmeCritico;
            Visivel = UltimoAlarme != null;
            VisivelCritico = UltimoAlarmeCritico != null;
        }

        /// <summary>The guidance vehicle's controller of the machine.</summary>
        public ModeloAplicacaoControladorVeiculoGuia ModeloAplicacaoControladorVeiculoGuia => Dispositivo.ControladorVeiculoGuia;

        /// <summary>The banner of the last alarm shows; a tap hides it until the next alarm.</summary>
        public bool Visivel { get; set; }

        public AlarmeDaMaquina UltimoAlarme { get; private set; }

        /// <summary>The notice of the last critical alarm shows; "Fechar" hides it until the next one.</summary>
        public bool VisivelCritico { get; set; }

        public AlarmeDaMaquina UltimoAlarmeCritico { get; private set; }

        SynchronizedCommand Abrir<TModel>() => BotaoDeTela.Abrir<TModel>(() => Contexto);

        void AoMudarAlarmes(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(MonitorDeAlarmes.UltimoAlarme):
                    UltimoAlarme = Dispositivo.Alarmes.UltimoAlarme;
                    Visivel = true;
                    break;
                case nameof(MonitorDeAlarmes.UltimoAlarmeCritico):
                    UltimoAlarmeCritico = Dispositivo.Alarmes.UltimoAlarmeCritico;
                    VisivelCritico = true;
                    break;
            }
        }
    }
}
