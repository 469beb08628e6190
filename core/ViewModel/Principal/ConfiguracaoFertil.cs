using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Enums;
using Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloBase.Trabalhos.Dados;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components.Seletor;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal
{
    /// <summary>
    /// A work module on a device session: the machine it drives, its four central contents
    /// (Configuração, Operação, Navegação, Relatório) and the left bar that switches them; Sair
    /// finishes the module. The guide module adds its right bar (see
    /// <see cref="ISeletorModeloApresentacaoFertil"/>); in the other modules those commands are null.
    /// </summary>
    public abstract class ConfiguracaoFertil : PresentationModelBase<SessaoDoDispositivo, Void>
    {
        readonly List<ConteudoCentralFertil> conteudos;

        protected ConfiguracaoFertil(Dispositivo dispositivo, ConteudoCentralFertil configuracao, ConteudoCentralFertil operacao,
            ConteudoCentralFertil navegacao, ConteudoCentralFertil relatorio)
        {
            Dispositivo = dispositivo;
            conteudos = new List<ConteudoCentralFertil> { configuracao, operacao, navegacao, relatorio };
            foreach (var conteudo in conteudos)
                conteudo.ConfiguracaoFertil = this;
            ConteudosPrincipais = new ObservableCollection<IModeloApresentacaoConteudoPrincipal>(conteudos);

            ExibirConfiguracao = new SynchronizedCommand(() => Exibir(EnumTelaRoot.Configuracao));
            ExibirOperacao = new SynchronizedCommand(() => Exibir(EnumTelaRoot.Operacao));
            ExibirNavegacao = new SynchronizedCommand(() => Exibir(EnumTelaRoot.Navegacao));
            ExibirRelatorio = new SynchronizedCommand(() => Exibir(EnumTelaRoot.Relatorio));
            Sair = new SynchronizedCommand(Encerrar);
            BotaoPower = new SynchronizedCommand(() =>
                ModeloAplicacaoControladorFertil.DefinirAplicacao(!ModeloAplicacaoControladorFertil.Controlador.StatusControlador.Status));

            EnumTelaRoot = EnumTelaRoot.Configuracao;
            ConteudoAtual = configuracao;
        }

        protected Dispositivo Dispositivo { get; }

        /// <summary>The session the module runs on.</summary>
        public SessaoDoDispositivo Sessao { get; private set; }

        public ObservableCollection<IModeloApresentacaoConteudoPrincipal> ConteudosPrincipais { get; }

        /// <summary>The content shown in the centre; the page follows its PropertyChanged.</summary>
        public IModeloApresentacaoConteudoPrincipal ConteudoAtual { get; private set; }

        /// <summary>Which of the four contents is shown; set before <see cref="ConteudoAtual"/>.</summary>
        public EnumTelaRoot EnumTelaRoot { get; private set; }

        public ModeloAplicacaoControladorFertil ModeloAplicacaoControladorFertil => Dispositivo.ControladorFertil;

        public ModeloAplicacaoControladorVeiculoGuia ModeloAplicacaoControladorVeiculo => Dispositivo.ControladorVeiculoGuia;

        /// <summary>The controllers and the vehicles working, as the map shows them.</summary>
        public MonitorDispositivos MonitorDispositivos => Dispositivo.MonitorDispositivos;

        /// <summary>The machine's critical alarms, the newest first.</summary>
        public ObservableCollection<AlarmeDaMaquina> ListaAlarmesCriticos => Dispositivo.Alarmes.AlarmesCriticos;

        /// <summary>The work maps loaded on the first power-on that found one.</summary>
        public ObservableCollection<InformacaoShapePoligono> ColecaoDeInformacaoShapePoligono { get; } =
            new ObservableCollection<InformacaoShapePoligono>();

        public ICommand ExibirConfiguracao { get; }

        public ICommand ExibirOperacao { get; }

        public ICommand ExibirNavegacao { get; }

        public ICommand ExibirRelatorio { get; }

        public ICommand Sair { get; }

        /// <summary>Switches the application on the machine on or off.</summary>
        public ICommand BotaoPower { get; }

        public ICommand ExibirDose { get; protected set; }
        public ICommand ExibirAlarme { get; protected set; }
        public ICommand ExibirTrabalho { get; protected set; }
        public ICommand BotaoCriarBordadura { get; protected set; }
        public ICommand BotaoMostrarOcultarBordadura { get; protected set; }
        public ICommand BotaoMostrarOcultarMargemBordadura { get; protected set; }
        public ICommand BotaoRealinharBordadura { get; protected set; }
        public ICommand BotaoPontoA { get; protected set; }
        public ICommand BotaoPontoB { get; protected set; }
        public ICommand BotaoBussola { get; protected set; }
        public ICommand BotaoReajustar { get; protected set; }
        public ICommand BotaoApagarLinhaTiroReto { get; protected set; }
        public ICommand BotaoGravarCurvaLivre { get; protected set; }
        public ICommand BotaoCriarBandeira { get; protected set; }
        public ICommand BotaoOcultarExibirBandeira { get; protected set; }
        public ICommand BotaoTesoura { get; protected set; }
        public ICommand BotaoRealinhar { get; protected set; }
        public ICommand BotaoVoltarMenu { get; protected set; }
        public ICommand BotaoGerenciarABCurva { get; protected set; }
        public ICommand BotaoGerenciarABReta { get; protected set; }
        public ICommand BotaoRetaAB { get; protected set; }
        public ICommand BotaoCurvaAB { get; protected set; }
        public ICommand BotaoCurvaLivre { get; protected set; }

        /// <summary>The machine's work recorded so far, or null while nothing has been applied.</summary>
        public Task<InformacaoShapePoligono> CarregarShapeAoInicializar() => Task.FromResult(Dispositivo.CarregarTrabalhos());

        /// <summary>The contents run with the module, so their commands open screens in its context.</summary>
        protected override void AoIniciar(SessaoDoDispositivo input)
        {
            Sessao = input;
            foreach (var conteudo in conteudos)
                conteudo.RunAsync(Void.Value, Contexto);
        }

        void Exibir(EnumTelaRoot tela)
        {
            EnumTelaRoot = tela;
            ConteudoAtual = conteudos[(int)tela];
        }

        void Encerrar()
        {
            foreach (var conteudo in conteudos)
                conteudo.Finish(Void.Value);
            Finish(Void.Value);
        }
    }

    /// <summary>What the module page's bars run: the left bar and the guide module's right bar.</summary>
    public interface ISeletorModeloApresentacaoFertil
    {
        ICommand ExibirConfiguracao { get; }
        ICommand ExibirOperacao { get; }
        ICommand ExibirNavegacao { get; }
        ICommand ExibirRelatorio { get; }
        ICommand Sair { get; }
        ICommand BotaoPower { get; }
        ICommand ExibirDose { get; }
        ICommand ExibirAlarme { get; }
        ICommand ExibirTrabalho { get; }
        ICommand BotaoCriarBordadura { get; }
        ICommand BotaoMostrarOcultarBordadura { get; }
        ICommand BotaoMostrarOcultarMargemBordadura { get; }
        ICommand BotaoRealinharBordadura { get; }
        ICommand BotaoPontoA { get; }
        ICommand BotaoPontoB { get; }
        ICommand BotaoBussola { get; }
        ICommand BotaoReajustar { get; }
        ICommand BotaoApagarLinhaTiroReto { get; }
        ICommand BotaoGravarCurvaLivre { get; }
        ICommand BotaoCriarBandeira { get; }
        ICommand BotaoOcultarExibirBandeira { get; }
        ICommand BotaoTesoura { get; }
        ICommand BotaoRealinhar { get; }
        ICommand BotaoVoltarMenu { get; }
        ICommand BotaoGerenciarABCurva { get; }
        ICommand BotaoGerenciarABReta { get; }
        ICommand BotaoRetaAB { get; }
        ICommand BotaoCurvaAB { get; }
        ICommand BotaoCurvaLivre { get; }
    }
}
