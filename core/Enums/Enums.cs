namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.Enums
{
    /// <summary>The content a module shows in its centre.</summary>
    public enum EnumTelaRoot
    {
        Configuracao,
        Operacao,
        Navegacao,
        Relatorio
    }

    /// <summary>The menus of a controller panel.</summary>
    public enum ListaTipoControlador
    {
        Configuracao,
        Armazenagem,
        Menu1,
        Menu2,
        Menu3,
        Menu4,
        Menu5,
        Menu6,
        Menu7,
        Menu8,
        Menu9,
        Menu10,
        Menu11
    }
}
