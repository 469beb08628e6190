namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.DataStruct.Configuracao.Produto.Controlador
{
    /// <summary>The setup of the spreader's controller, as the machine describes it.</summary>
    public class ConfiguracaoAplicacaoDoControladorFertil : AConfiguracaoAplicacaoDoControlador
    {
    }
}
