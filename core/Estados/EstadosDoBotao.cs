namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.Estados
{
    /// <summary>The look of a tappable frame: normal, pressed, disabled or in error.</summary>
    public enum EstadosDoBotao
    {
        Normal,
        Pressionado,
        Desabilitado,
        Erro,
        Habilitado,
        Ativo,
        Alerta
    }
}
