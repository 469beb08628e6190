/*
 * Builds a central operation screen in code rather than XAML: a proportional grid holding three
 * indicators, a pair of fixed/variable rate buttons, and an operation panel with theoretical and
 * actual doses, a tank gauge and three dose buttons. All dynamic values come from bindings whose
 * source is the view itself. Helper methods turn weight strings into row and column collections
 * and create images, labels, indicators and buttons with shared colours. Content is assigned last,
 * after the whole tree is built.
 */
using PropertyChanged;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.Layout.XamarinForms.Seletor;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Principal.ModuloFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView
{
    public partial class ConteudoCentralOperacaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView : ContentView
    {
        private static readonly Color CorTexto = Color.FromRgb(50, 50, 50);
        private static readonly Color CorDestaque = Color.FromRgb(246, 165, 0);
        private static readonly Color CorPainel = Color.FromRgb(250, 250, 250);
        /// <summary>
        /// Joined to each icon name in CriarImagem, so "icone_area.png" becomes this prefix
        /// followed by the file name.
        /// </summary>
        private const string PrefixoImagens = "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.";

        /// <summary>
        /// Points at the view itself; it is assigned first in InitializeComponent.
        /// </summary>
        private ContentView conteudoCentralOperacaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia;
        /// <summary>
        /// The tank frame is kept as a field, and a tap on it raises AbrirPopUpTanqueOperacao.
        /// </summary>
        private ProportionalFrame btnOperacaoTanque;

        /// <summary>
        /// Main grid rows 1, 3 and 5 hold the indicators, rate buttons and operation panel; the
        /// other rows and the 44* side columns are spacing.
        /// </summary>
        private void InitializeComponent()
        {
            conteudoCentralOperacaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia = this;
            if (StyleId == null)
                StyleId = "conteudoCentralOperacaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia";
            NavigationPage.SetHasNavigationBar(this, false);

            var gradePrincipal = new ProportionalGrid
            {
                BackgroundColor = Color.FromRgb(239, 239, 239),
                ColumnDefinitions = Colunas("44*, 932*, 44*"),
                RowDefinitions = Linhas("90*, 90*, 32*, 64*, 31*, 338*, 123*")
            };

            // Indicadores de velocidade, área trabalhada e área sem aplicar
            var painelIndicadores = new ProportionalFrame
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                BackgroundColor = CorPainel,
                CornerRadius = 0f,
                HasShadow = true
            };
            Grid.SetRow(painelIndicadores, 1);
            Grid.SetColumn(painelIndicadores, 1);

            var gradeIndicadores = new ProportionalGrid
            {
                ColumnDefinitions = Colunas("58.5*, 245*, 40*, 245*, 40*, 245*, 58.5*"),
                RowDefinitions = Linhas("22*, 46*, 22*")
            };
            gradeIndicadores.Children.Add(CriarIndicador(1, "icone_velocidade_verde.png",
                "Conteudo.ConfiguracaoFertil.ModeloAplicacaoControladorFertil.Sensores.Velocidade", null));
            gradeIndicadores.Children.Add(CriarIndicador(3, "icone_area.png",
                "Conteudo.ConfiguracaoFertil.ModeloAplicacaoControladorVeiculo.Indicadores.AreaTrabalhada", "ha"));
            gradeIndicadores.Children.Add(CriarIndicador(5, "icone_produtividade.png",
                "Conteudo.ConfiguracaoFertil.ModeloAplicacaoControladorVeiculo.Indicadores.AreaSemAplicar", "ha/h"));
            painelIndicadores.Content = gradeIndicadores;
            gradePrincipal.Children.Add(painelIndicadores);

            // Seleção de taxa fixa ou variada
            var gradeTaxa = new ProportionalGrid
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                ColumnDefinitions = Colunas("381*, 170*, 381*"),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(gradeTaxa, 3);
            Grid.SetColumn(gradeTaxa, 1);

            var botaoTaxaFixa = CriarBotaoSelecionavel("ModeloApresentacaoBotaoInterativoTaxaFixa");
            Grid.SetColumn(botaoTaxaFixa, 0);
            gradeTaxa.Children.Add(botaoTaxaFixa);

            var botaoTaxaVariada = CriarBotaoSelecionavel("ModeloApresentacaoBotaoInterativoTaxaVariada");
            Grid.SetColumn(botaoTaxaVariada, 2);
            gradeTaxa.Children.Add(botaoTaxaVariada);
            gradePrincipal.Children.Add(gradeTaxa);

            // Painel de operação: doses, tanque e seleção de dose
            var painelOperacao = new ProportionalFrame
            {
                BackgroundColor = CorPainel,
                CornerRadius = 0f,
                HasShadow = true
            };
            Grid.SetRow(painelOperacao, 5);
            Grid.SetColumn(painelOperacao, 1);

            var gradeOperacao = new ProportionalGrid
            {
                ColumnDefinitions = Colunas("20*, 250*, 33*, 325*, 33*, 250*, 20*"),
                RowDefinitions = Linhas("20*, 298*, 20*")
            };

            // Tanque
            btnOperacaoTanque = new ProportionalFrame
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                HasShadow = false
            };
            if (btnOperacaoTanque.StyleId == null)
                btnOperacaoTanque.StyleId = "btnOperacaoTanque";
            Grid.SetRow(btnOperacaoTanque, 1);
            Grid.SetColumn(btnOperacaoTanque, 3);

            var toqueTanque = new TapGestureRecognizer();
            toqueTanque.Tapped += AbrirPopUpTanqueOperacao;
            btnOperacaoTanque.GestureRecognizers.Add(toqueTanque);

            var gradeBotaoTanque = new ProportionalGrid
            {
                RowDefinitions = Linhas("36*,144*,24*,46*,8*,46*")
            };

            var frameTanque = new Frame
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                BackgroundColor = CorDestaque,
                BorderColor = Color.Black,
                CornerRadius = 25f
            };
            Grid.SetRow(frameTanque, 1);

            var gradeTanque = new ProportionalGrid
            {
                ColumnDefinitions = Colunas("24*,298*,24*"),
                RowDefinitions = Linhas("32*,80*,32*")
            };

            var barraTanque = new BarraProgresso
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0)
            };
            Grid.SetRow(barraTanque, 1);
            Grid.SetColumn(barraTanque, 1);
            barraTanque.SetValue(BarraProgresso.CorProperty, Color.Black);
            barraTanque.SetValue(BarraProgresso.CorFundoProperty, Color.FromRgb(161, 107, 0));
            barraTanque.SetValue(BarraProgresso.RaioBordaProperty, 8f);
            barraTanque.SetValue(BarraProgresso.TipoLegendaProperty, TipoLegendaBarraProgresso.Nenhuma);
            barraTanque.SetBinding(BarraProgresso.ValorAtualProperty,
                DoConteudo("Conteudo.ConfiguracaoFertil.ModeloAplicacaoControladorFertil.Indicadores.QuantidadeProduto1"));
            barraTanque.SetBinding(BarraProgresso.ValorMaximoProperty,
                DoConteudo("Conteudo.ConfiguracaoFertil.ModeloAplicacaoControladorFertil.Parametros.CapacidadeDoTanqueP1"));
            gradeTanque.Children.Add(barraTanque);

            var gradeLimites = new ProportionalGrid
            {
                ColumnDefinitions = Colunas("1*,1*")
            };
            Grid.SetRow(gradeLimites, 1);
            Grid.SetColumn(gradeLimites, 1);

            var rotuloMinimo = CriarRotulo(20, true);
            Grid.SetColumn(rotuloMinimo, 0);
            rotuloMinimo.HorizontalOptions = LayoutOptions.Start;
            rotuloMinimo.Text = "Min";
            rotuloMinimo.TextColor = Color.White;
            rotuloMinimo.VerticalOptions = LayoutOptions.Center;
            gradeLimites.Children.Add(rotuloMinimo);

            var rotuloMaximo = CriarRotulo(20, true);
            Grid.SetColumn(rotuloMaximo, 1);
            rotuloMaximo.HorizontalOptions = LayoutOptions.End;
            rotuloMaximo.Text = "Max";
            rotuloMaximo.TextColor = Color.White;
            rotuloMaximo.VerticalOptions = LayoutOptions.Center;
            gradeLimites.Children.Add(rotuloMaximo);

            gradeTanque.Children.Add(gradeLimites);
            frameTanque.Content = gradeTanque;
            gradeBotaoTanque.Children.Add(frameTanque);

            var rotuloCapacidade = new ProportionalLabel
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(rotuloCapacidade, 3);
            var textoCapacidade = new FormattedString();
            textoCapacidade.Spans.Add(new Span { FontSize = 20, Text = "Tanque (L): " });
            var spanCapacidade = new Span { FontSize = 30 };
            spanCapacidade.SetBinding(Span.TextProperty,
                DoConteudo("Conteudo.ConfiguracaoFertil.ModeloAplicacaoControladorFertil.Parametros.CapacidadeDoTanqueP1"));
            textoCapacidade.Spans.Add(spanCapacidade);
            textoCapacidade.Spans.Add(new Span { FontSize = 30, Text = "L" });
            rotuloCapacidade.FormattedText = textoCapacidade;
            gradeBotaoTanque.Children.Add(rotuloCapacidade);

            var rotuloQuantidade = new ProportionalLabel
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(rotuloQuantidade, 5);
            var textoQuantidade = new FormattedString();
            textoQuantidade.Spans.Add(new Span { FontSize = 20, Text = "Quantidade (L): " });
            var spanQuantidade = new Span { FontSize = 30 };
            spanQuantidade.SetBinding(Span.TextProperty,
                DoConteudo("Conteudo.ConfiguracaoFertil.ModeloAplicacaoControladorFertil.Indicadores.QuantidadeProduto1"));
            textoQuantidade.Spans.Add(spanQuantidade);
            textoQuantidade.Spans.Add(new Span { FontSize = 30, Text = "L" });
            rotuloQuantidade.FormattedText = textoQuantidade;
            gradeBotaoTanque.Children.Add(rotuloQuantidade);

            btnOperacaoTanque.Content = gradeBotaoTanque;
            gradeOperacao.Children.Add(btnOperacaoTanque);

            // Doses teórica e real
            var gradeDoses = new ProportionalGrid
            {
                ColumnDefinitions = Colunas("46*, 132*, 72*"),
                RowDefinitions = Linhas("70*, 64*, 30*, 64*, 70*")
            };
            Grid.SetRow(gradeDoses, 0);
            Grid.SetRowSpan(gradeDoses, 3);
            Grid.SetColumn(gradeDoses, 1);

            var gradeDoseTeorica = new ProportionalGrid
            {
                ColumnDefinitions = Colunas("35* ,23*, 130*, 62*")
            };
            Grid.SetRow(gradeDoseTeorica, 1);
            Grid.SetColumn(gradeDoseTeorica, 0);
            Grid.SetColumnSpan(gradeDoseTeorica, 3);

            var imagemDoseTeorica = CriarImagem("icone_dose_teorica.png");
            Grid.SetColumn(imagemDoseTeorica, 1);
            gradeDoseTeorica.Children.Add(imagemDoseTeorica);

            var rotuloDoseTeorica = CriarRotulo(24, false);
            Grid.SetColumn(rotuloDoseTeorica, 2);
            rotuloDoseTeorica.HorizontalOptions = LayoutOptions.Center;
            rotuloDoseTeorica.HorizontalTextAlignment = TextAlignment.Center;
            rotuloDoseTeorica.SetBinding(Label.TextProperty,
                DoConteudo("Conteudo.ConfiguracaoFertil.ModeloAplicacaoControladorFertil.Sensores.DoseTeoricaUm"));
            rotuloDoseTeorica.TextColor = CorTexto;
            rotuloDoseTeorica.VerticalOptions = LayoutOptions.Center;
            rotuloDoseTeorica.VerticalTextAlignment = TextAlignment.Center;
            gradeDoseTeorica.Children.Add(rotuloDoseTeorica);

            var rotuloUnidadeDoseTeorica = CriarRotulo(20, false);
            Grid.SetColumn(rotuloUnidadeDoseTeorica, 3);
            rotuloUnidadeDoseTeorica.HorizontalTextAlignment = TextAlignment.Center;
            rotuloUnidadeDoseTeorica.Text = "kg/ha";
            rotuloUnidadeDoseTeorica.TextColor = CorTexto;
            rotuloUnidadeDoseTeorica.VerticalTextAlignment = TextAlignment.Center;
            gradeDoseTeorica.Children.Add(rotuloUnidadeDoseTeorica);
            gradeDoses.Children.Add(gradeDoseTeorica);

            var imagemDoseReal = CriarImagem("icone_dose_real.png");
            Grid.SetRow(imagemDoseReal, 3);
            Grid.SetColumn(imagemDoseReal, 0);
            gradeDoses.Children.Add(imagemDoseReal);

            var rotuloDoseReal = CriarRotulo(30, true);
            Grid.SetRow(rotuloDoseReal, 3);
            Grid.SetColumn(rotuloDoseReal, 1);
            rotuloDoseReal.HorizontalOptions = LayoutOptions.Center;
            rotuloDoseReal.HorizontalTextAlignment = TextAlignment.Center;
            rotuloDoseReal.SetBinding(Label.TextProperty,
                DoConteudo("Conteudo.ConfiguracaoFertil.ModeloAplicacaoControladorFertil.Sensores.DoseRealUm"));
            rotuloDoseReal.TextColor = CorTexto;
            rotuloDoseReal.VerticalOptions = LayoutOptions.Center;
            rotuloDoseReal.VerticalTextAlignment = TextAlignment.Center;
            gradeDoses.Children.Add(rotuloDoseReal);

            var rotuloUnidadeDoseReal = CriarRotulo(24, false);
            Grid.SetRow(rotuloUnidadeDoseReal, 3);
            Grid.SetColumn(rotuloUnidadeDoseReal, 2);
            rotuloUnidadeDoseReal.HorizontalTextAlignment = TextAlignment.Center;
            rotuloUnidadeDoseReal.Text = "kg/ha";
            rotuloUnidadeDoseReal.TextColor = CorTexto;
            rotuloUnidadeDoseReal.VerticalTextAlignment = TextAlignment.Center;
            gradeDoses.Children.Add(rotuloUnidadeDoseReal);
            gradeOperacao.Children.Add(gradeDoses);

            // Seleção de dose
            var gradeSelecaoDose = new ProportionalGrid();
            Grid.SetRow(gradeSelecaoDose, 0);
            Grid.SetRowSpan(gradeSelecaoDose, 3);
            Grid.SetColumn(gradeSelecaoDose, 5);
            gradeSelecaoDose.SetBinding(VisualElement.IsVisibleProperty, DoConteudo("VisivelFixa"));
            gradeSelecaoDose.RowDefinitions = Linhas("43*, 64*, 30*, 64*, 30*, 64*, 43*");

            gradeSelecaoDose.Children.Add(CriarBotaoDose(1, "ModeloApresentacaoBotaoInterativoDoseUm"));
            gradeSelecaoDose.Children.Add(CriarBotaoDose(3, "ModeloApresentacaoBotaoInterativoDoseDois"));
            gradeSelecaoDose.Children.Add(CriarBotaoDose(5, "ModeloApresentacaoBotaoInterativoDoseTres"));
            gradeOperacao.Children.Add(gradeSelecaoDose);

            painelOperacao.Content = gradeOperacao;
            gradePrincipal.Children.Add(painelOperacao);

            Content = gradePrincipal;
        }

        /// <summary>
        /// Because the source is this view, paths such as "VisivelFixa" resolve against the view's
        /// own properties, not its BindingContext.
        /// </summary>
        private Binding DoConteudo(string caminho)
        {
            return new Binding(caminho, source: this);
        }

        private static ColumnDefinitionCollection Colunas(string definicao)
        {
            // Uses the same weight syntax as XAML. For "44*, 932*, 44*" the weights total 1020, so
            // the columns get about 4.3%, 91.4% and 4.3% of the width.
            return (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString(definicao);
        }

        private static RowDefinitionCollection Linhas(string definicao)
        {
            return (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString(definicao);
        }

        private static ImageSolribex CriarImagem(string icone)
        {
            return new ImageSolribex { Source = ImageSource.FromFile(PrefixoImagens + icone) };
        }

        private static ProportionalLabel CriarRotulo(double tamanhoFonte, bool negrito)
        {
            return new ProportionalLabel
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                FontAttributes = negrito ? FontAttributes.Bold : FontAttributes.None,
                FontSize = tamanhoFonte
            };
        }

        /// <summary>
        /// Places the indicator in row 1, the 46* middle row of the indicator grid, at the given
        /// column.
        /// </summary>
        private ProportionalGrid CriarIndicador(int coluna, string icone, string caminho, string unidade)
        {
            var grade = new ProportionalGrid
            {
                ColumnDefinitions = Colunas("45*, 18*, 75*, 18*, 89*"),
                RowDefinitions = Linhas("1*")
            };
            Grid.SetRow(grade, 1);
            Grid.SetColumn(grade, coluna);

            var imagem = CriarImagem(icone);
            Grid.SetColumn(imagem, 0);
            grade.Children.Add(imagem);

            var valor = CriarRotulo(28, true);
            Grid.SetColumn(valor, 2);
            // Speed passes no unit, so its value spans columns 2 to 4 and fills the space a unit
            // label would take.
            if (unidade == null)
                Grid.SetColumnSpan(valor, 3);
            valor.HorizontalOptions = LayoutOptions.Center;
            valor.HorizontalTextAlignment = TextAlignment.Center;
            valor.SetBinding(Label.TextProperty, DoConteudo(caminho));
            valor.TextColor = CorTexto;
            valor.VerticalOptions = LayoutOptions.Center;
            valor.VerticalTextAlignment = TextAlignment.Center;
            grade.Children.Add(valor);

            if (unidade != null)
            {
                var rotuloUnidade = CriarRotulo(28, true);
                Grid.SetColumn(rotuloUnidade, 4);
                rotuloUnidade.HorizontalOptions = LayoutOptions.Center;
                rotuloUnidade.HorizontalTextAlignment = TextAlignment.Center;
                rotuloUnidade.Text = unidade;
                rotuloUnidade.TextColor = CorTexto;
                rotuloUnidade.VerticalOptions = LayoutOptions.Center;
                rotuloUnidade.VerticalTextAlignment = TextAlignment.Center;
                grade.Children.Add(rotuloUnidade);
            }

            return grade;
        }

        /// <summary>
        /// The button is white when idle and uses the highlight colour when selected. Its model
        /// comes from the given path on the view.
        /// </summary>
        private BotaoInterativoSelecionavel CriarBotaoSelecionavel(string caminho)
        {
            var botao = new BotaoInterativoSelecionavel();
            botao.SetValue(BotaoInterativoBase.CorFundoProperty, Color.White);
            botao.SetValue(BotaoInterativoSelecionavelBase.CorFundoSelecionadoProperty, CorDestaque);
            botao.SetValue(BotaoInterativoBase.CorTituloProperty, CorTexto);
            botao.CornerRadius = 5f;
            botao.HasShadow = true;
            botao.SetBinding(BotaoInterativoSelecionavelBase.ModeloApresentacaoBotaoInterativoSelecionavelProperty, DoConteudo(caminho));
            botao.SetValue(BotaoInterativoBase.TamanhoFonteTituloProperty, 28d);
            return botao;
        }

        /// <summary>
        /// Rows 1, 3 and 5 of the dose grid are the 64* rows between the spacer rows.
        /// </summary>
        private BotaoInterativoSelecionavel CriarBotaoDose(int linha, string caminho)
        {
            var botao = CriarBotaoSelecionavel(caminho);
            Grid.SetRow(botao, linha);
            botao.SetValue(ProportionalFrame.PressedEffectIntervalProperty, 1d);
            botao.SetValue(ProportionalFrame.ShadowColorProperty, CorTexto);
            botao.SetValue(ProportionalFrame.ShadowThicknessProperty, 5f);
            return botao;
        }
    }
}
