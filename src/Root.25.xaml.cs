/*
 * Builds the Root page's configuration panel in code and exposes it as a DataTemplate. The panel
 * is a two-column proportional grid. The left column holds a system card, a GPS card and a
 * presenter that picks its template from the controller type. The right column is a side bar of
 * image and power buttons. Every binding names the page itself as source and reads through
 * ModeloApresentacao, so the widgets follow the page's view model whatever BindingContext they end
 * up in. Small static helpers create frames and labels, place elements in grid cells and parse
 * star-size strings.
 */
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel;
using Solribex.Aplicacao.Fertil.BasicFertil.Traducao;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesComImagem;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesNodo;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesPower;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using ContentPresenter = Solribex.Presentation.View.Layout.XamarinForms.Controls.ContentPresenter;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Root : ContentPage,
        Solribex.Presentation.View.UseCase.PresenterBase<RootViewModel, (Solribex.Aplicacao.Login.Aplicacao.Login.SessaoUsuario sessao, bool isFertilizadora), Void>,
        Solribex.Presentation.View.UseCase.LifecycleStep<(Solribex.Aplicacao.Login.Aplicacao.Login.SessaoUsuario sessao, bool isFertilizadora), Void>,
        System.IDisposable,
        Solribex.Presentation.View.PresenterHandle
    {
        /// <summary>
        /// Each read of this property returns a new DataTemplate wrapping CriarConfiguracaoRoot,
        /// and each time the template is instantiated the whole grid is built again. No widget
        /// instance is ever shared between two hosts.
        /// </summary>
        internal DataTemplate ConfiguracaoRootTemplate => new DataTemplate(CriarConfiguracaoRoot);

        /// <summary>
        /// Builds the tree bottom-up: each inner grid is filled and assigned to its frame before
        /// the frame is added to the content grid. The content grid and side bar are then added to
        /// the outer grid, which is returned.
        /// </summary>
        private ProportionalGrid CriarConfiguracaoRoot()
        {
            var corFundoQuadro = Color.FromRgb(250, 250, 250);
            var corFundoLateral = Color.FromRgb(220, 220, 220);
            var corTexto = Color.FromRgb(50, 50, 50);
            // Looked up once and reused by both node buttons to convert their bound state before
            // it reaches EstaPressionadoProperty.
            var conversorEstadoBotao = (IValueConverter)ObterRecurso("conversorEstadosDoBotaoParaBooleano");

            // The two star columns split the width in the ratio 0.887 to 0.113. Content goes in
            // column 0 and the side bar in column 1.
            var gradeConfiguracao = new ProportionalGrid
            {
                ColumnDefinitions = Colunas("0.887*, 0.113*"),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            gradeConfiguracao.SetBinding(VisualElement.IsVisibleProperty, new Binding("ModeloApresentacao. ConfiguracaoVisivel", source: this));

            // Seven columns and six rows. The outer column 0, column 6 and row 0 act as margins,
            // so cards start at index 1.
            var gradeConteudo = new ProportionalGrid
            {
                ColumnDefinitions = Colunas("0.049*, 0.373*, 0.157*, 0.137*, 0.039*, 0.196*,0.049*"),
                RowDefinitions = Linhas("0.117*, 0.234*, 0.117*, 0.344*, 0.063*,0.125*")
            };
            // Column 0 is also the default, so this only makes the placement explicit.
            Grid.SetColumn(gradeConteudo, 0);

            // Sistema
            var quadroSistema = Posicionar(CriarQuadro(corFundoQuadro), 1, 1);
            // The even columns are spacers. The button, day icon and label sit in columns 1, 3 and
            // 5 of the middle row.
            var gradeSistema = new ProportionalGrid
            {
                ColumnDefinitions = Colunas("0.053*, 0.421*, 0.053*, 0.079*, 0.021*, 0.321*, 0.053*"),
                RowDefinitions = Linhas("0.111*, 0.778*, 0.111*")
            };

            var botaoSistema = Posicionar(new BotaoNodo(), 1, 1);
            botaoSistema.SetBinding(BotaoNodo.ComandoProperty, new Binding("ModeloApresentacao.BtnPopUpConfiguracaoSistema", source: this));
            botaoSistema.SetBinding(BotaoNodo.EstaPressionadoProperty, new Binding("ModeloApresentacao.ConfiguracaoEstadoBtnSistema", converter: conversorEstadoBotao, source: this));
            // Both node buttons receive the same fixed string "1" through this property.
            botaoSistema.SetValue(BotaoNodo.ParamentroComandoProperty, "1");
            botaoSistema.Tapped += TapRootSistema;
            botaoSistema.SetValue(BotaoNodo.TipoBotaoProperty, EnumTipoBotaoNodo.Sistema);
            gradeSistema.Children.Add(botaoSistema);

            var imagemDia = Posicionar(new ImageSolribex(), 1, 3);
            imagemDia.SetValue(Image.SourceProperty, ImageSource.FromFile("Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_dia.png"));
            gradeSistema.Children.Add(imagemDia);

            // Row 1, column 5, 24-point bold text, placed by CriarRotulo before the alignment
            // overrides below.
            var rotuloDiurno = CriarRotulo(1, 5, 24, corTexto);
            rotuloDiurno.HorizontalOptions = LayoutOptions.Center;
            rotuloDiurno.Text = ListaTextos.ConfiguracaoRootDiurno;
            rotuloDiurno.VerticalOptions = LayoutOptions.Center;
            gradeSistema.Children.Add(rotuloDiurno);

            quadroSistema.Content = gradeSistema;
            gradeConteudo.Children.Add(quadroSistema);

            // GPS
            var quadroGps = Posicionar(CriarQuadro(corFundoQuadro), 1, 3, colunas: 3);
            // Nine columns and seven rows. The readings sit on rows 1, 3 and 5 with icon, value
            // and unit in columns 3, 5 and 7.
            var gradeGps = new ProportionalGrid
            {
                ColumnDefinitions = Colunas("0.053*, 0.421*, 0.053*, 0.079*, 0.059*, 0.126*, 0.030*, 0.126*, 0.053*"),
                RowDefinitions = Linhas("0.111*, 0.167*, 0.111*, 0.167*, 0.111*, 0.167*, 0.111*")
            };

            // Spanning rows 1 to 5 lets the GPS button cover the height of all three reading rows.
            var botaoGps = Posicionar(new BotaoNodo(), 1, 1, linhas: 5);
            botaoGps.SetBinding(BotaoNodo.ComandoProperty, new Binding("ModeloApresentacao.BtnPopUpGps", source: this));
            botaoGps.SetBinding(BotaoNodo.EstaPressionadoProperty, new Binding("ModeloApresentacao. ConfiguracaoEstadoBtnGps", converter: conversorEstadoBotao, source: this));
            botaoGps.SetValue(BotaoNodo.ParamentroComandoProperty, "1");
            botaoGps.Tapped += TapRootGps;
            botaoGps.SetValue(BotaoNodo.TipoBotaoProperty, EnumTipoBotaoNodo.Gps);
            gradeGps.Children.Add(botaoGps);

            var imagemVelocidade = Posicionar(new ImageSolribex(), 1, 3);
            imagemVelocidade.SetValue(Image.SourceProperty, ImageSource.FromFile("Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_velocidade.png"));
            gradeGps.Children.Add(imagemVelocidade);

            var rotuloVelocidade = CriarRotulo(1, 5, 24, corTexto);
            rotuloVelocidade.HorizontalTextAlignment = TextAlignment.Center;
            // The N2 format gives two decimals with the current culture's separators. For example,
            // 12.345 is shown as 12.35 under an invariant-style culture.
            rotuloVelocidade.SetBinding(Label.TextProperty, new Binding("ModeloApresentacao.ControladorDoFertilViewModel.StatusSensorPosicao.Velocidade", stringFormat: "{0:N2}", source: this));
            gradeGps.Children.Add(rotuloVelocidade);

            var rotuloVelocidadeSigla = CriarRotulo(1, 7, 18, corTexto);
            rotuloVelocidadeSigla.HorizontalOptions = LayoutOptions.Center;
            rotuloVelocidadeSigla.HorizontalTextAlignment = TextAlignment.End;
            rotuloVelocidadeSigla.Text = ListaTextos.ConfiguracaoRootVelocidadeSigla;
            rotuloVelocidadeSigla.VerticalOptions = LayoutOptions.Center;
            rotuloVelocidadeSigla.VerticalTextAlignment = TextAlignment.Center;
            gradeGps.Children.Add(rotuloVelocidadeSigla);

            // Row 3 of the GPS grid, the second reading line, between the speed line above and the
            // satellite line below.
            var imagemPrecisao = Posicionar(new ImageSolribex(), 3, 3);
            imagemPrecisao.SetValue(Image.SourceProperty, ImageSource.FromFile("Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_precisao.png"));
            gradeGps.Children.Add(imagemPrecisao);

            var rotuloPrecisao = CriarRotulo(3, 5, 24, corTexto);
            rotuloPrecisao.HorizontalTextAlignment = TextAlignment.Center;
            rotuloPrecisao.Text = "5,15";
            gradeGps.Children.Add(rotuloPrecisao);

            var rotuloPrecisaoSigla = CriarRotulo(3, 7, 18, corTexto);
            rotuloPrecisaoSigla.HorizontalOptions = LayoutOptions.EndAndExpand;
            rotuloPrecisaoSigla.HorizontalTextAlignment = TextAlignment.End;
            rotuloPrecisaoSigla.Text = ListaTextos.ConfiguracaoRootPrecisaoSigla;
            rotuloPrecisaoSigla.VerticalOptions = LayoutOptions.Center;
            rotuloPrecisaoSigla.VerticalTextAlignment = TextAlignment.Center;
            gradeGps.Children.Add(rotuloPrecisaoSigla);

            var imagemSatelite = Posicionar(new ImageSolribex(), 5, 3);
            imagemSatelite.SetValue(Image.SourceProperty, ImageSource.FromFile("Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_satelite.png"));
            gradeGps.Children.Add(imagemSatelite);

            var rotuloSatelites = CriarRotulo(5, 5, 24, corTexto);
            rotuloSatelites.HorizontalTextAlignment = TextAlignment.End;
            rotuloSatelites.Text = "12";
            gradeGps.Children.Add(rotuloSatelites);

            quadroGps.Content = gradeGps;
            gradeConteudo.Children.Add(quadroGps);

            // Controlador
            var apresentadorControlador = Posicionar(new ContentPresenter(), 3, 1, linhas: 2, colunas: 5);
            // The resource is cast to DataTemplate and used as the presenter's ItemTemplate. The
            // bound TipoControlador value is what the presenter passes to it when choosing the
            // controller-specific view.
            apresentadorControlador.ItemTemplate = (DataTemplate)ObterRecurso("configuracaoTemplateSelector");
            apresentadorControlador.SetBinding(ContentPresenter.ValueProperty, new Binding("ModeloApresentacao.ControladorDoFertilViewModel.TipoControlador", source: this));
            gradeConteudo.Children.Add(apresentadorControlador);

            gradeConfiguracao.Children.Add(gradeConteudo);

            // Barra lateral
            var gradeLateral = new ProportionalGrid
            {
                Margin = new Thickness(0, 0, 0, 0),
                BackgroundColor = corFundoLateral,
                ColumnDefinitions = Colunas("0.067*, 0.846*, 0.087*"),
                RowDefinitions = Linhas("0.020*, 0.143*, 0.020*, 0.143*, 0.020*, 0.143*, 0.020*, 0.143*, 0.020*, 0.143*, 0.020*, 0.143*, 0.020*")
            };
            Grid.SetColumn(gradeLateral, 1);

            var botaoConfiguracao = Posicionar(new BotaoComImagem(), 1, 1);
            // This button gets a type but no command binding, unlike the two buttons below it.
            botaoConfiguracao.SetValue(BotaoComImagem.TipoBotaoProperty, EnumBotaoComImagem.Configuracao);
            gradeLateral.Children.Add(botaoConfiguracao);

            var botaoDoseTeorica = Posicionar(new BotaoComImagem(), 9, 1);
            botaoDoseTeorica.SetBinding(BotaoComImagem.ComandoProperty, new Binding("ModeloApresentacao. BtnDoseTeorica", source: this));
            botaoDoseTeorica.SetValue(BotaoComImagem.TipoBotaoProperty, EnumBotaoComImagem.DoseTeorica);
            gradeLateral.Children.Add(botaoDoseTeorica);

            // Row 11 is the last slot row. The command starts or stops the simulation, and
            // LigadoProperty mirrors the Simulando flag so the power button shows the current
            // state.
            var botaoSimulacao = Posicionar(new BotaoPower(), 11, 1);
            botaoSimulacao.SetBinding(BotaoPower.ComandoProperty, new Binding("ModeloApresentacao.ControladorDoFertilViewModel.IniciarPararSimulacao", source: this));
            botaoSimulacao.SetBinding(BotaoPower.LigadoProperty, new Binding("ModeloApresentacao.ControladorDoFertilViewModel.Simulando", source: this));
            gradeLateral.Children.Add(botaoSimulacao);

            gradeConfiguracao.Children.Add(gradeLateral);

            return gradeConfiguracao;
        }

        /// <summary>
        /// Checks the page's own dictionary first, so a page-level entry overrides an
        /// application-wide one with the same key. Any other key is read from
        /// Application.Current.Resources through its indexer.
        /// </summary>
        private object ObterRecurso(string chave)
        {
            if (Resources != null && Resources.TryGetValue(chave, out var recurso))
                return recurso;
            return Application.Current.Resources[chave];
        }

        /// <summary>
        /// Zero margin and padding let the frame fill its grid cell exactly. Only the background
        /// colour differs between callers.
        /// </summary>
        private static ProportionalFrame CriarQuadro(Color corFundo) => new ProportionalFrame
        {
            Margin = new Thickness(0),
            Padding = new Thickness(0),
            BackgroundColor = corFundo
        };

        /// <summary>
        /// Every label is bold with no margin or padding and is already placed at the given cell.
        /// Callers then adjust alignment or text.
        /// </summary>
        private static ProportionalLabel CriarRotulo(int linha, int coluna, double tamanhoFonte, Color corTexto) => Posicionar(new ProportionalLabel
        {
            Margin = new Thickness(0),
            Padding = new Thickness(0),
            FontAttributes = FontAttributes.Bold,
            FontSize = tamanhoFonte,
            TextColor = corTexto
        }, linha, coluna);

        /// <summary>
        /// Row and column are always set. Spans are written only when greater than 1, so the grid's
        /// default span of 1 otherwise stays in place. For example, Posicionar(x, 3, 1, linhas: 2,
        /// colunas: 5) covers rows 3 to 4 and columns 1 to 5. Returning the element itself lets
        /// creation and placement sit in one expression.
        /// </summary>
        private static T Posicionar<T>(T elemento, int linha, int coluna, int linhas = 1, int colunas = 1) where T : BindableObject
        {
            Grid.SetRow(elemento, linha);
            Grid.SetColumn(elemento, coluna);
            if (linhas > 1)
                Grid.SetRowSpan(elemento, linhas);
            if (colunas > 1)
                Grid.SetColumnSpan(elemento, colunas);
            return elemento;
        }

        /// <summary>
        /// Parses the same comma-separated star syntax that XAML accepts. For example, "0.887*,
        /// 0.113*" becomes two star columns weighted 0.887 and 0.113.
        /// </summary>
        private static ColumnDefinitionCollection Colunas(string definicao) =>
            (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString(definicao);

        /// <summary>
        /// Row counterpart of Colunas. It uses the row type converter with invariant parsing, so
        /// the decimal point stays a dot whatever the device culture.
        /// </summary>
        private static RowDefinitionCollection Linhas(string definicao) =>
            (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString(definicao);
    }
}
