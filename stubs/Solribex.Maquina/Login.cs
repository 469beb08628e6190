// Stand-in for the sign-in service, which is not rebuilt: the session of a signed-in user.
namespace Solribex.Aplicacao.Login.Aplicacao.Login
{
    public class SessaoUsuario
    {
        public SessaoUsuario(string usuario)
        {
            Usuario = usuario;
        }

        public string Usuario { get; }
    }
}
