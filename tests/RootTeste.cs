/*
 * Covers the Root menu that Program.Entrar opens after signing in, checking the screen text and
 * the tank button state read from the page's view model. Maquina gives the Fertil controller, so a
 * test can set the tank quantity and watch the card update. Cards open popups, popup items open
 * pages or further popups, and Voltar or a tap outside closes them. The last test starts Root
 * directly with operation mode off.
 */
using System;
using Host;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Estados;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel;
using Solribex.Aplicacao.Fertil.BasicFertil.View;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil;
using Solribex.Presentation.View;
using Xunit;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Tests
{
    /// <summary>The main menu the sign-in starts: the tank card and the cards' popups.</summary>
    public class RootTeste
    {
        static ModeloAplicacaoControladorFertilMotorHidraulico Maquina(Sessao sessao) =>
            ModulosTeste.MaquinaDe(sessao).ControladorFertil;

        /// <summary>
        /// The cast to Root works only while Root is the page shown; after navigating away it
        /// throws InvalidCastException.
        /// </summary>
        static RootViewModel Modelo(Sessao sessao) => ((Root)sessao.Tela.Pagina).ModeloApresentacao;

        [Fact]
        public void EntrarAbreOMenuComONivelDoTanqueDaMaquina()
        {
            var sessao = Program.Entrar("ana");
            Assert.Contains("Root", sessao.Mostrar());

            Maquina(sessao).Indicadores.QuantidadeProduto1 = 350f;

            // Setting 350 on the machine must update the card text and put the button in Normal
            // once the tank is no longer empty.
            Assert.Contains("\"Tanque: 350 / 800\"", sessao.Mostrar());
            Assert.Equal(EstadosDoBotao.Normal, Modelo(sessao).OperacaoEstadoBtnTanque);
            Assert.Empty(sessao.Avisos);
        }

        [Fact]
        public void TanqueVazioFicaEmAlerta()
        {
            var sessao = Program.Entrar("ana");

            // A fresh sign-in has an empty tank, and an empty tank puts the button in Alerta.
            Assert.Equal(0f, Maquina(sessao).Indicadores.QuantidadeProduto1);
            Assert.Equal(EstadosDoBotao.Alerta, Modelo(sessao).OperacaoEstadoBtnTanque);
        }

        [Theory]
        [InlineData("Motor", "MotorRootPopUp")]
        [InlineData("Produto", "RootProdutoPopUp")]
        [InlineData("Corte", "RootCortePopUp")]
        [InlineData("Sistema", "SistemaPopUp")]
        [InlineData("GPS", "GpsPopUp")]
        [InlineData("Controlador", "ControladorRootPopUp")]
        [InlineData("Disco", "RootDiscoPopUp")]
        public void CartaoAbreSeuPopUp(string cartao, string popup)
        {
            var sessao = Program.Entrar("ana");

            sessao.Tocar(cartao);

            // The popup is identified by its runtime type name.
            Assert.Equal(popup, sessao.Tela.PopUp.GetType().Name);
            Assert.Empty(sessao.Avisos);
        }

        [Theory]
        [InlineData("Sistema", "Configuração", "ConfiguracaoDeInstalacao")]
        [InlineData("Sistema", "Sensor de trabalho", "ConfigurarSensorDeTrabalho")]
        [InlineData("Sistema", "Velocidade de trabalho", "ConfigurarVelocidadeDeTrabalho")]
        [InlineData("Sistema", "Informação", "InformacaoDoSistema")]
        [InlineData("GPS", "Informação", "InformacaoDoGps")]
        [InlineData("Motor", "Teste de calibração", "TesteDeCalibracaoSecao")]
        [InlineData("Motor", "Teste de RPM máximo", "TesteDeRpmMaximoSecao")]
        [InlineData("Motor", "Avaliar calibração", "AvaliarCalibracaoSecao")]
        [InlineData("Motor", "Teste de peso", "TesteDePesoSecao")]
        [InlineData("Motor", "Configuração avançada", "MotorConfiguracaoAvancadaPopUp")]
        [InlineData("Controlador", "Teste de peso", "TesteDePesoSecao")]
        [InlineData("Controlador", "Configuração avançada", "MotorConfiguracaoAvancadaPopUp")]
        [InlineData("Produto", "Avaliar calibração", "AvaliarCalibracaoProduto")]
        [InlineData("Produto", "Configurar tanque", "ConfigurarTanqueProduto")]
        [InlineData("Produto", "Configuração avançada", "ProdutoRootConfiguracaoAvancadaPopUp")]
        [InlineData("Corte", "Endereço", "ConfiguracaoDeEndereco")]
        [InlineData("Disco", "Configurar", "ConfigurarControleDoDiscoDistribuicao")]
        [InlineData("Disco", "Endereço", "ConfiguracaoEnderecoDisco")]
        public void ItemDoPopUpAbreSuaTela(string cartao, string item, string tela)
        {
            var sessao = Program.Entrar("ana");

            sessao.Tocar(cartao);
            sessao.Tocar(item);

            // Some items replace the popup with another popup and others open a page, so the type
            // is read from the popup if there is one and from the page otherwise.
            Assert.Equal(tela, (sessao.Tela.PopUp ?? sessao.Tela.Pagina).GetType().Name);
        }

        [Theory]
        [InlineData("Faixa de erro", "FaixaDeErroDaDose")]
        [InlineData("Inércia do corte de seção", "InerciaDoCorteDeSecao")]
        public void ConfiguracaoAvancadaDoProdutoAbreSuasTelas(string item, string tela)
        {
            var sessao = Program.Entrar("ana");

            sessao.Tocar("Produto");
            sessao.Tocar("Configuração avançada");
            sessao.Tocar(item);

            // These items must close the popup as well as open their page.
            Assert.Null(sessao.Tela.PopUp);
            Assert.Equal(tela, sessao.Tela.Pagina.GetType().Name);
        }

        [Theory]
        [InlineData("Motor", true)]
        [InlineData("Motor", false)]
        [InlineData("Tanque", true)]
        [InlineData("Tanque", false)]
        public void VoltarOuToqueForaFechaOPopUp(string cartao, bool fora)
        {
            var sessao = Program.Entrar("ana");
            // The tank card is tapped through its "tankSpreader" control.
            sessao.Tocar(cartao == "Tanque" ? "tankSpreader" : cartao);
            Assert.NotNull(sessao.Tela.PopUp);

            if (fora)
                sessao.Fora();
            else
                sessao.Voltar();

            Assert.Null(sessao.Tela.PopUp);
            // After closing, the tank button must be back in Alerta for the empty tank, and the
            // card must open its popup again.
            Assert.Equal(EstadosDoBotao.Alerta, Modelo(sessao).OperacaoEstadoBtnTanque);
            sessao.Tocar(cartao == "Tanque" ? "tankSpreader" : cartao);
            Assert.NotNull(sessao.Tela.PopUp);
        }

        [Fact]
        public void EncherOTanqueMostraONovoNivelNoMenu()
        {
            var sessao = Program.Entrar("ana");

            sessao.Tocar("tankSpreader");
            // While the tank popup is open, the button shows Pressionado.
            Assert.Equal(EstadosDoBotao.Pressionado, Modelo(sessao).OperacaoEstadoBtnTanque);
            sessao.Tocar("Encher");
            Assert.Equal("EncherTanque", sessao.Tela.Pagina.GetType().Name);
            // Completar, a 300 ms wait and then Confirmar must return to Root, where the card
            // shows the tank capacity as the new level and the button is Normal.
            sessao.Tocar("Completar");
            sessao.Esperar(TimeSpan.FromMilliseconds(300));
            sessao.Tocar("Confirmar");

            Assert.Equal("Root", sessao.Tela.Pagina.GetType().Name);
            Assert.Contains($"\"Tanque: {Maquina(sessao).Parametros.CapacidadeDoTanqueP1} / 800\"", sessao.Mostrar());
            Assert.Equal(EstadosDoBotao.Normal, Modelo(sessao).OperacaoEstadoBtnTanque);
        }

        [Fact]
        public void ForaDaOperacaoOTanqueNaoAbreOPopUp()
        {
            // Starts Root directly with the operation flag false instead of signing in, so the
            // tank button is Desabilitado and tapping it opens no popup.
            var sessao = Sessao.IniciarCom(app => app.Contexto.RunAsync<RootViewModel, (SessaoUsuario sessaoUsuario, bool operacao), Void>(
                (new SessaoUsuario("ana"), false)));

            sessao.Tocar("tankSpreader");

            Assert.Null(sessao.Tela.PopUp);
            Assert.Equal(EstadosDoBotao.Desabilitado, Modelo(sessao).OperacaoEstadoBtnTanque);
        }
    }
}
