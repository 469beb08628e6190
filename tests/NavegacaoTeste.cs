/*
 * Exercises the guide module's Navegação content, and the map in Relatório and in the hidraulico
 * module, by tapping through a session. Each test checks the screen text and the guide controller
 * that Guia reads from the machine. Most tests begin with AbrirNavegacao. Line tests first pick a
 * line type, then record points A and B; the Gerenciar AB list then lets a line be selected or
 * binned. Timed behaviour, such as the realignment steps and the work recorded while Power is on,
 * is driven with Esperar.
 */
using System;
using Host;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Xunit;
using static Solribex.Aplicacao.Fertil.BasicFertil.Tests.ModulosTeste;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Tests
{
    /// <summary>The guide module's Navegação (guide lines, headland, flags, map view) and the Relatório map.</summary>
    public class NavegacaoTeste
    {
        /// <summary>
        /// Opens the guia module and switches the central content to Navegação.
        /// </summary>
        static Sessao AbrirNavegacao()
        {
            var sessao = AbrirModulo("guia");
            sessao.Tocar("Navegação");
            return sessao;
        }

        /// <summary>
        /// The guide controller of the session's machine, which holds the recorded lines, the
        /// selected line and the offsets.
        /// </summary>
        static ModeloAplicacaoControladorVeiculoGuia Guia(Sessao sessao) => MaquinaDe(sessao).ControladorVeiculoGuia;

        [Fact]
        public void PontoAEPontoBGravamUmaRetaQueGerenciarABListaEApaga()
        {
            var sessao = AbrirNavegacao();
            sessao.Tocar("Tipo de Linha");
            sessao.Tocar("Reta AB");

            // One A tap and one B tap record a straight line, listed in the Gerenciar AB popup as
            // "Reta AB 1".
            sessao.Tocar("Ponto A");
            sessao.Tocar("Ponto B");
            sessao.Tocar("Gerenciar AB");

            var tela = sessao.Mostrar();
            Assert.Contains("PaginaListaDeLinhasRetaPopUp", tela);
            Assert.Contains("\"Reta AB 1\"", tela);

            // The bin of the line's row.
            sessao.Tocar("3");
            Assert.DoesNotContain("Reta AB 1", sessao.Mostrar());
            // Binning must remove the line from the controller's list, not only from the popup.
            Assert.Empty(Guia(sessao).Linhas);

            // A tap outside the popup closes the list.
            sessao.Fora();
            Assert.DoesNotContain("PaginaListaDeLinhasRetaPopUp", sessao.Mostrar());
            Assert.Empty(sessao.Avisos);
        }

        [Fact]
        public void TocarUmaLinhaDaListaASelecionaEFechaALista()
        {
            var sessao = AbrirNavegacao();
            sessao.Tocar("Tipo de Linha");
            sessao.Tocar("Curva AB");
            sessao.Tocar("Ponto A");
            sessao.Tocar("Ponto B");
            // Two A/B pairs record two curves, and tapping the first row must select it and close
            // the list.
            sessao.Tocar("Ponto A");
            sessao.Tocar("Ponto B");

            sessao.Tocar("Gerenciar AB");
            sessao.Tocar("Curva AB 1");

            Assert.Equal("Curva AB 1", Guia(sessao).LinhaSelecionada.Nome);
            Assert.DoesNotContain("PaginaListaDeLinhasCurvaPopUp", sessao.Mostrar());
        }

        [Fact]
        public void UmaRetaNovaTemUmNomeQueNenhumaLinhaTemEASuaLixeiraApagaSoEla()
        {
            var sessao = AbrirNavegacao();
            sessao.Tocar("Tipo de Linha");
            sessao.Tocar("Reta AB");
            // Two straight lines are recorded, and then "Reta AB 1" is binned, leaving one.
            for (var i = 0; i < 2; i++)
            {
                sessao.Tocar("Ponto A");
                sessao.Tocar("Ponto B");
            }
            sessao.Tocar("Gerenciar AB");
            // The bin of "Reta AB 1".
            sessao.Tocar("3");
            sessao.Fora();
            var anterior = Assert.Single(Guia(sessao).Linhas);

            sessao.Tocar("Ponto A");
            sessao.Tocar("Ponto B");
            sessao.Tocar("Gerenciar AB");
            // With one line left, naming by count would give "Reta AB 2"; the expected "Reta AB 3"
            // is a name that no remaining line has.
            Assert.Contains("\"Reta AB 3\"", sessao.Mostrar());
            // The bin of the newer row.
            sessao.Tocar("5");

            // Assert.Same checks that the bin removed only the new line and left the earlier
            // object in the list.
            Assert.Same(anterior, Assert.Single(Guia(sessao).Linhas));
        }

        [Fact]
        public void PontoBSoSeHabilitaDepoisDoPontoA()
        {
            var sessao = AbrirNavegacao();
            sessao.Tocar("Tipo de Linha");
            sessao.Tocar("Reta AB");

            // Before Ponto A, tapping Ponto B throws InvalidOperationException from the session
            // and records no line.
            Assert.Throws<InvalidOperationException>(() => sessao.Tocar("Ponto B"));
            Assert.Empty(Guia(sessao).Linhas);
        }

        [Fact]
        public void ACurvaLivreGravaOTrajeto()
        {
            var sessao = AbrirNavegacao();
            sessao.Tocar("Tipo de Linha");
            sessao.Tocar("Curva Livre");

            // In Curva Livre mode, Gravar records the travelled path as a single line of type
            // CurvaLivre.
            sessao.Tocar("Gravar");

            Assert.Equal(TipoDeLinha.CurvaLivre, Assert.Single(Guia(sessao).Linhas).Tipo);
        }

        [Fact]
        public void RealinharMoveALinhaSelecionadaParaOVeiculo()
        {
            var sessao = AbrirNavegacao();
            var guia = Guia(sessao);
            sessao.Tocar("Tipo de Linha");
            sessao.Tocar("Reta AB");
            sessao.Tocar("Ponto A");
            sessao.Tocar("Ponto B");
            var antes = guia.LinhaSelecionada;

            // Realinhar must replace the selected line with a new object whose first point has the
            // vehicle's current X, compared to 6 decimal places.
            sessao.Tocar("Realinhar");

            Assert.NotSame(antes, guia.LinhaSelecionada);
            Assert.Equal(guia.Posicao.X, guia.LinhaSelecionada.Pontos[0].X, 6);
        }

        [Fact]
        public void BordaduraEBandeirasMudamOQueOMapaMostra()
        {
            var sessao = AbrirNavegacao();
            sessao.Tocar("Bordadura");

            // The polygon counts in the screen text follow the headland actions: "Novo" gives 1,
            // "Margem" adds a second, and "Ocultar" hides one.
            sessao.Tocar("Novo");
            Assert.Contains("1 polígonos", sessao.Mostrar());
            sessao.Tocar("Margem");
            Assert.Contains("2 polígonos", sessao.Mostrar());
            sessao.Tocar("Ocultar");
            Assert.Contains("1 polígonos", sessao.Mostrar());

            // Voltar leaves the headland submenu, and then flags are added and hidden in the same
            // way.
            sessao.Tocar("Voltar");
            sessao.Tocar("Bandeira");
            sessao.Tocar("Adicionar");
            Assert.Contains("1 pontos", sessao.Mostrar());
            sessao.Tocar("Ocultar");
            Assert.Contains("imagens ocultas", sessao.Mostrar());
        }

        [Fact]
        public void RealinharBordaduraMostraOsPassosAteOTempoAcabar()
        {
            var sessao = AbrirNavegacao();
            sessao.Tocar("Bordadura");
            sessao.Tocar("Novo");

            // After "+ 5 cm" and "Frente", both headland offset components must equal
            // PassoDeRealinhamento.
            sessao.Tocar("Realinhar");
            sessao.Tocar("+ 5 cm");
            sessao.Tocar("Frente");

            var guia = Guia(sessao);
            Assert.Equal(ModeloAplicacaoControladorVeiculoGuia.PassoDeRealinhamento, guia.DeslocamentoBordadura.X, 6);
            Assert.Equal(ModeloAplicacaoControladorVeiculoGuia.PassoDeRealinhamento, guia.DeslocamentoBordadura.Y, 6);
            // The step row's own "Realinhar" (a button), not the bar's.
            var passo = System.Text.RegularExpressions.Regex.Match(sessao.Mostrar(), @"\[(\d+)\] Button ""Realinhar""").Groups[1].Value;
            sessao.Tocar(passo);
            Assert.Equal(0, guia.DeslocamentoBordadura.X, 6);

            // Waiting 300 ms past TempoDoRealinhamento lets the step controls time out, after
            // which "+ 5 cm" is no longer shown.
            sessao.Esperar(TimeSpan.FromMilliseconds(ConteudoCentralNavegacaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaViewModel.TempoDoRealinhamento + 300));
            Assert.DoesNotContain("+ 5 cm", sessao.Mostrar());
        }

        [Theory]
        [InlineData("guia", "Navegação")]
        [InlineData("guia", "Relatorio")]
        [InlineData("hidraulico", "Navegação")]
        [InlineData("hidraulico", "Relatorio")]
        public void OMenuDeVistaMudaOMapa(string configuracao, string conteudo)
        {
            // The Vista menu must work on both maps of both modules: two "Zoom +" taps show "zoom
            // 4x", and Perspectiva shows "3D".
            var sessao = AbrirModulo(configuracao);
            sessao.Tocar(conteudo);

            sessao.Tocar("Vista");
            sessao.Tocar("Zoom +");
            sessao.Tocar("Zoom +");
            sessao.Tocar("Perspectiva");

            var tela = sessao.Mostrar();
            Assert.Contains("zoom 4x", tela);
            Assert.Contains("3D", tela);
            Assert.Empty(sessao.Avisos);
        }

        [Fact]
        public void OPowerCarregaNoMapaDoRelatorioOTrabalhoFeito()
        {
            var sessao = AbrirModulo("guia");
            // Power on, 500 ms of running and Power off must record exactly one job with a worked
            // area above zero.
            sessao.Tocar("Power");
            sessao.Esperar(TimeSpan.FromMilliseconds(500));
            sessao.Tocar("Power");
            Assert.Single(MaquinaDe(sessao).Trabalhos);
            Assert.True(MaquinaDe(sessao).ControladorVeiculoGuia.Indicadores.AreaTrabalhada > 0);

            // Power is switched on again before Relatório is opened, and the map there must show
            // the finished job as one polygon.
            sessao.Tocar("Power");
            sessao.Tocar("Relatorio");

            Assert.Contains("1 polígonos", sessao.Mostrar());
        }
    }
}
