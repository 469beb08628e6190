using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal
{
    // SHELL: compile-only placeholder, to be replaced by the real view model.
    public abstract class ConfiguracaoFertil : PresentationModelBase<SessaoDoDispositivo, Void>
    {
        public System.Windows.Input.ICommand BotaoApagarLinhaTiroReto { get; set; }

        public System.Windows.Input.ICommand BotaoBussola { get; set; }

        public System.Windows.Input.ICommand BotaoCriarBandeira { get; set; }

        public System.Windows.Input.ICommand BotaoCriarBordadura { get; set; }

        public System.Windows.Input.ICommand BotaoCurvaAB { get; set; }

        public System.Windows.Input.ICommand BotaoCurvaLivre { get; set; }

        public System.Windows.Input.ICommand BotaoGerenciarABCurva { get; set; }

        public System.Windows.Input.ICommand BotaoGerenciarABReta { get; set; }

        public System.Windows.Input.ICommand BotaoGravarCurvaLivre { get; set; }

        public System.Windows.Input.ICommand BotaoMostrarOcultarBordadura { get; set; }

        public System.Windows.Input.ICommand BotaoMostrarOcultarMargemBordadura { get; set; }

        public System.Windows.Input.ICommand BotaoOcultarExibirBandeira { get; set; }

        public System.Windows.Input.ICommand BotaoPontoA { get; set; }

        public System.Windows.Input.ICommand BotaoPontoB { get; set; }

        public System.Windows.Input.ICommand BotaoPower { get; set; }

        public System.Windows.Input.ICommand BotaoReajustar { get; set; }

        public System.Windows.Input.ICommand BotaoRealinhar { get; set; }

        public System.Windows.Input.ICommand BotaoRealinharBordadura { get; set; }

        public System.Windows.Input.ICommand BotaoRetaAB { get; set; }

        public System.Windows.Input.ICommand BotaoTesoura { get; set; }

        public System.Windows.Input.ICommand BotaoVoltarMenu { get; set; }

        public System.Windows.Input.ICommand ExibirAlarme { get; set; }

        public System.Windows.Input.ICommand ExibirConfiguracao { get; set; }

        public System.Windows.Input.ICommand ExibirDose { get; set; }

        public System.Windows.Input.ICommand ExibirNavegacao { get; set; }

        public System.Windows.Input.ICommand ExibirOperacao { get; set; }

        public System.Windows.Input.ICommand ExibirRelatorio { get; set; }

        public System.Windows.Input.ICommand ExibirTrabalho { get; set; }

        public System.Windows.Input.ICommand Sair { get; set; }

        public System.Collections.ObjectModel.ObservableCollection<Solribex.Presentation.View.Components.Seletor.IModeloApresentacaoConteudoPrincipal> ConteudosPrincipais { get; set; }

        public Solribex.Presentation.View.Components.Seletor.IModeloApresentacaoConteudoPrincipal ConteudoAtual { get; set; }

        public Solribex.Aplicacao.Fertil.BasicFertil.Core.Enums.EnumTelaRoot EnumTelaRoot { get; set; }

        public Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.ModeloAplicacaoControladorFertilMotorHidraulico ModeloAplicacaoControladorFertil { get; set; }

        public System.Collections.ObjectModel.ObservableCollection<Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloBase.Trabalhos.Dados.InformacaoShapePoligono> ColecaoDeInformacaoShapePoligono { get; set; }

        public System.Threading.Tasks.Task<Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloBase.Trabalhos.Dados.InformacaoShapePoligono> CarregarShapeAoInicializar() => null;
    }

    // SHELL: compile-only placeholder.
    public interface ISeletorModeloApresentacaoFertil
    {
    }
}

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal
{
    // SHELL: compile-only placeholder.
    public class MenusInterativosDoPopUp
    {
        public System.Windows.Input.ICommand ComandoBtnAvaliarCalibracaoSecao { get; set; }

        public System.Windows.Input.ICommand ComandoBtnConfiguracaoDeControle { get; set; }

        public System.Windows.Input.ICommand ComandoBtnConfiguracaoDePulsos { get; set; }

        public System.Windows.Input.ICommand ComandoBtnConfigurarTanque { get; set; }

        public System.Windows.Input.ICommand ComandoBtnEncherTanque { get; set; }

        public System.Windows.Input.ICommand ComandoBtnEnderecoDaEletronicaProduto { get; set; }

        public System.Windows.Input.ICommand ComandoBtnTesteCalibracaoSecao { get; set; }

        public System.Windows.Input.ICommand ComandoBtnTesteRpmMaximo { get; set; }

    }
}
