/*
 * Drives the fertiliser settings screens through a Sessao and checks that what the user types,
 * picks or taps reaches the machine's parameters and shows again when the screen reopens. Each
 * test starts a session whose script runs one or more screens through the presentation context,
 * then acts on the numbered controls. It reads the machine's values back through the fertiliser
 * controller. Each RunAsync in the script completes only when that screen finishes, so the
 * script's next screen opens after the user confirms, cancels or goes back.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Host;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
using Solribex.Maquina.Comunicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil;
using Xunit;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Tests
{
    /// <summary>
    /// Field numbers start at 3 because the header takes [1] and [2], so a screen's n-th field
    /// (counting from zero) is control n + 3.
    /// </summary>
    public class ConfiguracoesTeste
    {
        // Each screen as its menu opens it. The header is [1] Cancelar, [2] Confirmar; the fields follow.
        static readonly Dictionary<string, Func<App, Task>> Telas = new Dictionary<string, Func<App, Task>>
        {
            ["ConfiguracaoAplicativo"] = app => app.Contexto.RunAsync<ConfiguracaoAplicativoViewModel, Void, Void>(Void.Value),
            ["ConfigurarTanqueProduto"] = app => app.Contexto.RunAsync<ConfigurarTanqueProdutoViewModel, Void, Void>(Void.Value),
            ["ConfigurarVelocidadeDeTrabalho"] = app => app.Contexto.RunAsync<ConfigurarVelocidadeDeTrabalhoViewModel, Void, Void>(Void.Value),
            ["FaixaDeErroDaDose"] = app => app.Contexto.RunAsync<FaixaDeErroDaDoseViewModel, Void, Void>(Void.Value),
            ["InerciaDoCorteDeSecao"] = app => app.Contexto.RunAsync<InerciaDoCorteDeSecaoViewModel, Void, Void>(Void.Value),
            ["ConfiguracaoDePulsos"] = app => app.Contexto.RunAsync<ConfiguracaoDePulsosViewModel, Void, Void>(Void.Value),
            ["ConfiguracaoDeControle"] = app => app.Contexto.RunAsync<ConfiguracaoDeControleViewModel, Void, Void>(Void.Value),
            ["ConfiguracaoDeEndereco"] = app => app.Contexto.RunAsync<ConfiguracaoDeEnderecoViewModel, Void, Void>(Void.Value),
            ["ConfiguracaoEnderecoDisco"] = app => app.Contexto.RunAsync<ConfiguracaoEnderecoDiscoViewModel, Void, Void>(Void.Value),
            ["ConfiguracaoEnderecoSensorDeTrabalho"] = app => app.Contexto.RunAsync<ConfiguracaoEnderecoSensorDeTrabalhoViewModel, Void, Void>(Void.Value),
            ["ConfigurarAntena"] = app => app.Contexto.RunAsync<ConfigurarAntenaViewModel, Void, Void>(Void.Value),
            ["EncherTanque"] = app => app.Contexto.RunAsync<EncherTanqueViewModel, Void, Void>(Void.Value),
        };

        /// <summary>Opens the screen, and again each time the user leaves it.</summary>
        static Sessao Abrir(string tela, int vezes = 2) =>
            Sessao.IniciarCom(async app =>
            {
                // With the default of two runs, a confirm or cancel ends the first run and the
                // same screen opens again, so Mostrar then shows the reopened screen. With one
                // run, leaving the screen ends the script.
                for (var i = 0; i < vezes; i++)
                    await Telas[tela](app);
            });

        /// <summary>
        /// Every call reads the same session's machine, so a controller taken before the user acts
        /// still shows the values written afterwards.
        /// </summary>
        static ModeloAplicacaoControladorFertil Controlador(Sessao sessao) =>
            ModulosTeste.MaquinaDe(sessao).ControladorFertil;

        /// <summary>
        /// Reads a parameter by its property name through reflection, so the InlineData lists can
        /// name the fields as text; a name with no matching property makes GetValue fail on a null
        /// PropertyInfo.
        /// </summary>
        static object Parametro(ParametrosFertil parametros, string nome) =>
            typeof(ParametrosFertil).GetProperty(nome).GetValue(parametros);

        /// <summary>
        /// Each row names a screen and its parameters in field order: the first name belongs to
        /// control [3], the second to [4], and so on.
        /// </summary>
        [Theory]
        [InlineData("ConfigurarTanqueProduto", "CapacidadeDoTanqueP1,NivelDeAlarmeP1")]
        [InlineData("ConfigurarVelocidadeDeTrabalho", "VelocidadeTeoricaDeTrabalho")]
        [InlineData("FaixaDeErroDaDose", "FaixaDeErroParaNaoMostrarNaTela,FaixaDeErroParaNaoRegistrarNaTelemetria")]
        [InlineData("InerciaDoCorteDeSecao", "TempoAberturaDaSecao,TempoFechamentoDaSecao")]
        [InlineData("ConfiguracaoDePulsos", "QuantidadePulsosDoSensorMotor")]
        [InlineData("ConfiguracaoDeControle", "ConstanteProporcional,ConstanteIntegrativoInvertido,ConstanteDerivativo,MaximoIncremento,ParaNaoAtuarNoControle,RpmMinimo,AberturaDaValvulaNaPartida,AberturaMaximaDaValvula,AberturaMinimaDaValvula")]
        public void CampoConfirmadoVaiParaAMaquinaEApareceAoReabrir(string tela, string parametros)
        {
            var sessao = Abrir(tela);
            var controlador = Controlador(sessao);
            var nomes = parametros.Split(',');
            for (var i = 0; i < nomes.Length; i++)
            {
                // The field must first show the machine's current value before it is overwritten.
                // For example, ConfigurarTanqueProduto's control [3] shows CapacidadeDoTanqueP1,
                // and control [4] shows NivelDeAlarmeP1.
                Assert.Contains($"[{i + 3}] ProportionalFloatEntry \"{Parametro(controlador.Parametros, nomes[i])}\"", sessao.Mostrar());
                // Types 41 into control [3], 42 into [4], and so on, so each parameter gets its
                // own value and a mix-up between fields shows up.
                sessao.Digitar((i + 3).ToString(), (41 + i).ToString());
            }

            sessao.Tocar("Confirmar");

            var reaberta = sessao.Mostrar();
            for (var i = 0; i < nomes.Length; i++)
            {
                // After Confirmar, CapacidadeDoTanqueP1 must hold 41 and NivelDeAlarmeP1 42, and
                // the second run of the screen must show the same numbers.
                Assert.Equal(41f + i, Parametro(controlador.Parametros, nomes[i]));
                Assert.Contains($"[{i + 3}] ProportionalFloatEntry \"{41 + i}\"", reaberta);
            }
            // No warning may have been raised on the way.
            Assert.Empty(sessao.Avisos);
        }

        [Theory]
        [InlineData("ConfiguracaoAplicativo", "5", "", "[5] OutlinedFloatEntry \"12\"")]
        [InlineData("FaixaDeErroDaDose", "3", "abc", "[3] ProportionalFloatEntry \"5\"")]
        public void CampoRecusadoMostraOValorDaMaquinaAoReabrir(string tela, string campo, string digitado, string reaberto)
        {
            // An empty width on ConfiguracaoAplicativo and a non-number on FaixaDeErroDaDose are
            // both refused; the reopened field shows the machine's value, 12 and 5, not the typed
            // text.
            var sessao = Abrir(tela);
            sessao.Digitar(campo, digitado);

            sessao.Tocar("Confirmar");

            Assert.Contains(reaberto, sessao.Mostrar());
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void CancelarOuVoltarFechaSemGravar(bool botaoVoltarDoAparelho)
        {
            // One run only, so that closing the tank screen returns to ConfiguracaoAplicativo
            // instead of ending the script.
            var sessao = Abrir("ConfiguracaoAplicativo", 1);
            // Control 4 opens ConfigurarTanqueProduto on top of the application screen, whose
            // first field takes the capacity.
            sessao.Tocar("4");
            sessao.Digitar("3", "1500");

            // The platform's back and the header's Cancelar must behave the same: the nested tank
            // screen closes and its edit is dropped.
            if (botaoVoltarDoAparelho)
                sessao.Voltar();
            else
                sessao.Tocar("Cancelar");

            // The capacity label and the machine both stay at 1000, the value before the edit.
            Assert.Contains("ProportionalLabel \"1000Kg\"", sessao.Mostrar());
            Assert.Equal(1000f, Controlador(sessao).Parametros.CapacidadeDoTanqueP1);
        }

        [Fact]
        public void CapacidadeVaziaFicaSemValorNaMaquina()
        {
            // The tank screen runs first and the application screen opens only after it finishes,
            // so its label reflects what the tank screen stored.
            var sessao = Sessao.IniciarCom(async app =>
            {
                await Telas["ConfigurarTanqueProduto"](app);
                await Telas["ConfiguracaoAplicativo"](app);
            });
            // Clearing the capacity stores no value at all, not zero, and the label shows the unit
            // with no number.
            sessao.Digitar("3", "");

            sessao.Tocar("Confirmar");

            Assert.Null(Controlador(sessao).Parametros.CapacidadeDoTanqueP1);
            Assert.Contains("ProportionalLabel \"Kg\"", sessao.Mostrar());
        }

        [Fact]
        public void AplicativoConfirmaNomeELarguraEMostraAoReabrir()
        {
            var sessao = Abrir("ConfiguracaoAplicativo");
            var controlador = Controlador(sessao);
            var tela = sessao.Mostrar();
            Assert.Contains("ProportionalEntry \"Produto 1\"", tela);
            Assert.Contains("OutlinedFloatEntry \"12\"", tela);
            Assert.Contains("ProportionalLabel \"1000Kg\"", tela);
            // Control 3 is the product name and control 5 the implement width, as the label check
            // above shows the capacity between them at control 4.
            sessao.Digitar("3", "Ureia");
            sessao.Digitar("5", "18");

            sessao.Tocar("Confirmar");

            Assert.Equal("Ureia", controlador.Parametros.NomeProdutoP1);
            Assert.Equal(18f, controlador.Parametros.LarguraDoImplemento);
            tela = sessao.Mostrar();
            Assert.Contains("ProportionalEntry \"Ureia\"", tela);
            Assert.Contains("OutlinedFloatEntry \"18\"", tela);
            Assert.Empty(sessao.Avisos);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void AplicativoCanceladoDevolveACopiaEditavel(bool botaoVoltarDoAparelho)
        {
            // Two runs so that the reopened screen's contents can be checked after the cancel.
            var sessao = Abrir("ConfiguracaoAplicativo");
            var controlador = Controlador(sessao);
            sessao.Digitar("3", "Ureia");

            if (botaoVoltarDoAparelho)
                sessao.Voltar();
            else
                sessao.Tocar("Cancelar");

            // Cancel must put back the machine's values and also reset the editable copy, so that
            // the next opening does not show the abandoned name.
            Assert.Equal("Produto 1", controlador.Parametros.NomeProdutoP1);
            Assert.Equal("Produto 1", controlador.ParametrosEditavel.NomeProdutoP1);
            Assert.Contains("ProportionalEntry \"Produto 1\"", sessao.Mostrar());
        }

        [Fact]
        public void AplicativoCanceladoDepoisDoTanqueConfirmadoGuardaSoOTanque()
        {
            var sessao = Abrir("ConfiguracaoAplicativo");
            var controlador = Controlador(sessao);
            sessao.Digitar("3", "Ureia");
            sessao.Digitar("5", "18");
            // Opens the tank screen while name and width are still unconfirmed edits on the
            // application screen.
            sessao.Tocar("4");
            sessao.Digitar("3", "1500");
            sessao.Tocar("Confirmar");
            // Returning from the nested screen keeps the application screen's pending edits.
            Assert.Contains("ProportionalEntry \"Ureia\"", sessao.Mostrar());

            sessao.Tocar("Cancelar");

            // Cancelling the application screen drops only its own edits (name back to Produto 1,
            // width back to 12); the 1500 confirmed on the tank screen stays on the machine.
            Assert.Equal(("Produto 1", 12f, 1500f), (controlador.Parametros.NomeProdutoP1, controlador.Parametros.LarguraDoImplemento, controlador.Parametros.CapacidadeDoTanqueP1));
            var tela = sessao.Mostrar();
            Assert.Contains("ProportionalEntry \"Produto 1\"", tela);
            Assert.Contains("ProportionalLabel \"1500Kg\"", tela);
        }

        [Fact]
        public void AplicativoAbreOTanqueEMostraANovaCapacidade()
        {
            var sessao = Abrir("ConfiguracaoAplicativo", 1);

            sessao.Tocar("4");
            Assert.Contains("ConfigurarTanqueProduto", sessao.Mostrar());
            sessao.Digitar("3", "1500");
            sessao.Tocar("Confirmar");

            Assert.Contains("ProportionalLabel \"1500Kg\"", sessao.Mostrar());
            // Control 6 opens the working speed screen, which the screen's listing then shows.
            sessao.Tocar("6");
            Assert.Contains("ConfigurarVelocidadeDeTrabalho", sessao.Mostrar());
        }

        [Theory]
        [InlineData("ConfiguracaoDeEndereco", "EnderecoModuloMotorProduto", "EnderecoSaidaMotorProduto")]
        [InlineData("ConfiguracaoEnderecoDisco", "EnderecoModuloDisco", "EnderecoSaidaDisco")]
        [InlineData("ConfiguracaoEnderecoSensorDeTrabalho", "EnderecoModuloSensorDeTrabalho", "EnderecoSaidaSensorDeTrabalho")]
        public void EnderecoEscolhidoVaiParaAMaquina(string tela, string modulo, string saida)
        {
            var sessao = Abrir(tela);
            var controlador = Controlador(sessao);
            var enderecos = sessao.Mostrar();
            // Both pickers offer addresses 1 to 8 and start at the machine's current module and
            // output.
            Assert.Contains($"[3] Picker \"{Parametro(controlador.Parametros, modulo)}\" (escolher: 1 | 2 | 3 | 4 | 5 | 6 | 7 | 8)", enderecos);
            Assert.Contains($"[4] Picker \"{Parametro(controlador.Parametros, saida)}\" (escolher: 1 | 2 | 3 | 4 | 5 | 6 | 7 | 8)", enderecos);
            sessao.Escolher("3", "7");
            sessao.Escolher("4", "5");

            sessao.Tocar("Confirmar");

            Assert.Equal(7, Parametro(controlador.Parametros, modulo));
            Assert.Equal(5, Parametro(controlador.Parametros, saida));
            Assert.Contains("[3] Picker \"7\"", sessao.Mostrar());
            Assert.Empty(sessao.Avisos);
        }

        [Fact]
        public void AntenaEscolheTipoPortaDoTabletEBaudrate()
        {
            // The serial ports are static state read by the antenna screen, so they are set before
            // the session starts; tests run one at a time, so this cannot leak into a parallel
            // test.
            PortasSeriais.Detectadas = new[] { "COM1", "COM2" };
            var sessao = Abrir("ConfigurarAntena");
            var controlador = Controlador(sessao);
            var tela = sessao.Mostrar();
            Assert.Contains("[3] Picker \"Receptor GNSS\" (escolher: Receptor GNSS | Simulador)", tela);
            // No port is chosen yet, so the picker shows the empty marker.
            Assert.Contains("[4] Picker \"<nenhum>\" (escolher: COM1 | COM2)", tela);
            Assert.Contains("[5] Picker \"115200\" (escolher: 4800 | 9600 | 19200 | 38400 | 57600 | 115200)", tela);
            sessao.Escolher("3", "Simulador");
            sessao.Escolher("4", "COM2");
            sessao.Escolher("5", "9600");

            sessao.Tocar("Confirmar");

            Assert.Equal("Simulador", controlador.Parametros.TipoAntena);
            Assert.Equal("COM2", controlador.Parametros.NomeDaPortaSerial);
            Assert.Equal(9600, controlador.Parametros.Baudrate);
            Assert.Contains("[4] Picker \"COM2\"", sessao.Mostrar());
            Assert.Empty(sessao.Avisos);
        }

        [Theory]
        [InlineData("300", 300f)]
        [InlineData("", 0f)]
        public void EncherTanqueGravaAQuantidadeDigitada(string digitado, float quantidade)
        {
            var sessao = Abrir("EncherTanque");
            sessao.Digitar("3", digitado);

            sessao.Tocar("Confirmar");

            Assert.Equal(quantidade, Controlador(sessao).Indicadores.QuantidadeProduto1);
            Assert.Contains($"ProportionalFloatEntry \"{quantidade}\"", sessao.Mostrar());
        }

        [Fact]
        public void CompletarEncheAteACapacidadeComABarraAteOFim()
        {
            var sessao = Abrir("EncherTanque", 1);
            sessao.Digitar("3", "300");
            // The bar shows the typed amount against the capacity: 300 of 1000 is 30%.
            Assert.Contains("Label \"30%\"", sessao.Mostrar());

            sessao.Tocar("Completar");

            // While the fill runs, the Completar frame is disabled.
            Assert.Contains("ProportionalFrame (tocar, desabilitado)", sessao.Mostrar());
            // After the wait, the field holds the capacity of 1000, the frame is enabled again and
            // the bar reads 100%.
            sessao.Esperar(TimeSpan.FromMilliseconds(500));
            var tela = sessao.Mostrar();
            Assert.Contains("[3] ProportionalFloatEntry \"1000\"", tela);
            Assert.Contains("[4] ProportionalFrame (tocar)", tela);
            Assert.Contains("Label \"100%\"", tela);
            // Completing only changes what the screen shows; the machine keeps 0 until Confirmar
            // writes the 1000.
            Assert.Equal(0f, Controlador(sessao).Indicadores.QuantidadeProduto1);
            sessao.Tocar("Confirmar");
            Assert.Equal(1000f, Controlador(sessao).Indicadores.QuantidadeProduto1);
            Assert.Empty(sessao.Avisos);
        }

    }
}
