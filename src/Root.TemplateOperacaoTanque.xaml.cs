/*
 * Builds in code the tank-operation screen that Root exposes as a DataTemplate. Nested
 * proportional grids with star-sized rows and columns place the tank in the centre, the real and
 * theoretical doses on the left, two dose-adjustment boxes on the right and two section boxes
 * below. The tank frame's colour, the tank level and the tap commands are bound to RootView's
 * ModeloApresentacao. Small static factories create the repeated dose and section boxes. Linhas
 * and Colunas turn lists of proportions into star row and column definitions.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Solribex.Presentation.View.Components.XamarinForms;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Aplicacao.Fertil.BasicFertil.Traducao;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View
{
    public partial class Root
    {
        /// <summary>
        /// Shared by the dose labels and the dose-box labels, so all dark text on this screen uses
        /// the same grey.
        /// </summary>
        private static readonly Color CorTextoEscuro = Color.FromRgb(50, 50, 50);

        /// <summary>
        /// Template da operação com o tanque, as doses real e teórica, os ajustes de dose e as seções.
        /// </summary>
        internal DataTemplate CriarTemplateOperacaoTanque()
        {
            // The factory method is passed as a delegate, so each time the template is realised it
            // builds a new element tree with its own name scope.
            return new DataTemplate(CriarConteudoOperacaoTanque);
        }

        private ProportionalGrid CriarConteudoOperacaoTanque()
        {
            // frmFundo is never given a row, so it lands in row 0 (89.4% of the height); the 0.106
            // row is left empty as bottom space.
            var conteudo = new ProportionalGrid { RowDefinitions = Linhas(0.894, 0.106) };
            // A fresh name scope for each tree keeps the registered names "frmOperacaoTanque" and
            // "tankSpreader" local, so several realised copies of the template do not clash.
            var nomes = new NameScope();
            NameScope.SetNameScope(conteudo, nomes);

            var frmFundo = new ProportionalFrame
            {
                BackgroundColor = Color.White,
                CornerRadius = 0f,
                HasShadow = true
            };

            // Columns are margin, half, gutter, half, margin (0.021 + 0.474 + 0.009 + 0.474 +
            // 0.021). Rows are operation area, spacer, sections, spacer, summing to 1.0.
            var gradeFundo = new ProportionalGrid
            {
                ColumnDefinitions = Colunas(0.021, 0.474, 0.009, 0.474, 0.021),
                RowDefinitions = Linhas(0.754, 0.047, 0.152, 0.047)
            };

            var frmOperacao = new ProportionalFrame
            {
                BackgroundColor = Color.Transparent,
                HasShadow = false
            };
            Grid.SetRow(frmOperacao, 0);
            Grid.SetColumn(frmOperacao, 0);
            // Spanning all five columns puts the operation area edge to edge, ignoring the side
            // margins used by the sections.
            Grid.SetColumnSpan(frmOperacao, 5);

            // Columns run margin, doses (1), gap, tank (3), gap, dose boxes (5), margin. Rows 1
            // and 3 hold the dose boxes, with a 0.101 gap between them.
            var gradeOperacao = new ProportionalGrid
            {
                ColumnDefinitions = Colunas(0.021, 0.268, 0.036, 0.349, 0.036, 0.268, 0.025),
                RowDefinitions = Linhas(0.235, 0.215, 0.101, 0.215, 0.235)
            };

            // Tanque
            var frmOperacaoTanque = new ProportionalFrame { HasShadow = false };
            ((INameScope)nomes).RegisterName("frmOperacaoTanque", frmOperacaoTanque);
            frmOperacaoTanque.StyleId = "frmOperacaoTanque";
            // The tank takes the whole height of the centre column.
            Grid.SetRowSpan(frmOperacaoTanque, 5);
            Grid.SetColumn(frmOperacaoTanque, 3);
            // The converter is looked up in the page Resources when the content is created, so the
            // key "ConverterNodoBranco" must already exist at that point.
            frmOperacaoTanque.SetBinding(VisualElement.BackgroundColorProperty,
                new Binding("ModeloApresentacao.OperacaoEstadoBtnTanque", converter: (IValueConverter)Resources["ConverterNodoBranco"], source: RootView));

            // A thin 0.043 top row sits above the tank drawing in row 1.
            var gradeTanque = new ProportionalGrid { RowDefinitions = Linhas(0.043, 0.938) };

            var tankSpreader = new TankSpreaderUI();
            ((INameScope)nomes).RegisterName("tankSpreader", tankSpreader);
            tankSpreader.StyleId = "tankSpreader";
            Grid.SetRow(tankSpreader, 1);
            tankSpreader.SetBinding(TankSpreaderUI.TankCurrentProperty, new Binding("ModeloApresentacao.TankCurrent", source: RootView));
            // The size is fixed at 800, so the bound TankCurrent value is drawn against a capacity
            // of 800.
            tankSpreader.SetValue(TankSpreaderUI.TankSizeProperty, 800f);
            var toqueTanque = new TapGestureRecognizer();
            toqueTanque.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ModeloApresentacao.BtnTanqueOperacao", source: RootView));
            // A tap on the drawing itself runs BtnTanqueOperacao with no command parameter.
            tankSpreader.GestureRecognizers.Add(toqueTanque);
            gradeTanque.Children.Add(tankSpreader);

            // This transparent frame spans both rows and is added after the drawing, so it is laid
            // over it.
            var frmToqueTanque = new ProportionalFrame { BackgroundColor = Color.Transparent };
            Grid.SetRowSpan(frmToqueTanque, 2);
            var toqueRootTanque = new TapGestureRecognizer { CommandParameter = "1" };
            toqueRootTanque.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ModeloApresentacao.BtnTanqueOperacao", source: RootView));
            // The overlay carries both the command, with parameter "1", and the TapRootTanque
            // handler, which prepares the tank popup.
            toqueRootTanque.Tapped += TapRootTanque;
            frmToqueTanque.GestureRecognizers.Add(toqueRootTanque);
            gradeTanque.Children.Add(frmToqueTanque);

            frmOperacaoTanque.Content = gradeTanque;
            gradeOperacao.Children.Add(frmOperacaoTanque);

            // Doses real e teórica
            var frmDoses = new ProportionalFrame
            {
                BackgroundColor = Color.Transparent,
                HasShadow = false
            };
            Grid.SetRow(frmDoses, 1);
            Grid.SetRowSpan(frmDoses, 3);
            // Rows 1 to 3 (0.215 + 0.101 + 0.215) centre the dose block vertically between the
            // 0.235 rows of the tank column.
            Grid.SetColumn(frmDoses, 1);

            // Columns are icon, gap, value, gap, unit. Rows are real dose, gap, theoretical dose.
            var gradeDoses = new ProportionalGrid
            {
                ColumnDefinitions = Colunas(0.184, 0.026, 0.476, 0.026, 0.288),
                RowDefinitions = Linhas(0.291, 0.190, 0.291)
            };

            var imgDoseReal = new ImageSolribex { Source = ImageSource.FromFile("Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_dose_real.png") };
            Grid.SetRow(imgDoseReal, 0);
            Grid.SetColumn(imgDoseReal, 0);
            gradeDoses.Children.Add(imgDoseReal);

            var lblDoseReal = new ProportionalLabel
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                FontAttributes = FontAttributes.Bold,
                FontSize = 38,
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = "200,38",
                TextColor = CorTextoEscuro,
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            Grid.SetRow(lblDoseReal, 0);
            Grid.SetColumn(lblDoseReal, 2);
            gradeDoses.Children.Add(lblDoseReal);

            // Unit text comes from ListaTextos, the same translated abbreviation used for the
            // theoretical dose.
            var lblSiglaDoseReal = new ProportionalLabel
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                FontSize = 28,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = ListaTextos.OperacaoRootDoseSigla,
                TextColor = CorTextoEscuro,
                VerticalTextAlignment = TextAlignment.Center
            };
            Grid.SetRow(lblSiglaDoseReal, 0);
            Grid.SetColumn(lblSiglaDoseReal, 4);
            gradeDoses.Children.Add(lblSiglaDoseReal);

            // The theoretical dose repeats the real-dose row in row 2, using the same icon, value
            // and unit columns.
            var imgDoseTeorica = new ImageSolribex { Source = ImageSource.FromFile("Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_dose_teorica.png") };
            Grid.SetRow(imgDoseTeorica, 2);
            Grid.SetColumn(imgDoseTeorica, 0);
            gradeDoses.Children.Add(imgDoseTeorica);

            var lblDoseTeorica = new ProportionalLabel
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                FontAttributes = FontAttributes.Bold,
                FontSize = 38,
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = "200,00",
                TextColor = CorTextoEscuro,
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            Grid.SetRow(lblDoseTeorica, 2);
            Grid.SetColumn(lblDoseTeorica, 2);
            gradeDoses.Children.Add(lblDoseTeorica);

            var lblSiglaDoseTeorica = new ProportionalLabel
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                FontSize = 28,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = ListaTextos.OperacaoRootDoseSigla,
                TextColor = CorTextoEscuro,
                VerticalTextAlignment = TextAlignment.Center
            };
            Grid.SetRow(lblSiglaDoseTeorica, 2);
            Grid.SetColumn(lblSiglaDoseTeorica, 4);
            gradeDoses.Children.Add(lblSiglaDoseTeorica);

            frmDoses.Content = gradeDoses;
            gradeOperacao.Children.Add(frmDoses);

            // Ajustes de dose
            var frmDose1 = CriarQuadroDose(ListaTextos.OperacaoRootDose1);
            Grid.SetRow(frmDose1, 1);
            Grid.SetColumn(frmDose1, 5);
            gradeOperacao.Children.Add(frmDose1);

            var frmDose2 = CriarQuadroDose(ListaTextos.OperacaoRootDose2);
            Grid.SetRow(frmDose2, 3);
            Grid.SetColumn(frmDose2, 5);
            gradeOperacao.Children.Add(frmDose2);

            frmOperacao.Content = gradeOperacao;
            gradeFundo.Children.Add(frmOperacao);

            // Seções
            var gradeSecoes = new ProportionalGrid
            {
                ColumnDefinitions = Colunas(0.243, 0.009, 0.243, 0.009, 0.243, 0.009, 0.243)
            };
            // Row 2, columns 1 to 3 of the outer grid keeps the sections inside the 0.021 side
            // margins.
            Grid.SetRow(gradeSecoes, 2);
            Grid.SetColumn(gradeSecoes, 1);
            Grid.SetColumnSpan(gradeSecoes, 3);

            var frmSecao1 = CriarQuadroSecao(ListaTextos.OperacaoRootSecao1);
            Grid.SetColumn(frmSecao1, 0);
            Grid.SetColumnSpan(frmSecao1, 3);
            gradeSecoes.Children.Add(frmSecao1);

            var frmSecao2 = CriarQuadroSecao(ListaTextos.OperacaoRootSecao2);
            Grid.SetColumn(frmSecao2, 4);
            Grid.SetColumnSpan(frmSecao2, 3);
            gradeSecoes.Children.Add(frmSecao2);

            gradeFundo.Children.Add(gradeSecoes);

            frmFundo.Content = gradeFundo;
            conteudo.Children.Add(frmFundo);
            return conteudo;
        }

        /// <summary>
        /// Returns a white, shadowed frame with 8-unit rounded corners around a centred label in
        /// the shared dark colour.
        /// </summary>
        private static ProportionalFrame CriarQuadroDose(string texto)
        {
            return new ProportionalFrame
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                BackgroundColor = Color.White,
                CornerRadius = 8f,
                HasShadow = true,
                Content = new ProportionalLabel
                {
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),
                    FontSize = 28,
                    HorizontalTextAlignment = TextAlignment.Center,
                    Text = texto,
                    TextColor = CorTextoEscuro,
                    VerticalTextAlignment = TextAlignment.Center
                }
            };
        }

        /// <summary>
        /// Returns a square, shadowed frame whose bold white label fills it and is centred both
        /// ways.
        /// </summary>
        private static ProportionalFrame CriarQuadroSecao(string texto)
        {
            return new ProportionalFrame
            {
                CornerRadius = 0f,
                HasShadow = true,
                Content = new ProportionalLabel
                {
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),
                    FontAttributes = FontAttributes.Bold,
                    FontSize = 20,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    HorizontalTextAlignment = TextAlignment.Center,
                    Text = texto,
                    TextColor = Color.White,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    VerticalTextAlignment = TextAlignment.Center
                }
            };
        }

        /// <summary>
        /// Each value becomes a star row, so values are relative weights in the given order. For
        /// example, Linhas(0.894, 0.106) yields rows of about 89.4% and 10.6%. Linhas(1, 1) splits
        /// the space the same way as (0.5, 0.5), and an empty call returns an empty collection.
        /// </summary>
        private static RowDefinitionCollection Linhas(params double[] proporcoes)
        {
            var linhas = new RowDefinitionCollection();
            foreach (var proporcao in proporcoes)
                linhas.Add(new RowDefinition { Height = new GridLength(proporcao, GridUnitType.Star) });
            return linhas;
        }

        /// <summary>
        /// The column counterpart of Linhas. For example, Colunas(0.184, 0.026, 0.476, 0.026,
        /// 0.288) gives the value column 47.6% of the width.
        /// </summary>
        private static ColumnDefinitionCollection Colunas(params double[] proporcoes)
        {
            var colunas = new ColumnDefinitionCollection();
            foreach (var proporcao in proporcoes)
                colunas.Add(new ColumnDefinition { Width = new GridLength(proporcao, GridUnitType.Star) });
            return colunas;
        }
    }
}
