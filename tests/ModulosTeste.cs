/*
 * Drives the Fertil app end to end through a Sessao for three machine configurations ("guia",
 * "hidraulico", "nenhum"). Each test checks the rendered screen text from Mostrar and the state of
 * the machine's Fertil controller. Every test starts from AbrirModulo, which opens the module for
 * one configuration. MaquinaDe takes the Dispositivo from the app's service container, so a test
 * can read or change controller state directly and see the screen follow. Many checks depend on
 * tap order, such as choosing a content from the left bar before one of its buttons, or dismissing
 * an alarm before changing its condition.
 */
using System;
using Host;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Xunit;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Tests
{
    /// <summary>The work modules: "Fertil+Guia", their contents, power, alarms, Configuração and Operação.</summary>
    public class ModulosTeste
    {
        /// <summary>Starts the app on a machine of the given configuration and opens "Fertil+Guia".</summary>
        internal static Sessao AbrirModulo(string configuracao)
        {
            // Program.Configuracao turns the configuration string into the machine setup, and that
            // setup decides which module variant the "Fertil+Guia" tap opens, as the first theory
            // checks.
            var sessao = Sessao.Iniciar(Program.Configuracao(configuracao));
            sessao.Tocar("Fertil+Guia");
            return sessao;
        }

        /// <summary>
        /// If GetService returns null, the cast yields null and the caller fails on its first
        /// member access.
        /// </summary>
        internal static Dispositivo MaquinaDe(App app) => (Dispositivo)app.Servicos.GetService(typeof(Dispositivo));

        /// <summary>
        /// Overload for tests that hold only the session; it goes through the session's App.
        /// </summary>
        internal static Dispositivo MaquinaDe(Sessao sessao) => MaquinaDe(sessao.App);

        [Theory]
        [InlineData("guia", "SeletorFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView", "ConteudoCentralConfiguracaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView")]
        [InlineData("hidraulico", "SeletorFertilMotorHidraulicoView", "ConteudoCentralConfiguracaoFertilMotorHidraulicoView")]
        [InlineData("nenhum", "SeletorFertilNenhumApresentacao", "ConteudoCentralConfiguracaoFertilNenhum")]
        public void FertilGuiaAbreOModuloDaConfiguracaoDaMaquinaNaConfiguracao(string configuracao, string modulo, string conteudo)
        {
            var sessao = AbrirModulo(configuracao);

            // By default the module opens on its configuration content, so the screen text must
            // start with the selector view and contain the configuration content view.
            var tela = sessao.Mostrar();
            Assert.StartsWith(modulo, tela);
            Assert.Contains(conteudo, tela);
            Assert.Empty(sessao.Avisos);
        }

        /// <summary>
        /// Each row gives a configuration, a left-bar button, the content view that button must
        /// show, and a text that only that content carries.
        /// </summary>
        [Theory]
        [InlineData("guia", "Operação", "ConteudoCentralOperacaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView", "Alarme")]
        [InlineData("guia", "Navegação", "ConteudoCentralNavegacaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView", "Tipo de Linha")]
        [InlineData("guia", "Relatorio", "ConteudoCentralRelatorioFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView", "Power")]
        [InlineData("hidraulico", "Operação", "ConteudoCentralOperacaoFertilMotorHidraulicoView", "Dose 1")]
        [InlineData("hidraulico", "Navegação", "ConteudoCentralNavegacaoFertilMotorHidraulicoView", "Barra de luz")]
        [InlineData("hidraulico", "Relatorio", "ConteudoCentralRelatorioFertilMotorHidraulicoView", "Vista")]
        // The "Nenhum" module's Operação, Navegação and Relatório are placeholders.
        [InlineData("nenhum", "Operação", "Hello Xamarin.Forms!", "Hello Xamarin.Forms!")]
        public void ABarraEsquerdaTrocaOConteudoCentral(string configuracao, string botao, string conteudo, string texto)
        {
            var sessao = AbrirModulo(configuracao);

            sessao.Tocar(botao);

            var tela = sessao.Mostrar();
            Assert.Contains(conteudo, tela);
            Assert.Contains(texto, tela);
            // The configuration content must be gone, which shows that the central content was
            // replaced rather than stacked.
            Assert.DoesNotContain("ConteudoCentralConfiguracao", tela);
            Assert.Empty(sessao.Avisos);

            // Tapping "Configuração" afterwards must bring the configuration content back, so
            // switching works in both directions.
            sessao.Tocar("Configuração");
            Assert.Contains("ConteudoCentralConfiguracao", sessao.Mostrar());
        }

        /// <summary>
        /// Sair returns to the main page without ending the session, unlike the main page's own
        /// "Voltar" in PaginaPrincipalTeste.
        /// </summary>
        [Fact]
        public void SairVoltaAPaginaPrincipal()
        {
            var sessao = AbrirModulo("hidraulico");

            sessao.Tocar("Sair");

            Assert.StartsWith("PaginaPrincipal", sessao.Mostrar());
            Assert.False(sessao.Encerrada);
        }

        [Fact]
        public void PowerLigaEDesligaAAplicacaoEOBotaoSegueOControlador()
        {
            var sessao = AbrirModulo("guia");
            var controlador = MaquinaDe(sessao).ControladorFertil;

            // One tap of Power turns the application on at the controller, and the button label
            // must read "Ligado".
            sessao.Tocar("Power");
            Assert.True(controlador.Controlador.StatusControlador.Status);
            Assert.Contains("\"Ligado\"", sessao.Mostrar());

            // Switched off on the machine itself: the button follows the controller's status.
            controlador.DefinirAplicacao(false);
            Assert.Contains("\"Desligado\"", sessao.Mostrar());

            // Two taps from the off state must end off. If the button toggled from its stale
            // "Ligado" label, the first tap would turn it off and the second on, so this shows it
            // toggles from the controller's real status.
            sessao.Tocar("Power");
            sessao.Tocar("Power");
            Assert.False(controlador.Controlador.StatusControlador.Status);
            Assert.Contains("\"Desligado\"", sessao.Mostrar());
        }

        [Fact]
        public void OBotaoPowerSegueOControladorAoReabrirOModulo()
        {
            var sessao = AbrirModulo("guia");
            sessao.Tocar("Sair");
            sessao.Tocar("Fertil+Guia");

            // The controller is switched on only after the module has been reopened, so the
            // freshly built module must also follow status changes made on the machine.
            MaquinaDe(sessao).ControladorFertil.DefinirAplicacao(true);

            Assert.Contains("\"Ligado\"", sessao.Mostrar());
        }

        [Fact]
        public void AlarmesDaMaquinaAparecemNaFaixaENoAvisoCritico()
        {
            // On opening, the tank alarm shows in the strip but the critical "Atenção!" notice
            // does not.
            var sessao = AbrirModulo("guia");
            var tela = sessao.Mostrar();
            Assert.Contains(MonitorDeAlarmes.TanqueVazio, tela);
            Assert.DoesNotContain("Atenção!", tela);

            // Tapping the alarm in the strip dismisses it.
            sessao.Tocar(MonitorDeAlarmes.TanqueVazio);
            Assert.DoesNotContain(MonitorDeAlarmes.TanqueVazio, sessao.Mostrar());

            // Switching Power on while the tank alarm holds raises the critical notice with the
            // combined "application with empty tank" alarm.
            sessao.Tocar("Power");
            tela = sessao.Mostrar();
            Assert.Contains("Atenção!", tela);
            Assert.Contains(MonitorDeAlarmes.AplicacaoComTanqueVazio, tela);

            // Fechar closes only the notice; the alarm is still listed on the Operação alarm
            // screen.
            sessao.Tocar("Fechar");
            Assert.DoesNotContain("Atenção!", sessao.Mostrar());

            sessao.Tocar("Operação");
            sessao.Tocar("Alarme");
            tela = sessao.Mostrar();
            Assert.StartsWith("Alarme", tela);
            Assert.Contains(MonitorDeAlarmes.AplicacaoComTanqueVazio, tela);
            Assert.Empty(sessao.Avisos);
        }

        [Fact]
        public void UmAlarmeSoVoltaDepoisDeSuaCondicaoPassar()
        {
            var sessao = AbrirModulo("guia");
            var maquina = MaquinaDe(sessao);
            sessao.Tocar(MonitorDeAlarmes.TanqueVazio);

            // A dismissed alarm stays hidden while its condition lasts, so setting the quantity to
            // 0 again must not bring it back.
            maquina.ControladorFertil.Indicadores.QuantidadeProduto1 = 0f;
            Assert.DoesNotContain(MonitorDeAlarmes.TanqueVazio, sessao.Mostrar());

            // Moving to 500 clears the condition, and the fall back to 0 raises the alarm anew.
            maquina.ControladorFertil.Indicadores.QuantidadeProduto1 = 500f;
            maquina.ControladorFertil.Indicadores.QuantidadeProduto1 = 0f;
            Assert.Contains(MonitorDeAlarmes.TanqueVazio, sessao.Mostrar());
        }

        [Fact]
        public void OAlarmeDoTanqueVemNoNivelDeAlarmeDaTelaDoTanque()
        {
            var sessao = AbrirModulo("guia");
            // With 300 in the tank the alarm is dismissed first, so only the value confirmed on
            // the tank screen can bring it back.
            MaquinaDe(sessao).ControladorFertil.Indicadores.QuantidadeProduto1 = 300f;
            sessao.Tocar(MonitorDeAlarmes.TanqueVazio);

            sessao.Tocar("Reservatório");
            // Typing 500 and confirming puts the threshold above the 300 now in the tank, so the
            // dismissed tank alarm must show again.
            sessao.Digitar("4", "500");
            sessao.Tocar("Confirmar");

            Assert.Contains(MonitorDeAlarmes.TanqueVazio, sessao.Mostrar());
        }

        /// <summary>
        /// A null item means the block opens its screen directly; otherwise the block opens a menu
        /// and the item is tapped next.
        /// </summary>
        [Theory]
        [InlineData("guia", "btnAplicativo", "Informações de Sistema", "InformacaoDoSistema")]
        [InlineData("guia", "btnGPS", "Informação", "InformacaoDoGps")]
        [InlineData("guia", "btnMotor", "Configuração Avançada", "MotorConfiguracaoAvancadaPopUp")]
        [InlineData("guia", "btnCalibrar", "Teste de RPM Máximo", "TesteDeRpmMaximoSecao")]
        [InlineData("guia", "Reservatório", null, "ConfigurarTanqueProduto")]
        [InlineData("hidraulico", "Sistema", "Configuração do Aplicativo", "ConfiguracaoAplicativo")]
        [InlineData("nenhum", "Aplicativo", "Informações de Sistema", "InformacaoDoSistema")]
        public void UmItemDeMenuDaConfiguracaoAbreSuaTela(string configuracao, string bloco, string item, string tela)
        {
            var sessao = AbrirModulo(configuracao);

            sessao.Tocar(bloco);
            if (item != null)
                sessao.Tocar(item);

            // The screen name is matched together with the trailing " #", so a name that is only
            // the start of a longer view name does not pass.
            Assert.Contains(tela + " #", sessao.Mostrar());
        }

        [Theory]
        [InlineData("Configuração de Implemento", "ConfigurarSecao")]
        public void OSubmenuDoVeiculoAbreATelaDeSeuNome(string item, string tela)
        {
            var sessao = AbrirModulo("guia");

            // The vehicle submenu sits two levels deep, under btnAplicativo and then "Configuração
            // Avançada do Veículo".
            sessao.Tocar("btnAplicativo");
            sessao.Tocar("Configuração Avançada do Veículo");
            sessao.Tocar(item);

            Assert.Contains(tela + " #", sessao.Mostrar());
        }

        [Fact]
        public void DeslocamentoDeAntenaMostraADistanciaDaMaquinaEGravaAConfirmada()
        {
            var sessao = AbrirModulo("guia");
            sessao.Tocar("btnAplicativo");
            sessao.Tocar("Configuração Avançada do Veículo");

            sessao.Tocar("Deslocamento de Antena");
            // The antenna offset screen must come up with its entry filled.
            Assert.Contains("Entry \"3\"", sessao.Mostrar());
            // "4,5" is typed with a comma and must be stored as 4.5, so the entry is read with a
            // comma as the decimal separator.
            sessao.Digitar("3", "4,5");
            sessao.Tocar("Confirmar");

            Assert.Equal(4.5f, MaquinaDe(sessao).ControladorFertil.Parametros.DistanciaEntreGpsAplicacao);
        }

        [Theory]
        [InlineData("Configuração", "Dose", "DoseTeorica #")]
        [InlineData("Operação", "Alarme", "Alarme #")]
        public void ABarraDireitaDoModuloGuiaAbreSuasTelas(string conteudo, string botao, string tela)
        {
            // The right-bar buttons belong to the content chosen first, so the content is tapped
            // before the button.
            var sessao = AbrirModulo("guia");
            sessao.Tocar(conteudo);

            sessao.Tocar(botao);

            Assert.Contains(tela, sessao.Mostrar());
        }

        [Fact]
        public void VoltarDoAparelhoFechaOMenuDeContexto()
        {
            var sessao = AbrirModulo("guia");
            sessao.Tocar("btnAplicativo");
            Assert.Contains("MenuContexto", sessao.Mostrar());

            // The device back button must close the context menu popup and leave the module
            // selector as the page.
            sessao.Voltar();

            Assert.Null(sessao.Tela.PopUp);
            Assert.Contains("SeletorFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView #", sessao.Mostrar());
        }

        [Theory]
        [InlineData("guia", "Dose 2", 250f)]
        [InlineData("hidraulico", "Dose 3", 300f)]
        public void UmaDoseEnviaADoseDosParametrosAoControlador(string configuracao, string botao, float dose)
        {
            var sessao = AbrirModulo(configuracao);
            var controlador = MaquinaDe(sessao).ControladorFertil;
            sessao.Tocar("Operação");
            // In the guia Operação, Taxa Fixa has to be chosen before a dose button is tapped; the
            // hidraulico Operação shows the doses directly.
            if (configuracao == "guia")
                sessao.Tocar("Taxa Fixa");

            sessao.Tocar(botao);

            // The dose must reach three places: the current command, the controller's theoretical
            // dose and the screen label. For example, guia "Dose 2" gives 250 in all three.
            Assert.Equal(dose, controlador.ComandoAtual.DoseProduto1);
            Assert.Equal(dose, controlador.Sensores.DoseTeorica);
            Assert.Contains($"\"{dose}\"", sessao.Mostrar());
        }

        [Fact]
        public void ATaxaSoEEnviadaQuandoMuda()
        {
            var sessao = AbrirModulo("guia");
            var controlador = MaquinaDe(sessao).ControladorFertil;
            sessao.Tocar("Operação");
            // A dose written on the command but not sent: the theoretical dose shows whether a
            // command reached the controller.
            controlador.ComandoAtual.DoseProduto1 = 180f;

            // Taxa Fixa is already the mode in use, so tapping it sends nothing and the
            // theoretical dose keeps its earlier value rather than 180.
            sessao.Tocar("Taxa Fixa");
            Assert.False(controlador.ComandoAtual.TaxaVariada);
            Assert.NotEqual(180f, controlador.Sensores.DoseTeorica);

            // Taxa Variada changes the mode, so the command is sent and the 180 written earlier
            // turns up as the theoretical dose.
            sessao.Tocar("Taxa Variada");
            Assert.True(controlador.ComandoAtual.TaxaVariada);
            Assert.Equal(180f, controlador.Sensores.DoseTeorica);
        }

        [Fact]
        public void AOperacaoDoGuiaNaoDeixaACapacidadeAbaixoDaQuantidadeNoTanque()
        {
            var sessao = AbrirModulo("guia");
            var controlador = MaquinaDe(sessao).ControladorFertil;
            controlador.Indicadores.QuantidadeProduto1 = 1200f;

            // With 1200 in the tank, opening Operação must raise the tank capacity parameter to
            // 1200 so that it is not below the quantity.
            sessao.Tocar("Operação");

            Assert.Equal(1200f, controlador.Parametros.CapacidadeDoTanqueP1);
        }

        [Theory]
        [InlineData("guia", "btnOperacaoTanque", "Encher")]
        [InlineData("hidraulico", "frmOperacaoTanque", "Encher")]
        [InlineData("hidraulico", "tankSpreader", null)]
        public void OTanqueDaOperacaoAbreEncherTanque(string configuracao, string tanque, string item)
        {
            var sessao = AbrirModulo(configuracao);
            sessao.Tocar("Operação");

            // The tank control is named differently in each configuration; hidraulico's
            // "tankSpreader" opens the fill screen without a menu item.
            sessao.Tocar(tanque);
            if (item != null)
                sessao.Tocar(item);

            Assert.Contains("EncherTanque #", sessao.Mostrar());
        }
    }
}
