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
            BtnConfigurarTanque = AbrirSemAsEdicoes<ConfigurarTanqueProdutoViewModel>();
            BtnConfigurarVelocidade = AbrirSemAsEdicoes<ConfigurarVelocidadeDeTrabalhoViewModel>();
        }

        /// <summary>The view reaches the controller as ConfiguracaoFertil.ModeloAplicacaoControladorFertil.</summary>
        public ConfiguracaoAplicativoViewModel ConfiguracaoFertil => this;

        public ModeloAplicacaoControladorFertil ModeloAplicacaoControladorFertil { get; }

        public SynchronizedCommand BtnConfigurarTanque { get; }

        public SynchronizedCommand BtnConfigurarVelocidade { get; }

        /// <summary>
        /// Opens a sub-screen over the machine's applied values, so its Confirm sends none of the
        /// name and width typed here; they are back in their fields when it closes.
        /// </summary>
        SynchronizedCommand AbrirSemAsEdicoes<TModel>() => new SynchronizedCommand(async () =>
        {
            var editavel = ModeloAplicacaoControladorFertil.ParametrosEditavel;
            var (nome, largura) = (editavel.NomeProdutoP1, editavel.LarguraDoImplemento);
            ModeloAplicacaoControladorFertil.DescartarEdicao();
            await Contexto.RunAsync<TModel, Void, Void>(Void.Value).WithSync();
            (editavel.NomeProdutoP1, editavel.LarguraDoImplemento) = (nome, largura);
        });

        protected override void Carregar() => ModeloAplicacaoControladorFertil.DescartarEdicao();

        protected override void Salvar() => ModeloAplicacaoControladorFertil.ComandoAlteraParametro.Execute(null);

        protected override void Descartar() => ModeloAplicacaoControladorFertil.DescartarEdicao();
    }
}
