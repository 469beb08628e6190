/*
 * Builds the settings page in code rather than from markup. A header carries the back and confirm
 * commands. Below it sit two bordered panels side by side: one holds six numeric fields for
 * control constants and the other holds three for valve openings. Every binding uses this page as
 * its source, so each path starts at ModeloApresentacao. All sizes are star proportions, so the
 * layout scales with the page.
 */
using Solribex.Aplicacao.Fertil.BasicFertil.Traducao;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.Cabecalhos;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.NumericEntry.Float;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Configuracao
{
    public partial class ConfiguracaoDeControle :
        ContentPage, 
        PresenterBase<Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao.ConfiguracaoDeControleViewModel,
        Void, Void>
    {
        /// <summary>
        /// CorDeFundo is also the title text colour, which makes each panel title light text on a
        /// dark bar.
        /// </summary>
        private static readonly Color CorDeFundo = Color.FromHex("#FAFAFA");
        private static readonly Color CorDoTitulo = Color.FromHex("#323232");
        private static readonly Color CorDaBordaDoQuadro = Color.FromHex("#717171");
        private static readonly Color CorDaBordaDoCampo = Color.FromHex("#656565");

        private ContentPage ConfiguracaoDeControleView;

        /// <summary>
        /// Replaces Resources and hides the navigation bar because the header supplies its own
        /// cancel and confirm actions. In the content grid the control panel spans rows 1 and 2
        /// (42.9 + 35.3 = 78.2 shares), while the valve panel takes only row 1 (42.9 shares).
        /// </summary>
        private void InitializeComponent()
        {
            ConfiguracaoDeControleView = this;
            Resources = new ResourceDictionary();
            NavigationPage.SetHasNavigationBar(this, false);

            var cabecalho = new Cabecalho();
            cabecalho.SetBinding(Cabecalho.ComandoCancelarProperty, new Binding("ModeloApresentacao.BtnVoltar", source: this));
            cabecalho.SetBinding(Cabecalho.ComandoConfirmarProperty, new Binding("ModeloApresentacao.BtnConfirmar", source: this));
            cabecalho.SetValue(Cabecalho.TextoCentralProperty, ListaTextos.ConfiguracaoDeControleTitulo);
            cabecalho.TipoCabecalho = default(EnumTipoHeader);

            var molduraDoCabecalho = new ProportionalFrame
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                BackgroundColor = CorDeFundo,
                Content = cabecalho
            };
            Grid.SetColumn(molduraDoCabecalho, 0);

            var gradeDeControle = new ProportionalGrid
            {
                ColumnDefinitions = Colunas("01.7*, 81.2*, 15.3*, 01.7*"),
                RowDefinitions = Linhas("09.7*, 01.8*, 11.5*, 03.5*, 11.5*, 03.5*, 11.5*, 03.5*, 11.5*, 03.5*, 11.5*, 03.5*, 11.5*, 01.8*")
            };
            gradeDeControle.Children.Add(CriarTitulo(ListaTextos.ConfiguracaoDeControleControle));
            AdicionarCampo(gradeDeControle, 2, ListaTextos.ConfiguracaoDeControleConstanteProporcional, "ModeloApresentacao.NumConstanteProporcional");
            AdicionarCampo(gradeDeControle, 4, ListaTextos.ConfiguracaoDeControleConstanteIntegrativoInvertido, "ModeloApresentacao.NumConstanteIntegrativoInvertido");
            AdicionarCampo(gradeDeControle, 6, ListaTextos.ConfiguracaoDeControleConstanteDerivativo, "ModeloApresentacao.NumConstanteDerivativo");
            AdicionarCampo(gradeDeControle, 8, ListaTextos.ConfiguracaoDeControleMaximoIncremento, "ModeloApresentacao.NumMaximoIncremento");
            AdicionarCampo(gradeDeControle, 10, ListaTextos.ConfiguracaoDeControleParaNaoAtuarNoControle, "ModeloApresentacao.NumParaNaoAtuarNoControle");
            AdicionarCampo(gradeDeControle, 12, ListaTextos.ConfiguracaoDeControleRpmMinimo, "ModeloApresentacao.NumRpmMinimo");

            var quadroDeControle = CriarQuadro(gradeDeControle);
            Grid.SetRow(quadroDeControle, 1);
            Grid.SetRowSpan(quadroDeControle, 2);
            Grid.SetColumn(quadroDeControle, 1);

            var gradeDaValvula = new ProportionalGrid
            {
                ColumnDefinitions = Colunas("01.7*, 81.2*, 15.3*, 01.7*"),
                RowDefinitions = Linhas("17.6*, 03.2*, 20.9*, 06.5*, 20.9*, 06.5*, 20.9*, 06.5*")
            };
            gradeDaValvula.Children.Add(CriarTitulo(ListaTextos.ConfiguracaoDeControleValvulaHidraulica));
            AdicionarCampo(gradeDaValvula, 2, ListaTextos.ConfiguracaoDeControleAberturaDaValvulaNaPartida, "ModeloApresentacao.NumAberturaDaValvulaNaPartida");
            AdicionarCampo(gradeDaValvula, 4, ListaTextos.ConfiguracaoDeControleAberturaMaximaDaValvula, "ModeloApresentacao.NumAberturaMaximaDaValvula");
            AdicionarCampo(gradeDaValvula, 6, ListaTextos.ConfiguracaoDeControleAberturaMinimaDaValvula, "ModeloApresentacao.NumAberturaMinimaDaValvula");

            var quadroDaValvula = CriarQuadro(gradeDaValvula);
            Grid.SetRow(quadroDaValvula, 1);
            Grid.SetColumn(quadroDaValvula, 3);

            var gradeDoConteudo = new ProportionalGrid
            {
                ColumnDefinitions = Colunas("04.1*, 44.9*, 01.9*, 44.9*, 04.1*"),
                RowDefinitions = Linhas("10.9*, 42.9*, 35.3*, 10.9*")
            };
            Grid.SetRow(gradeDoConteudo, 1);
            gradeDoConteudo.Children.Add(quadroDeControle);
            gradeDoConteudo.Children.Add(quadroDaValvula);

            var gradePrincipal = new ProportionalGrid
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                BackgroundColor = CorDeFundo,
                RowDefinitions = Linhas("10.8*,89.2*")
            };
            gradePrincipal.Children.Add(molduraDoCabecalho);
            gradePrincipal.Children.Add(gradeDoConteudo);

            Content = gradePrincipal;
        }

        /// <summary>
        /// Uses the same parser as markup: "10.8*,89.2*" yields two rows sharing height 10.8 to
        /// 89.2.
        /// </summary>
        private static RowDefinitionCollection Linhas(string definicao)
        {
            return (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString(definicao);
        }

        private static ColumnDefinitionCollection Colunas(string definicao)
        {
            return (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString(definicao);
        }

        private static ProportionalFrame CriarQuadro(ProportionalGrid conteudo)
        {
            return new ProportionalFrame
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                BackgroundColor = CorDeFundo,
                BorderColor = CorDaBordaDoQuadro,
                CornerRadius = 5f,
                HasShadow = false,
                Content = conteudo
            };
        }

        /// <summary>
        /// Fixes the title to row 0 across all four panel columns, so every panel grid reserves its
        /// first row for it.
        /// </summary>
        private static ProportionalLabel CriarTitulo(string texto)
        {
            var titulo = new ProportionalLabel
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                BackgroundColor = CorDoTitulo,
                FontSize = 24,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = texto,
                TextColor = CorDeFundo,
                VerticalTextAlignment = TextAlignment.Center
            };
            Grid.SetRow(titulo, 0);
            Grid.SetColumn(titulo, 0);
            Grid.SetColumnSpan(titulo, 4);
            return titulo;
        }

        /// <summary>
        /// Pass even row indices; the odd rows are spacers. The label goes in column 1, and the
        /// framed entry in column 2 reuses the label text as its placeholder.
        /// </summary>
        private void AdicionarCampo(ProportionalGrid grade, int linha, string texto, string caminho)
        {
            var rotulo = new ProportionalLabel
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                FontSize = 28,
                Text = texto,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(rotulo, linha);
            Grid.SetColumn(rotulo, 1);
            grade.Children.Add(rotulo);

            var campo = new ProportionalFloatEntry
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 15
            };
            campo.SetBinding(FloatEntry.NumberProperty, new Binding(caminho, source: this));
            campo.Placeholder = texto;

            var moldura = new ProportionalFrame
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                BorderColor = CorDaBordaDoCampo,
                CornerRadius = 5f,
                HasShadow = false,
                Content = campo
            };
            Grid.SetRow(moldura, linha);
            Grid.SetColumn(moldura, 2);
            grade.Children.Add(moldura);
        }
    }
}
