/*
 * Checks the main page that a plain Sessao.Iniciar opens, with its title and the "Fertil+Guia"
 * button and no warnings, and checks that the header's Voltar ends the app.
 */
using Host;
using Xunit;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Tests
{
    public class PaginaPrincipalTeste
    {
        [Fact]
        public void AbreComOTituloEOBotaoFertilGuia()
        {
            var sessao = Sessao.Iniciar();

            var tela = sessao.Mostrar();

            Assert.Contains("PaginaPrincipal", tela);
            Assert.Contains("\"Aplicativo Fertil\"", tela);
            Assert.Contains("Fertil+Guia", tela);
            Assert.Empty(sessao.Avisos);
        }

        [Fact]
        public void VoltarDoCabecalhoEncerraOAplicativo()
        {
            var sessao = Sessao.Iniciar();

            sessao.Tocar("Voltar");

            Assert.True(sessao.Encerrada);
        }
    }
}
