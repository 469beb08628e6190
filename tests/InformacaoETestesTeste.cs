/*
 * Tests that drive the fertilizer application's information pages, electronics address pages,
 * machine test screens and calibration evaluation through a Sessao host, much as an operator
 * would. Each test opens a view model as the first screen and interacts with it through Tocar,
 * Escolher, Digitar, Fora and Voltar. It lets timed work run with Esperar, then checks the
 * rendered text from Mostrar, the page's ModeloApresentacao, or the hydraulic-motor controller
 * reached through ModulosTeste.MaquinaDe. Parameter edits go through AlterarParametros, so a page
 * that is already open is asserted against the new values. Textos reduces the screen to its quoted
 * strings so that a whole table row can be matched as one substring.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Host;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Estados;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Avaliacao;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Informacao;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Teste;
using Solribex.Aplicacao.Fertil.BasicFertil.View.Informacao;
using Solribex.Aplicacao.Fertil.BasicFertil.View.Teste;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil;
using Solribex.Presentation.View;
using Xunit;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Tests
{
    /// <summary>Information pages, electronics address pages, the machine tests and the calibration checks.</summary>
    public class InformacaoETestesTeste
    {
        /// <summary>
        /// Starts a session whose first screen is TModelo, run with no argument and no result, both
        /// typed as Void.
        /// </summary>
        static Sessao Abrir<TModelo>() => Sessao.IniciarCom(app => app.Contexto.RunAsync<TModelo, Void, Void>(Void.Value));

        /// <summary>
        /// Only "disco" and "sensor" are matched explicitly; any other value, including "produto",
        /// opens the product address page.
        /// </summary>
        static Sessao Abrir(string pagina) =>
            pagina == "disco" ? Abrir<EnderecoDaEletronicaDiscoViewModel>()
            : pagina == "sensor" ? Abrir<EnderecoDaEletronicaSensorDeTrabalhoViewModel>()
            : Abrir<EnderecoDaEletronicaProdutoViewModel>();

        /// <summary>
        /// Tests read measured results and the running state from this controller rather than from
        /// the screen.
        /// </summary>
        static ModeloAplicacaoControladorFertilMotorHidraulico Maquina(Sessao sessao) =>
            ModulosTeste.MaquinaDe(sessao).ControladorFertil;

        static void AlterarParametros(Sessao sessao, Action<ParametrosFertil> alterar)
        {
            var maquina = Maquina(sessao);
            // Edits go to ParametrosEditavel and only take effect when the change command runs;
            // setting Parametros directly would skip that path.
            alterar(maquina.ParametrosEditavel);
            maquina.ComandoAlteraParametro.Execute(null);
            // Processar lets pending work finish, so bound screens show the change before the
            // caller asserts on them.
            sessao.Processar();
        }

        /// <summary>Lets the test run until its bar has moved.</summary>
        static void EsperarProgresso(Sessao sessao, Func<double> progresso)
        {
            // This waits at most 100 × 20 ms, about 2 s, and stops at the first nonzero value. It
            // does not fail on timeout, so callers assert the progress range themselves.
            for (var i = 0; i < 100 && progresso() == 0; i++)
                sessao.Esperar(TimeSpan.FromMilliseconds(20));
        }

        /// <summary>
        /// This uses the current culture, as the asserted screen text does, so expected numbers
        /// carry the same decimal and group separators.
        /// </summary>
        static string Numero(float valor, string formato) => valor.ToString(formato, CultureInfo.CurrentCulture);

        /// <summary>The screen's texts in order, joined by "|".</summary>
        static string Textos(Sessao sessao) =>
            string.Join("|", Regex.Matches(sessao.Mostrar(), "\"([^\"]*)\"").Cast<Match>().Select(m => m.Groups[1].Value));

        /// <summary>
        /// Each information page must contain its expected text, and Voltar must end the session
        /// without warnings.
        /// </summary>
        [Theory]
        [InlineData("sistema", "7232738557952")]
        [InlineData("gps", "748 m")]
        public void InformacaoMostraSeuTextoEVoltarFecha(string pagina, string texto)
        {
            // Any value other than "sistema" opens the GPS page.
            var sessao = pagina == "sistema" ? Abrir<InformacaoDoSistemaViewModel>() : Abrir<InformacaoDoGpsViewModel>();

            Assert.Contains(texto, sessao.Mostrar());
            sessao.Tocar("Voltar");

            Assert.True(sessao.Encerrada);
            Assert.Empty(sessao.Avisos);
        }

        /// <summary>
        /// In the address screen, pickers "3" and "4" get 5 and 7, and the node's table row must
        /// then show those values. The product case expects the Motor 1 row followed by the Seção 1
        /// row, which shows a single 5.
        /// </summary>
        [Theory]
        [InlineData("disco", "frmDiscoEndereco", "Disco 1|5|7|Chicote do disco")]
        [InlineData("sensor", "frmSensorEnderecoTrabalho", "Sensor de trabalho|5|7|Chicote do sensor")]
        [InlineData("produto", "Motor 1", "Motor|Motor 1|5|7|Chicote do produto|Corte|Seção 1|5|Chicote do produto")]
        public void TabelaMostraOEnderecoConfiguradoNaTelaDeEndereco(string pagina, string nodo, string linha)
        {
            var sessao = Abrir(pagina);

            // Tapping the node opens its pop-up, and its "Endereço" item opens the address screen.
            sessao.Tocar(nodo);
            sessao.Tocar("Endereço");
            sessao.Escolher("3", "5");
            sessao.Escolher("4", "7");
            sessao.Tocar("Confirmar");

            // Textos joins adjacent quoted strings with "|", so cells of one row match as a single
            // substring, such as "Disco 1|5|7|Chicote do disco".
            Assert.Contains(linha, Textos(sessao));
            Assert.Empty(sessao.Avisos);
        }

        [Fact]
        public void ComponentesNoMesmoEnderecoFicamEmErro()
        {
            var sessao = Abrir<EnderecoDaEletronicaDiscoViewModel>();
            var pagina = (EnderecoDaEletronicaDisco)sessao.Tela.Pagina;
            Assert.Equal(EstadosDoBotao.Normal, pagina.ModeloApresentacao.EstadoBtnSensorEnderecoDisco);

            // This copies the product motor's module and output onto the disc, so two components
            // share one address. The page that is already open must switch the disc button to Erro
            // without being reopened.
            AlterarParametros(sessao, p =>
            {
                p.EnderecoModuloDisco = p.EnderecoModuloMotorProduto;
                p.EnderecoSaidaDisco = p.EnderecoSaidaMotorProduto;
            });

            Assert.Equal(EstadosDoBotao.Erro, pagina.ModeloApresentacao.EstadoBtnSensorEnderecoDisco);
        }

        /// <summary>
        /// Each node's pop-up item must close the pop-up and open the named page. The product's
        /// Motor 1 node offers both Controle and Pulsos.
        /// </summary>
        [Theory]
        [InlineData("disco", "frmDiscoEndereco", "Endereço", "ConfiguracaoEnderecoDisco")]
        [InlineData("sensor", "frmSensorEnderecoTrabalho", "Endereço", "ConfiguracaoEnderecoSensorDeTrabalho")]
        [InlineData("produto", "Motor 1", "Controle", "ConfiguracaoDeControle")]
        [InlineData("produto", "Motor 1", "Pulsos", "ConfiguracaoDePulsos")]
        [InlineData("produto", "Seção 1", "Endereço", "ConfiguracaoDeEndereco")]
        public void NodoAbreSeuPopUpEOItemAbreSuaTela(string pagina, string nodo, string item, string tela)
        {
            var sessao = Abrir(pagina);

            sessao.Tocar(nodo);
            Assert.NotNull(sessao.Tela.PopUp);
            sessao.Tocar(item);

            Assert.Null(sessao.Tela.PopUp);
            // The page is compared by type name, so renaming a page class breaks this expectation.
            Assert.Equal(tela, sessao.Tela.Pagina.GetType().Name);
        }

        /// <summary>
        /// The first Testar opens the warning pop-up, and the second confirms it and starts the
        /// motor, which turns the button into Parar.
        /// </summary>
        [Fact]
        public void TesteDeRpmPerguntaRodaEGuardaORpmMaximo()
        {
            var sessao = Abrir<TesteDeRpmMaximoSecaoViewModel>();
            var maquina = Maquina(sessao);

            sessao.Tocar("Testar");
            Assert.Contains("AvisoTesteRpmPopUp", sessao.Mostrar());
            sessao.Tocar("Testar");
            Assert.Contains("\"Parar\"", sessao.Mostrar());
            Assert.True(maquina.TestandoMotor);
            // The test relies on 300 ms being enough in this host for the run to reach 100 of 100.
            sessao.Esperar(TimeSpan.FromMilliseconds(300));

            var tela = sessao.Mostrar();
            Assert.True(maquina.RpmMaximoMedido > 0);
            // With N0 in en-US, 1234.6 would render "1,235", and the screen must show exactly that
            // string.
            Assert.Contains($"\"{Numero(maquina.RpmMaximoMedido, "N0")}\"", tela);
            // Progress reads "n de 100". After the run ends, the button reads Testar again.
            Assert.Contains("\"100 de 100\"", tela);
            Assert.Contains("\"Testar\"", tela);
            Assert.Empty(sessao.Avisos);
        }

        /// <summary>
        /// Dismissing the warning with Voltar or with a tap outside must close it without starting
        /// the motor or measuring anything.
        /// </summary>
        [Theory]
        [InlineData("voltar")]
        [InlineData("fora")]
        public void AvisoRespondidoSemConfirmarNaoRodaOTeste(string resposta)
        {
            var sessao = Abrir<TesteDeRpmMaximoSecaoViewModel>();

            sessao.Tocar("Testar");
            if (resposta == "voltar")
                sessao.Tocar("Voltar");
            else
                sessao.Fora();
            sessao.Esperar(TimeSpan.FromMilliseconds(200));

            Assert.Null(sessao.Tela.PopUp);
            Assert.False(Maquina(sessao).TestandoMotor);
            // A zero RpmMaximoMedido shows that no measurement was stored.
            Assert.Equal(0f, Maquina(sessao).RpmMaximoMedido);
            Assert.Contains("\"Testar\"", sessao.Mostrar());
        }

        [Fact]
        public void TestePausadoNoMeioParaSemResultado()
        {
            var sessao = Abrir<TesteDeRpmMaximoSecaoViewModel>();
            var modelo = ((TesteDeRpmMaximoSecao)sessao.Tela.Pagina).ModeloApresentacao;

            sessao.Tocar("Testar");
            sessao.Tocar("Testar");
            // Waiting for the first progress makes Parar hit a test that is running rather than
            // one still starting.
            EsperarProgresso(sessao, () => modelo.BarraDeProgressoValorAtual);
            // The range 1..99 proves the run was neither idle nor finished when stopped.
            Assert.InRange(modelo.BarraDeProgressoValorAtual, 1, 99);
            sessao.Tocar("Parar");
            sessao.Esperar(TimeSpan.FromMilliseconds(200));

            Assert.False(Maquina(sessao).TestandoMotor);
            Assert.Equal(0f, Maquina(sessao).RpmMaximoMedido);
            // Stopping must discard the partial run, so the bar returns to 0 and the button to
            // Normal.
            Assert.Equal(0, modelo.BarraDeProgressoValorAtual);
            Assert.Equal(EstadosDoBotao.Normal, modelo.TestePressionado);
        }

        [Fact]
        public void VoltarDoAparelhoNoMeioDoTesteParaSemResultado()
        {
            // Opening through the guide module places the test page above the module's menu, so
            // the device back (Voltar) pops it while the motor is running.
            var sessao = ModulosTeste.AbrirModulo("guia");
            sessao.Tocar("btnCalibrar");
            sessao.Tocar("Teste de RPM Máximo");
            var modelo = ((TesteDeRpmMaximoSecao)sessao.Tela.Pagina).ModeloApresentacao;

            sessao.Tocar("Testar");
            sessao.Tocar("Testar");
            EsperarProgresso(sessao, () => modelo.BarraDeProgressoValorAtual);
            sessao.Voltar();
            sessao.Esperar(TimeSpan.FromMilliseconds(200));

            Assert.False(Maquina(sessao).TestandoMotor);
            Assert.Equal(0f, Maquina(sessao).RpmMaximoMedido);
            Assert.DoesNotContain("TesteDeRpmMaximoSecao", sessao.Mostrar());
        }

        [Fact]
        public void EstimarVazaoDeOleoAbreAEstimativaComORpmMedido()
        {
            var sessao = Abrir<TesteDeRpmMaximoSecaoViewModel>();
            var modelo = ((TesteDeRpmMaximoSecao)sessao.Tela.Pagina).ModeloApresentacao;
            // The RPM is set directly, so the estimate page must receive 250 from the controller
            // without a test being run.
            Maquina(sessao).RpmMaximoMedido = 250f;

            sessao.Tocar("Estimar vazão de óleo");

            Assert.Equal("EstimarVazaoOleo", sessao.Tela.Pagina.GetType().Name);
            Assert.Contains("\"250\"", sessao.Mostrar());
            // The button stays Pressionado while the child page is open and returns to Normal when
            // Voltar closes it.
            Assert.Equal(EstadosDoBotao.Pressionado, modelo.EstimaVazaoOleoPressionado);
            sessao.Tocar("Voltar");
            Assert.Equal(EstadosDoBotao.Normal, modelo.EstimaVazaoOleoPressionado);
        }

        [Fact]
        public void UmaSegundaRodadaComecaComABarraEmZero()
        {
            var sessao = Abrir<TesteDeRpmMaximoSecaoViewModel>();
            sessao.Tocar("Testar");
            sessao.Tocar("Testar");
            sessao.Esperar(TimeSpan.FromMilliseconds(300));
            Assert.Contains("\"100 de 100\"", sessao.Mostrar());

            // A new confirmed run must reset the bar to "0 de 100" at once, before any waiting.
            sessao.Tocar("Testar");
            sessao.Tocar("Testar");

            Assert.Contains("\"0 de 100\"", sessao.Mostrar());
        }

        /// <summary>
        /// After the collection, the typed weight divided by the counted rotations becomes
        /// ValorDaCalibracao, compared to 4 decimals. For example, 12 over 60 rotations gives 0.2.
        /// </summary>
        [Fact]
        public void CalibracaoComOPesoGuardaOPesoPorRotacaoEFecha()
        {
            var sessao = Abrir<TesteDeCalibracaoSecaoViewModel>();
            var maquina = Maquina(sessao);

            sessao.Tocar("Calibrar");
            sessao.Tocar("Calibrar");
            sessao.Esperar(TimeSpan.FromMilliseconds(300));
            sessao.Digitar("Peso total coletado", "12");
            sessao.Tocar("Confirmar");

            Assert.True(sessao.Encerrada);
            Assert.NotNull(maquina.RotacoesDaColeta);
            Assert.Equal(12f / maquina.RotacoesDaColeta.Value, maquina.Parametros.ValorDaCalibracao.Value, 4);
        }

        /// <summary>
        /// The first case types a weight with no collection; the second collects but leaves the
        /// weight empty.
        /// </summary>
        [Theory]
        [InlineData(false, "12")]
        [InlineData(true, "")]
        public void CalibracaoSemPesoOuSemColetaMostraOAvisoENaoGuarda(bool coletar, string peso)
        {
            var sessao = Abrir<TesteDeCalibracaoSecaoViewModel>();
            var maquina = Maquina(sessao);
            // The current value is kept so the test can prove that the failed confirmation changed
            // nothing.
            var calibracao = maquina.Parametros.ValorDaCalibracao;
            if (coletar)
            {
                sessao.Tocar("Calibrar");
                sessao.Tocar("Calibrar");
                sessao.Esperar(TimeSpan.FromMilliseconds(300));
            }
            sessao.Digitar("Peso total coletado", peso);

            sessao.Tocar("Confirmar");

            Assert.Contains("AvisoTesteCalibracaoPopUp", sessao.Mostrar());
            // Voltar only closes the warning; the calibration page stays open.
            sessao.Tocar("Voltar");
            Assert.False(sessao.Encerrada);
            Assert.Equal(calibracao, maquina.Parametros.ValorDaCalibracao);
        }

        /// <summary>
        /// A collection counts only if it finished during the current visit to the page.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void CalibracaoSoConfirmaComUmaColetaConcluidaNestaVisita(bool reabrir)
        {
            var sessao = ModulosTeste.AbrirModulo("guia");
            var calibracao = Maquina(sessao).Parametros.ValorDaCalibracao;
            sessao.Tocar("btnCalibrar");
            sessao.Tocar("Calibração");
            sessao.Tocar("Calibrar");
            sessao.Tocar("Calibrar");
            sessao.Esperar(TimeSpan.FromMilliseconds(300));
            if (reabrir)
            {
                // Leaving with Cancelar and reopening from the menu starts a new visit, so the
                // earlier collection no longer counts.
                sessao.Tocar("Cancelar");
                sessao.Tocar("btnCalibrar");
                sessao.Tocar("Calibração");
            }
            // A second collection, stopped by the confirmation.
            else
            {
                sessao.Tocar("Calibrar");
                sessao.Tocar("Calibrar");
            }
            sessao.Digitar("Peso total coletado", "6");

            sessao.Tocar("Confirmar");

            Assert.Contains("AvisoTesteCalibracaoPopUp", sessao.Mostrar());
            Assert.Equal(calibracao, Maquina(sessao).Parametros.ValorDaCalibracao);
        }

        /// <summary>
        /// The product quantity indicator starts at 100. Delivering the desired 5 must bring it to
        /// 100 − 5 = 95 and show progress at 100%.
        /// </summary>
        [Fact]
        public void TesteDePesoEntregaOPesoDesejado()
        {
            var sessao = Abrir<TesteDePesoSecaoViewModel>();
            var maquina = Maquina(sessao);
            maquina.Indicadores.QuantidadeProduto1 = 100f;

            sessao.Digitar("Peso desejado", "5");
            sessao.Tocar("Testar");
            Assert.Contains("AvisoTesteDePesoPopUp", sessao.Mostrar());
            sessao.Tocar("Testar");
            // The test button must stay Pressionado while the run is in progress.
            Assert.Equal(EstadosDoBotao.Pressionado, ((TesteDePesoSecao)sessao.Tela.Pagina).ModeloApresentacao.TestePressionado);
            sessao.Esperar(TimeSpan.FromMilliseconds(300));

            Assert.Equal(95f, maquina.Indicadores.QuantidadeProduto1, 3);
            Assert.Contains("\"100%\"", sessao.Mostrar());
        }

        /// <summary>
        /// With no desired weight, confirming the warning must not start the motor, and the
        /// quantity must stay at 100.
        /// </summary>
        [Fact]
        public void TesteDePesoSemOPesoMostraOAvisoENaoRoda()
        {
            var sessao = Abrir<TesteDePesoSecaoViewModel>();
            var maquina = Maquina(sessao);
            maquina.Indicadores.QuantidadeProduto1 = 100f;

            sessao.Tocar("Testar");
            Assert.Contains("AvisoTesteDePesoPopUp", sessao.Mostrar());
            sessao.Tocar("Testar");
            sessao.Esperar(TimeSpan.FromMilliseconds(200));

            Assert.False(maquina.TestandoMotor);
            Assert.Equal(100f, maquina.Indicadores.QuantidadeProduto1);
        }

        [Theory]
        [InlineData("secao")]
        [InlineData("produto")]
        public void AvaliarCalibracaoComparaADoseAplicadaComATeorica(string pagina)
        {
            var sessao = pagina == "secao" ? Abrir<AvaliarCalibracaoSecaoViewModel>() : Abrir<AvaliarCalibracaoProdutoViewModel>();
            var maquina = Maquina(sessao);
            // The dose is set on ComandoAtual and applied through its command before
            // DefinirAplicacao(true) is called.
            maquina.ComandoAtual.DoseProduto1 = 200f;
            maquina.ComandoAlterarComando.Execute(null);
            maquina.DefinirAplicacao(true);
            // The calibration goes through AlterarParametros so the open evaluation page is tested
            // against the new value.
            AlterarParametros(sessao, p => p.ValorDaCalibracao = 0.2f);

            var tela = sessao.Mostrar();

            // The screen must show 200 as the theoretical dose and 250 as the applied one. The
            // deviation is (250 − 200) / 200 = 25 %, printed with N1 as in "25.0 %".
            Assert.Contains($"\"{Numero(200f, "N2")}\"", tela);
            Assert.Contains($"\"{Numero(250f, "N2")}\"", tela);
            Assert.Contains($"\"{Numero(25f, "N1")} %\"", tela);
            Assert.Empty(sessao.Avisos);
        }
    }
}
