using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao
{
    /// <summary>
    /// "Configuração do Aplicativo": the view edits the product name and the implement width on the
    /// controller's editable parameters, so Confirm sends them and Cancel puts the copy back.
    /// </summary>
    public class ConfiguracaoAplicativoViewModel : ModeloApresentacaoDeConfiguracao
    {
        public ConfiguracaoAplicativoViewModel(Dispositivo dispositivo)
        {
            ModeloAplicacaoControladorFertil = dispositivo.ControladorFertil;
            BtnConfigurarTanque = BotaoDeTela.Abrir<ConfigurarTanqueProdutoViewModel>(() => Contexto);
            BtnConfigurarVelocidade = BotaoDeTela.Abrir<ConfigurarVelocidadeDeTrabalhoViewModel>(() => Contexto);
        }

        /// <summary>The view reaches the controller as ConfiguracaoFertil.ModeloAplicacaoControladorFertil.</summary>
        public ConfiguracaoAplicativoViewModel ConfiguracaoFertil => this;

        public ModeloAplicacaoControladorFertil ModeloAplicacaoControladorFertil { get; }

        public SynchronizedCommand BtnConfigurarTanque { get; }

        public SynchronizedCommand BtnConfigurarVelocidade { get; }

        protected override void Carregar() => ModeloAplicacaoControladorFertil.DescartarEdicao();

        protected override void Salvar() => ModeloAplicacaoControladorFertil.ComandoAlteraParametro.Execute(null);

        protected override void Descartar() => ModeloAplicacaoControladorFertil.DescartarEdicao();
    }
}
