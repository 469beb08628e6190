/*
 * Builds the screen entirely in code: a map fills one proportional grid, and a speed indicator, a
 * light bar, two shortcut tiles and three menus sit on top of it. Every binding uses this view as
 * its source, with paths under Conteudo, so values come from that property rather than from
 * BindingContext. The menus show or hide through bound flags. Command bindings read view
 * properties named after each button.
 */
using PropertyChanged;
using Solribex.Aplicacao.Fertil.BasicFertil.Conversor;
using Solribex.Presentation.View.Components.XamarinForms;
using Solribex.Presentation.View.Components.XamarinForms.Maquina.Components;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesComImagem;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.IndicadoresFlutuantes;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Principal.ModuloFertilMotorHidraulicoView
{
    public partial class ConteudoCentralNavegacaoFertilMotorHidraulicoView : ContentView
    {
        private ConteudoCentralNavegacaoFertilMotorHidraulicoView conteudoCentralNavegacaoFertilMotorHidraulico;
        /// <summary>
        /// Holds the map added to the grid, which spans all 16 rows and 10 columns.
        /// </summary>
        private MapaShapeMaquinaUI MapaShapeMaquinaUiComponent;

        public ConteudoCentralNavegacaoFertilMotorHidraulicoView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once from the constructor, because Resources.Add throws if the converter key is
        /// already present.
        /// </summary>
        private void InitializeComponent()
        {
            var velocidadeParaFloat = new ConverterVelocidadeParaFloat();

            conteudoCentralNavegacaoFertilMotorHidraulico = this;
            if (StyleId == null) StyleId = "conteudoCentralNavegacaoFertilMotorHidraulico";
            NavigationPage.SetHasNavigationBar(this, false);
            Resources.Add("VelocidadeParaFloatConverter", velocidadeParaFloat);

            var gradePrincipal = new ProportionalGrid
            {
                BackgroundColor = Color.FromHex("#EFEFEF"),
                ColumnDefinitions = Colunas("35.5*, 110*, 54*, 35.5*, 550*, 05*, 110*, 05*, 110*, 05*"),
                RowDefinitions = Linhas("03*, 70*, 40*, 116*, 70*, 20*, 70*, 20*, 70*, 20*, 70*, 20*, 70*, 20*, 70*, 19*")
            };

            // Mapa
            var mapa = new MapaShapeMaquinaUI { BackgroundColor = Color.AliceBlue };
            if (mapa.StyleId == null) mapa.StyleId = "MapaShapeMaquinaUiComponent";
            MapaShapeMaquinaUiComponent = mapa;
            Grid.SetRow(mapa, 0);
            Grid.SetRowSpan(mapa, 16);
            Grid.SetColumn(mapa, 0);
            Grid.SetColumnSpan(mapa, 10);
            mapa.SetValue(MapaShapeUI.BackgroundScaleXProperty, 10f);
            mapa.SetValue(MapaShapeUI.BackgroundScaleYProperty, 10f);
            mapa.SetBinding(MapaShapeMaquinaUI.ColecaoDeColecaoTelemetriaContinuaProperty,
                new Binding("Conteudo.ColecaoDeColecaoTelemetriaContinua", source: this));
            mapa.SetBinding(MapaShapeMaquinaUI.ColecaoDeInformacaoShapeLinhaMutableProperty,
                new Binding("Conteudo.ConfiguracaoFertil.ModeloAplicacaoControladorFertil.ColecaoDeInformacaoShapeLinhaMutable", BindingMode.OneWay, source: this));
            mapa.SetBinding(MapaShapeMaquinaUI.ColecaoDeInformacaoShapePoligonoMutableProperty,
                new Binding("Conteudo.ConfiguracaoFertil.ModeloAplicacaoControladorFertil.ColecaoDeInformacaoShapePolygonMutable", BindingMode.OneWay, source: this));
            mapa.SetBinding(MapaShapeMaquinaUI.ColecaoDeInformacaoShapePontoMutableProperty,
                new Binding("Conteudo.ConfiguracaoFertil.ModeloAplicacaoControladorFertil.ColecaoDeInformacaoShapePontoMutable", BindingMode.OneWay, source: this));
            mapa.SetBinding(MapaShapeMaquinaUI.ImplementsProperty,
                new Binding("Conteudo.ConfiguracaoFertil.MonitorDispositivos.MonitorControladores.Controladores", BindingMode.OneWay, source: this));
            mapa.SetBinding(MapaShapeUI.NavigationModeProperty,
                new Binding("Conteudo.ConfiguracaoFertil.ModeloAplicacaoControladorFertil.NavigationMode", BindingMode.OneWay, source: this));
            mapa.SetBinding(MapaShapeUI.PerspectiveModeProperty,
                new Binding("Conteudo.ConfiguracaoFertil.ModeloAplicacaoControladorFertil.PerspectiveMode", BindingMode.OneWay, source: this));
            mapa.SetBinding(MapaShapeMaquinaUI.VeiculosProperty,
                new Binding("Conteudo.ConfiguracaoFertil.MonitorDispositivos.MonitorDispositivosTrabalhando.DispositivosTrabalhando", BindingMode.OneWay, source: this));
            mapa.SetBinding(MapaShapeMaquinaUI.SelectedVehicleProperty,
                new Binding("Conteudo.ConfiguracaoFertil.MonitorDispositivos.MonitorDispositivosTrabalhando.Selecionado", BindingMode.OneWay, source: this));
            gradePrincipal.Children.Add(mapa);

            // Indicador de velocidade
            var indicadorVelocidade = new IndicadorDeOperacao();
            Grid.SetRow(indicadorVelocidade, 1);
            Grid.SetColumn(indicadorVelocidade, 1);
            Grid.SetColumnSpan(indicadorVelocidade, 2);
            indicadorVelocidade.SetValue(IndicadorDeOperacao.CorDeFundoTituloProperty, Color.FromHex("#323232"));
            indicadorVelocidade.SetValue(IndicadorDeOperacao.TipoIndicadorProperty, default(EnumTipoIndicador));
            indicadorVelocidade.SetBinding(IndicadorDeOperacao.ValorProperty,
                new Binding("Conteudo.ConfiguracaoFertil.ModeloAplicacaoControladorFertil.Sensores.Velocidade", BindingMode.OneWay, velocidadeParaFloat, source: this));
            gradePrincipal.Children.Add(indicadorVelocidade);

            // Barra de luz
            var barraDeLuz = new LightbarUI { BackgroundColor = Color.Transparent };
            Grid.SetRow(barraDeLuz, 0);
            Grid.SetRowSpan(barraDeLuz, 2);
            Grid.SetColumn(barraDeLuz, 4);
            barraDeLuz.SetValue(LightbarUI.ArrowSpacingProperty, 30);
            barraDeLuz.SetBinding(LightbarUI.DistanceProperty,
                new Binding("Conteudo.ConfiguracaoFertil.ModeloAplicacaoControladorFertil.DistanceToLine", BindingMode.OneWay, source: this));
            barraDeLuz.SetBinding(LightbarUI.LineProperty,
                new Binding("Conteudo.ConfiguracaoFertil.ModeloAplicacaoControladorFertil.LineNumber", BindingMode.OneWay, source: this));
            barraDeLuz.SetBinding(LightbarUI.PositionProperty,
                new Binding("Conteudo.ConfiguracaoFertil.ModeloAplicacaoControladorFertil.ArrowOn", BindingMode.OneWay, source: this));
            barraDeLuz.SetValue(LightbarUI.UseMeterProperty, true);
            gradePrincipal.Children.Add(barraDeLuz);

            // Botões de atalho
            var molduraPintura = CriarMolduraComToque("BtnPintarTrajetoria", "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_pintura.png");
            Grid.SetRow(molduraPintura, 1);
            Grid.SetColumn(molduraPintura, 6);
            gradePrincipal.Children.Add(molduraPintura);

            var molduraManobra = CriarMolduraComToque("BtnManobra", "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_manobra_impedida.png");
            Grid.SetRow(molduraManobra, 1);
            Grid.SetColumn(molduraManobra, 8);
            gradePrincipal.Children.Add(molduraManobra);

            // Menu de vista recolhido
            var menuVistaAberto = new ProportionalGrid
            {
                BackgroundColor = Color.Transparent,
                RowDefinitions = Linhas("679*,70*,19*")
            };
            Grid.SetRow(menuVistaAberto, 0);
            Grid.SetRowSpan(menuVistaAberto, 16);
            Grid.SetColumn(menuVistaAberto, 1);
            menuVistaAberto.SetBinding(VisualElement.IsVisibleProperty, new Binding("Conteudo.MenuVistaAbre", source: this));

            var botaoVista = CriarBotao("BtnVistaFertil", "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_vista_guide.png", "Vista");
            botaoVista.SetValue(BotaoComImagem.CorTextoProperty, Color.FromHex("#323232"));
            Grid.SetRow(botaoVista, 1);
            menuVistaAberto.Children.Add(botaoVista);
            gradePrincipal.Children.Add(menuVistaAberto);

            // Menu de vista expandido
            var menuVistaFechado = new ProportionalGrid
            {
                BackgroundColor = Color.Transparent,
                RowDefinitions = Linhas("229*, 70*, 20*, 70*, 20*, 70*, 20* ,70*, 20*, 70*, 20*, 70*, 19*")
            };
            Grid.SetRow(menuVistaFechado, 0);
            Grid.SetRowSpan(menuVistaFechado, 16);
            Grid.SetColumn(menuVistaFechado, 1);
            menuVistaFechado.SetBinding(VisualElement.IsVisibleProperty, new Binding("Conteudo.MenuVistaFecha", source: this));

            AdicionarBotaoMenuVista(menuVistaFechado, 1, "BtnPerspectivaDoisD", "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_dois_d.png", "2D");
            AdicionarBotaoMenuVista(menuVistaFechado, 3, "BtnPerspectivaTresD", "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_tres_d.png", "Perspectiva");
            AdicionarBotaoMenuVista(menuVistaFechado, 5, "BtnVistaAerea", "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_aerea.png", "Aérea");
            AdicionarBotaoMenuVista(menuVistaFechado, 7, "BtnZoomIn", "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_zoom_in.png", "Zoom +");
            AdicionarBotaoMenuVista(menuVistaFechado, 9, "BtnZoomOut", "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_zoom_out.png", "Zoom -");
            AdicionarBotaoMenuVista(menuVistaFechado, 11, "BtnFecharMenuVista", "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_fechar.png", "Fechar");
            gradePrincipal.Children.Add(menuVistaFechado);

            // Menu de realinhamento
            var menuRealinhamento = new ProportionalGrid
            {
                BackgroundColor = Color.Transparent,
                ColumnDefinitions = Colunas("194*,104*,16*,104*,16*,104*, 341*"),
                RowDefinitions = Linhas("*")
            };
            Grid.SetRow(menuRealinhamento, 14);
            Grid.SetColumn(menuRealinhamento, 2);
            Grid.SetColumnSpan(menuRealinhamento, 8);
            menuRealinhamento.SetBinding(VisualElement.IsVisibleProperty, new Binding("Conteudo.MenuRealinhamento", source: this));

            var botaoEsquerda = CriarBotao("BtnRealinharEsquerda", "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_seta_esquerda.png", "- 5 cm");
            Grid.SetColumn(botaoEsquerda, 1);
            menuRealinhamento.Children.Add(botaoEsquerda);

            var botaoCentral = CriarBotao("BtnRealinharCentral", "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_realinhar_fundo_branco.png", "Realinhar");
            Grid.SetColumn(botaoCentral, 3);
            menuRealinhamento.Children.Add(botaoCentral);

            var botaoDireita = CriarBotao("BtnRealinharDireita", "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_seta_direita.png", "+ 5 cm");
            Grid.SetColumn(botaoDireita, 5);
            menuRealinhamento.Children.Add(botaoDireita);
            gradePrincipal.Children.Add(menuRealinhamento);

            Content = gradePrincipal;
        }

        /// <summary>
        /// Tapping the frame runs the command found at path comando on this view.
        /// </summary>
        private ProportionalFrame CriarMolduraComToque(string comando, string imagem)
        {
            var moldura = new ProportionalFrame
            {
                BackgroundColor = Color.FromHex("#FAFAFA"),
                CornerRadius = 10f
            };
            var toque = new TapGestureRecognizer();
            toque.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(comando, source: this));
            moldura.GestureRecognizers.Add(toque);
            moldura.Content = new ImageSolribex { Source = imagem };
            return moldura;
        }

        private BotaoComImagem CriarBotao(string comando, string imagem, string texto)
        {
            var botao = new BotaoComImagem { BackgroundColor = Color.FromHex("#FAFAFA") };
            botao.SetBinding(BotaoComImagem.ComandoProperty, new Binding(comando, source: this));
            botao.SetValue(BotaoComImagem.ImagemProperty, imagem);
            botao.SetValue(BotaoComImagem.TextoProperty, texto);
            return botao;
        }

        /// <summary>
        /// Callers pass odd rows 1 to 11, which are the 70* rows of the expanded menu. This leaves
        /// 20* gaps between the buttons.
        /// </summary>
        private void AdicionarBotaoMenuVista(Grid menu, int linha, string comando, string imagem, string texto)
        {
            var botao = CriarBotao(comando, imagem, texto);
            Grid.SetRow(botao, linha);
            botao.SetValue(BotaoComImagem.CorTextoProperty, Color.FromHex("#323232"));
            botao.SetValue(BotaoComImagem.TamanhoTextoProperty, 15f);
            menu.Children.Add(botao);
        }

        /// <summary>
        /// Parses strings like "35.5*, 110*" with the Xamarin.Forms converter, so each entry
        /// becomes a star column sized in proportion to its number.
        /// </summary>
        private static ColumnDefinitionCollection Colunas(string definicao)
        {
            return (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString(definicao);
        }

        private static RowDefinitionCollection Linhas(string definicao)
        {
            return (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString(definicao);
        }
    }
}
