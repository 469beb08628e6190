namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.DataStruct.Configuracao.Produto.Controlador
{
    /// <summary>
    /// A controller's application setup: filled in by hand, with a fixed number of PID loops
    /// (sections), or with the number chosen from a list.
    /// </summary>
    public abstract class AConfiguracaoAplicacaoDoControlador
    {
        public bool PreenchimentoManual { get; set; }

        public int QuantidadePIDs { get; set; }
    }
}
