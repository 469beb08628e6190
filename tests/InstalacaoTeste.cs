/*
 * Tests for the installation configuration screens: the installation check boxes, product
 * sections, work sensor, disc, section geometry, theoretical dose with shapefile maps, and oil
 * flow estimate. Sessions start on a hydraulic-motor device configuration unless the test passes
 * another one. Each test drives elements by the ids and labels shown by Mostrar and then checks
 * the controller's Parametros through MaquinaDe. Map tests write a temporary shapefile with Talhao
 * and queue its paths in the static FilePicker.Escolhas, which the import consumes in order; the
 * folder is removed in finally. One test uses a machine memory folder to check that an
 * installation confirmed in one start is found by the next.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Host;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Xamarin.Essentials;
using Xunit;
using static Solribex.Aplicacao.Fertil.BasicFertil.Tests.ModulosTeste;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Tests
{
    public class InstalacaoTeste
    {
        // The screens are tried on the hydraulic machine; a session started without a configuration gets the guide one.
        static readonly ConfiguracaoDoDispositivo Hidraulico = new ConfiguracaoDoDispositivo(Acionamento.MotorHidraulico, false);

        /// <summary>
        /// A null configuration falls back to Hidraulico.
        /// </summary>
        static Sessao Abrir<TModelo>(ConfiguracaoDoDispositivo configuracao = null) =>
            Sessao.IniciarCom(app => app.Contexto.RunAsync<TModelo, Void, Void>(Void.Value), configuracao ?? Hidraulico);

        /// <summary>The screen on top, once the main thread has run.</summary>
        static string Tela(Sessao sessao)
        {
            // The result of Mostrar is discarded; it is called so that pending navigation has run
            // before the page type is read.
            sessao.Mostrar();
            return sessao.Tela.Pagina.GetType().Name;
        }

        // Installation: [6]/[7] work sensor box and button, [8]/[9] disc box and button.
        [Theory]
        [InlineData("6", "7", "ConfigurarSensorDeTrabalho")]
        [InlineData("8", "9", "ConfigurarControleDoDiscoDistribuicao")]
        public void CaixaDaInstalacaoHabilitaOBotaoQueAbreASuaTela(string caixa, string botao, string tela)
        {
            var sessao = Abrir<ConfiguracaoDeInstalacaoViewModel>();
            // The button starts disabled, and tapping it must throw rather than open anything.
            Assert.Contains($"[{botao}] ProportionalFrame (tocar, desabilitado)", sessao.Mostrar());
            Assert.Throws<InvalidOperationException>(() => sessao.Tocar(botao));

            sessao.Tocar(caixa);
            sessao.Tocar(botao);

            Assert.Equal(tela, Tela(sessao));
            // Cancelar on the child page returns to the installation page with the box still
            // checked, so the button stays enabled.
            sessao.Tocar("Cancelar");
            Assert.Contains($"[{botao}] ProportionalFrame (tocar)", sessao.Mostrar());
            Assert.Empty(sessao.Avisos);
        }

        [Theory]
        [InlineData("Confirmar", true)]
        [InlineData("Cancelar", false)]
        public void InstalacaoGravaAsCaixasSoAoConfirmar(string botao, bool gravadas)
        {
            var sessao = Abrir<ConfiguracaoDeInstalacaoViewModel>();
            // Judging by the assertions, boxes 3, 6 and 8 control ControleTaxaVariada,
            // SensorDeTrabalhoHabilitado and ControleDoDiscoHabilitado. Both buttons close the
            // page, but only Confirmar stores the values.
            sessao.Tocar("3");
            sessao.Tocar("6");
            sessao.Tocar("8");

            sessao.Tocar(botao);

            var parametros = MaquinaDe(sessao).ControladorFertil.Parametros;
            Assert.True(sessao.Encerrada);
            Assert.Equal(gravadas, parametros.ControleTaxaVariada);
            Assert.Equal(gravadas, parametros.SensorDeTrabalhoHabilitado);
            Assert.Equal(gravadas, parametros.ControleDoDiscoHabilitado);
        }

        [Fact]
        public void ProdutoEscolheAQuantidadeDeSecoesNaListaDoControlador()
        {
            var sessao = Abrir<ConfiguracaoDeInstalacaoViewModel>();
            sessao.Tocar("4");
            // The picker starts at 2 sections and offers 1 to 8.
            Assert.Contains("Picker \"2\" (escolher: 1 | 2 | 3 | 4 | 5 | 6 | 7 | 8)", sessao.Mostrar());

            sessao.Escolher("3", "4");
            sessao.Tocar("Confirmar");

            var controlador = MaquinaDe(sessao).ControladorFertil;
            Assert.Equal(4, controlador.Parametros.QuantidadeDeSecoes);
            // Confirming must resize the controller's section list to match the stored count, not
            // only change the parameter.
            Assert.Equal(4, controlador.Controlador.Secoes.Count);
            // After confirming, the product page closes and the installation page is back on top.
            Assert.Equal("ConfiguracaoDeInstalacao", Tela(sessao));
            Assert.Empty(sessao.Avisos);
        }

        [Fact]
        public void ProdutoComUmPidPorSecaoMostraAQuantidadeFixa()
        {
            var sessao = Sessao.IniciarCom(app =>
            {
                // The PID count is set before the page opens. With 3 PIDs, the section count is
                // fixed, shown as a label, and stored as 3 on confirmation.
                MaquinaDe(app).ControladorFertil.QuantidadeDePids = 3;
                return app.Contexto.RunAsync<ConfigurarProdutoViewModel, Void, Void>(Void.Value);
            }, Hidraulico);

            var tela = sessao.Mostrar();
            Assert.DoesNotContain("Picker", tela);
            Assert.Contains("Label \"3\"", tela);

            sessao.Tocar("Confirmar");
            Assert.Equal(3, MaquinaDe(sessao).ControladorFertil.Parametros.QuantidadeDeSecoes);
            Assert.Empty(sessao.Avisos);
        }

        [Fact]
        public void ProdutoSemMotorNaoTemControladorAConfigurar()
        {
            // With Acionamento.Nenhum there is no motor, so the page must omit the section
            // quantity.
            var sessao = Abrir<ConfigurarProdutoViewModel>(new ConfiguracaoDoDispositivo(Acionamento.Nenhum, false));

            var tela = sessao.Mostrar();

            Assert.DoesNotContain("Quantidade de seções", tela);
            Assert.Empty(sessao.Avisos);
        }

        [Fact]
        public void SensorDeTrabalhoMostraOAvisoETestaOSensor()
        {
            var sessao = Abrir<ConfigurarSensorDeTrabalhoViewModel>();
            var maquina = MaquinaDe(sessao).ControladorFertil;

            // Button 5 opens the warning about what the sensor indicates, and Fora dismisses it.
            // Power then toggles the sensor test on and off.
            sessao.Tocar("5");
            Assert.Contains("O sensor de trabalho indica", sessao.Mostrar());
            sessao.Fora();
            sessao.Tocar("Power");
            Assert.True(maquina.TesteDoSensorDeTrabalhoLigado);
            sessao.Tocar("Power");
            Assert.False(maquina.TesteDoSensorDeTrabalhoLigado);

            // Button 3 leads to the work sensor's electronics address page.
            sessao.Tocar("3");
            Assert.Equal("EnderecoDaEletronicaSensorDeTrabalho", Tela(sessao));
        }

        [Fact]
        public void DiscoGravaOAtrasoEAbreOEnderecoDaEletronica()
        {
            var sessao = Abrir<ConfigurarControleDoDiscoDistribuicaoViewModel>();

            // The delay is typed with a comma as decimal separator and must be stored as 4.5.
            // Voltar returns from the address page so Confirmar applies to the disc page.
            sessao.Digitar("3", "4,5");
            sessao.Tocar("4");
            Assert.Equal("EnderecoDaEletronicaDisco", Tela(sessao));
            sessao.Voltar();
            sessao.Tocar("Confirmar");

            Assert.Equal(4.5f, MaquinaDe(sessao).ControladorFertil.Parametros.TempoDeAtrasoParaDesligarDisco);
        }

        [Theory]
        [InlineData("3", "TamanhoDasSecoes")]
        [InlineData("4", "DistanciaEntreGpsAplicacao")]
        public void SecaoMostraOValorConfirmadoNaTelaFilhaEOGrava(string botao, string filha)
        {
            var sessao = Abrir<ConfigurarSecaoViewModel>();

            sessao.Tocar(botao);
            Assert.Equal(filha, Tela(sessao));
            // The child page's confirmed 7,5 must show on the parent as "7.5". A later edit to 9
            // that is cancelled must leave 7.5 in place, and it is the value the parent stores on
            // Confirmar.
            sessao.Digitar("3", "7,5");
            sessao.Tocar("Confirmar");
            Assert.Contains("ProportionalLabel \"7.5\"", sessao.Mostrar());
            sessao.Tocar(botao);
            sessao.Digitar("3", "9");
            sessao.Tocar("Cancelar");
            Assert.Contains("ProportionalLabel \"7.5\"", sessao.Mostrar());
            sessao.Tocar("Confirmar");

            var parametros = MaquinaDe(sessao).ControladorFertil.Parametros;
            Assert.Equal(7.5f, botao == "3" ? parametros.TamanhoDasSecoes : parametros.DistanciaEntreGpsAplicacao);
            Assert.Empty(sessao.Avisos);
        }

        [Fact]
        public void DoseTeoricaGravaAsDosesESemTaxaVariadaNaoMostraOMapa()
        {
            var sessao = Abrir<DoseTeoricaViewModel>();
            // The map must be hidden while variable-rate control is off, which is its state in
            // this session.
            Assert.DoesNotContain("Mapa", sessao.Mostrar());

            sessao.Digitar("3", "180");
            sessao.Digitar("4", "220");
            sessao.Tocar("Confirmar");

            var parametros = MaquinaDe(sessao).ControladorFertil.Parametros;
            Assert.Equal(180f, parametros.Dose1);
            Assert.Equal(220f, parametros.Dose2);
        }

        [Theory]
        [InlineData(2, "Mapa: 1 arquivo, 3 formas")]
        [InlineData(1, "Mapa: vazio")]
        [InlineData(0, "Mapa: vazio")]
        public void DoseTeoricaImportaOMapaSoComOsDoisArquivos(int escolhidos, string mapa)
        {
            // Each run gets its own temporary folder, deleted with its content in finally even
            // when an assertion fails.
            var pasta = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(pasta);
            try
            {
                var shp = Talhao(pasta, 3);
                var sessao = Sessao.IniciarCom(app =>
                {
                    MaquinaDe(app).ControladorFertil.Parametros.ControleTaxaVariada = true;
                    return app.Contexto.RunAsync<DoseTeoricaViewModel, Void, Void>(Void.Value);
                }, Hidraulico);
                // The queue is static, so it is cleared first so that paths left by another test
                // are not consumed here.
                FilePicker.Escolhas.Clear();
                FilePicker.Escolhas.Enqueue(shp);
                FilePicker.Escolhas.Enqueue(Path.ChangeExtension(shp, ".dbf"));
                sessao.Tocar("Importar arquivo");
                // Three 10 × 20 plots span x 0..30 and y 0..20, which gives the centre (15; 10).
                Assert.Contains("Mapa: 1 arquivo, 3 formas · zoom 1x · centralizado em (15; 10)", sessao.Mostrar());
                sessao.Tocar("Aumentar zoom");
                Assert.Contains("zoom 2x", sessao.Mostrar());

                // A second import with fewer than both files must reset the map to "Mapa: vazio"
                // rather than keep the earlier map.
                if (escolhidos > 0)
                    FilePicker.Escolhas.Enqueue(shp);
                if (escolhidos > 1)
                    FilePicker.Escolhas.Enqueue(Path.ChangeExtension(shp, ".dbf"));
                sessao.Tocar("Importar arquivo");

                Assert.Contains(mapa, sessao.Mostrar());
                Assert.Empty(sessao.Avisos);
            }
            finally
            {
                FilePicker.Escolhas.Clear();
                Directory.Delete(pasta, true);
            }
        }

        // The machine's memory (host option --maquina): the installation confirmed in one start is what the next start finds.
        [Fact]
        public void MaquinaGuardaATaxaVariadaDaInstalacaoEODoseImportaOMapaNoProximoInicio()
        {
            var pasta = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(pasta);
            try
            {
                var shp = Talhao(pasta, 2);
                // The third argument is the memory folder, placed inside the temporary folder so
                // the finally block removes it.
                var maquina = new ConfiguracaoDoDispositivo(Acionamento.MotorHidraulico, true, Path.Combine(pasta, "maquina"));
                // The first start signs in as "operador", ticks box 3 on the installation page and
                // confirms it.
                var instalacao = Program.Entrar("operador", maquina);
                instalacao.Tocar("Sistema");
                instalacao.Tocar("Configuração");
                instalacao.Tocar("3");
                instalacao.Tocar("Confirmar");

                // A new session on the same configuration must find variable rate already on, or
                // the Dose page would not import the map.
                var sessao = Sessao.Iniciar(maquina);
                sessao.Tocar("Fertil+Guia");
                sessao.Tocar("Dose");
                FilePicker.Escolhas.Enqueue(shp);
                FilePicker.Escolhas.Enqueue(Path.ChangeExtension(shp, ".dbf"));
                sessao.Tocar("Importar arquivo");

                Assert.Contains("Mapa: 1 arquivo, 2 formas", sessao.Mostrar());
                Assert.Empty(sessao.Avisos);
            }
            finally
            {
                Directory.Delete(pasta, true);
            }
        }

        /// <summary>A shapefile of plots side by side, each with its dose.</summary>
        static string Talhao(string pasta, int formas)
        {
            var shp = Path.Combine(pasta, "talhao.shp");
            var fabrica = new GeometryFactory();
            var talhoes = new List<IFeature>();
            // Plot i covers x from 10i to 10i + 10 and y from 0 to 20, with DOSE 200 + 50i. Three
            // plots give doses 200, 250 and 300.
            for (var i = 0; i < formas; i++)
                talhoes.Add(new Feature(
                    fabrica.ToGeometry(new Envelope(i * 10, i * 10 + 10, 0, 20)),
                    new AttributesTable { { "DOSE", 200.0 + i * 50 } }));
            // The tests later queue both the .shp path and the .dbf path that sits next to it.
            NetTopologySuite.IO.Esri.Shapefile.WriteAllFeatures(talhoes, shp);
            return shp;
        }

        [Fact]
        public void VazaoDeOleoSegueACilindradaEscolhidaEORpmMaximo()
        {
            var sessao = Sessao.IniciarCom(app =>
            {
                // The measured RPM is set before the page opens, so its first rendering must
                // already show 286.
                MaquinaDe(app).ControladorFertil.RpmMaximoMedido = 286;
                return app.Contexto.RunAsync<EstimarVazaoOleoViewModel, Void, Void>(Void.Value);
            }, Hidraulico);
            var tela = sessao.Mostrar();
            Assert.Contains("ProportionalLabel \"286\"", tela);
            Assert.Contains($"ProportionalLabel \"{28.6:0.0}\"", tela);

            // The expected flows match displacement × rpm / 1000: 286 × 200 / 1000 = 57.2, and
            // 28.6 is what the same formula gives for 100.
            sessao.Escolher("3", "200");

            Assert.Contains($"ProportionalLabel \"{57.2:0.0}\"", sessao.Mostrar());
            sessao.Tocar("Voltar");
            Assert.True(sessao.Encerrada);
        }

        [Fact]
        public void VazaoDeOleoAbreOAvisoDoValor()
        {
            const string aviso = "Cilindrada do motor hidráulico";
            var sessao = Abrir<EstimarVazaoOleoViewModel>();

            // Button 4 opens the help about the hydraulic motor displacement, and the device back
            // must close it.
            sessao.Tocar("4");
            Assert.Contains(aviso, sessao.Mostrar());
            sessao.Voltar();

            Assert.DoesNotContain(aviso, sessao.Mostrar());
            Assert.Empty(sessao.Avisos);
        }

    }
}
