/*
 * Builds the theoretical dose page in code. The header is bound to back and confirm commands. The
 * content grid holds a controller presenter, a variable-rate panel, a section-size button, a
 * product map with zoom and centre buttons, and import and export buttons. Every binding takes the
 * page itself as source and reads paths under ModeloApresentacao. Map and import taps run
 * view-model commands through Task.Run without awaiting them.
 */
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
using Solribex.Presentation.View.UseCase;
using System;
using System.Threading.Tasks;
using Solribex.Aplicacao.Fertil.BasicFertil.SeletorDeTemplate;
using Solribex.Aplicacao.Fertil.BasicFertil.Traducao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components.XamarinForms;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.Cabecalhos;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;



namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Configuracao

{
   

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DoseTeorica : ContentPage, PresenterBase<DoseTeoricaViewModel, Void, Void>
    {

        private DoseTeoricaStatic _doseTeoricaStatic;

        private DoseTeorica DoseTeoricaView;
        private DataTemplate TemplateCofigurarTaxas;
        private DataTemplate TemplateCofigurarDoses;
        private ControladorFertilTemplateSelector controladorFertilTemplateSelector;
        private ShapefileMapUI ShapeUI;

        public DoseTeorica()
        {
            

            InitializeComponent();
            SetValue(NavigationPage.HasNavigationBarProperty, false);
        }

        /// <summary>
        /// Linhas and Colunas parse star strings, so "0.108*,0.892*" gives the header 10.8% of the
        /// page height and the content 89.2%.
        /// </summary>
        private void InitializeComponent()
        {
            var fundoClaro = Color.FromRgb(250, 250, 250);
            var fundoEscuro = Color.FromRgb(50, 50, 50);
            var corBorda = Color.FromRgb(113, 113, 113);
            var corDivisoria = Color.FromRgb(209, 211, 212);

            RowDefinitionCollection Linhas(string definicao) =>
                (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString(definicao);

            ColumnDefinitionCollection Colunas(string definicao) =>
                (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString(definicao);

            void Posicionar(BindableObject elemento, int linha, int coluna, int linhas = 1, int colunas = 1)
            {
                Grid.SetRow(elemento, linha);
                Grid.SetColumn(elemento, coluna);
                Grid.SetRowSpan(elemento, linhas);
                Grid.SetColumnSpan(elemento, colunas);
            }

            ProportionalLabel Titulo(string texto) => new ProportionalLabel
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                BackgroundColor = fundoEscuro,
                FontSize = 24,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = texto,
                TextColor = fundoClaro,
                VerticalTextAlignment = TextAlignment.Center
            };

            ProportionalLabel Descricao(string texto) => new ProportionalLabel
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                FontSize = 28,
                Text = texto,
                VerticalOptions = LayoutOptions.Center
            };

            ProportionalLabel Acao(string texto) => new ProportionalLabel
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                FontSize = 28,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = texto,
                VerticalTextAlignment = TextAlignment.Center
            };

            ProportionalFrame Valor(string texto)
            {
                var rotulo = new ProportionalLabel
                {
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),
                    FontAttributes = FontAttributes.Bold,
                    FontSize = 28,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    HorizontalTextAlignment = TextAlignment.Center,
                    Text = texto,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    VerticalTextAlignment = TextAlignment.Center
                };
                rotulo.SetDynamicResource(Label.TextColorProperty, "Chumbo");

                return new ProportionalFrame
                {
                    BackgroundColor = Color.Transparent,
                    HasShadow = false,
                    Content = rotulo
                };
            }

            ProportionalFrame BotaoMapa(string imagem, EventHandler aoTocar)
            {
                var moldura = new ProportionalFrame
                {
                    BackgroundColor = Color.Transparent,
                    CornerRadius = 3,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    Content = new ImageSolribex { Source = imagem }
                };
                var toque = new TapGestureRecognizer();
                toque.Tapped += aoTocar;
                moldura.GestureRecognizers.Add(toque);
                return moldura;
            }

            ProportionalFrame BotaoArquivo(string imagem, string texto)
            {
                var grade = new ProportionalGrid
                {
                    ColumnDefinitions = Colunas(" 0.027*, 0.152*,0.038*,0.724*,0.055*"),
                    RowDefinitions = Linhas("0.156*, 0.688*, 0.156*")
                };

                var icone = new ImageSolribex { Source = imagem };
                Posicionar(icone, 1, 1);
                grade.Children.Add(icone);

                var rotulo = Acao(texto);
                Posicionar(rotulo, 1, 3);
                grade.Children.Add(rotulo);

                return new ProportionalFrame
                {
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),
                    BackgroundColor = fundoClaro,
                    Content = grade
                };
            }

            DoseTeoricaView = this;

            SetValue(NavigationPage.HasNavigationBarProperty, false);

            TemplateCofigurarTaxas = new DataTemplate(CarregarTemplateCofigurarTaxas);
            Resources.Add("TemplateCofigurarTaxas", TemplateCofigurarTaxas);

            TemplateCofigurarDoses = new DataTemplate(CarregarTemplateCofigurarDoses);
            Resources.Add("TemplateCofigurarDoses", TemplateCofigurarDoses);

            controladorFertilTemplateSelector = new ControladorFertilTemplateSelector
            {
                Dose = TemplateCofigurarDoses,
                DoseComCorte = TemplateCofigurarDoses,
                DoseComDisco = TemplateCofigurarDoses,
                DoseComDiscoComCorte = TemplateCofigurarDoses,
                DoseComDiscoComDoisMotores = TemplateCofigurarDoses,
                DoseComDoisMotores = TemplateCofigurarDoses,
                TaxaVariada = TemplateCofigurarTaxas,
                TaxaVariadaComCorte = TemplateCofigurarTaxas,
                TaxaVariadaComDisco = TemplateCofigurarTaxas,
                TaxaVariadaComDiscoComCorte = TemplateCofigurarTaxas,
                TaxaVariadaComDiscoComDoisMotores = TemplateCofigurarTaxas,
                TaxaVariadaComDoisMotores = TemplateCofigurarTaxas
            };
            Resources.Add("controladorFertilTemplateSelector", controladorFertilTemplateSelector);
            Resources.Add(new ResourceDictionary());

            var gradePrincipal = new ProportionalGrid
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                BackgroundColor = fundoClaro,
                RowDefinitions = Linhas("0.108*,0.892*")
            };

            // Cabeçalho
            var cabecalho = new Cabecalho
            {
                ImagemCabecalhoCentral = "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_dose_teorica.png",
                TipoCabecalho = default(EnumTipoHeader)
            };
            cabecalho.SetBinding(Cabecalho.ComandoCancelarProperty, new Binding("ModeloApresentacao.BtnVoltar", source: this));
            cabecalho.SetBinding(Cabecalho.ComandoConfirmarProperty, new Binding("ModeloApresentacao.BtnConfirmar", source: this));
            cabecalho.SetValue(Cabecalho.TextoCentralProperty, ListaTextos.DoseTeoricaTitulo);

            var molduraCabecalho = new ProportionalFrame
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                BackgroundColor = fundoClaro,
                Content = cabecalho
            };
            Grid.SetRow(molduraCabecalho, 0);
            gradePrincipal.Children.Add(molduraCabecalho);

            // Conteúdo
            var gradeConteudo = new ProportionalGrid
            {
                ColumnDefinitions = Colunas("0.016*, 0.469*, 0.016*, 0.001*, 0.016*, 0.469*, 0.016*"),
                RowDefinitions = Linhas("0.028*, 0.331*, 0.087*, 0.429*, 0.028*, 0.090*, 0.028*")
            };
            Grid.SetRow(gradeConteudo, 1);

            var apresentadorControlador = new Solribex.Presentation.View.Layout.XamarinForms.Controls.ContentPresenter
            {
                ItemTemplate = controladorFertilTemplateSelector
            };
            apresentadorControlador.SetBinding(
                Solribex.Presentation.View.Layout.XamarinForms.Controls.ContentPresenter.ValueProperty,
                new Binding("ModeloApresentacao.ControladorOldTmpConfAtual", source: this));
            Posicionar(apresentadorControlador, 1, 1);
            gradeConteudo.Children.Add(apresentadorControlador);

            // Taxa variada
            var gradeTaxaVariada = new ProportionalGrid
            {
                ColumnDefinitions = Colunas("0.017*, 0.450*, 0.173*, 0.333*, 0.017*"),
                RowDefinitions = Linhas("0.182*, 0.045*, 0.182*, 0.091*, 0.182*, 0.091*, 0.182*, 0.045*")
            };

            var subtituloTaxaVariada = Titulo(ListaTextos.DoseTeoricaTaxaVariadaSubtitulo);
            Posicionar(subtituloTaxaVariada, 0, 0, colunas: 5);
            gradeTaxaVariada.Children.Add(subtituloTaxaVariada);

            var rotuloTaxaVariada = Descricao(ListaTextos.DoseTeoricaTaxaVariada);
            Posicionar(rotuloTaxaVariada, 2, 1);
            gradeTaxaVariada.Children.Add(rotuloTaxaVariada);

            var valorTaxaVariada = Valor("600,00");
            Posicionar(valorTaxaVariada, 2, 3);
            gradeTaxaVariada.Children.Add(valorTaxaVariada);

            var rotuloDoseMinima = Descricao(ListaTextos.DoseTeoricaDoseMinima);
            Posicionar(rotuloDoseMinima, 4, 1);
            gradeTaxaVariada.Children.Add(rotuloDoseMinima);

            var valorDoseMinima = Valor("400,00");
            Posicionar(valorDoseMinima, 4, 3);
            gradeTaxaVariada.Children.Add(valorDoseMinima);

            var rotuloTotalDeProduto = Descricao(ListaTextos.DoseTeoricaTotalDeProduto);
            Posicionar(rotuloTotalDeProduto, 6, 1);
            gradeTaxaVariada.Children.Add(rotuloTotalDeProduto);

            var valorTotalDeProduto = Valor("58.770,00");
            Posicionar(valorTotalDeProduto, 6, 3);
            gradeTaxaVariada.Children.Add(valorTotalDeProduto);

            var molduraTaxaVariada = new ProportionalFrame
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                BackgroundColor = fundoClaro,
                BorderColor = corBorda,
                CornerRadius = 5,
                HasShadow = false,
                Content = gradeTaxaVariada
            };
            molduraTaxaVariada.SetBinding(VisualElement.IsVisibleProperty, new Binding("ModeloApresentacao.TaxaVariadaBoleano", source: this));
            Posicionar(molduraTaxaVariada, 3, 1);
            gradeConteudo.Children.Add(molduraTaxaVariada);

            // Tamanho das seções
            var botaoTamanhoDasSecoes = new ProportionalFrame
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                BackgroundColor = fundoClaro,
                Content = Acao(ListaTextos.DoseTeoricaTamanhoDasSecoes)
            };
            var toqueTamanhoDasSecoes = new TapGestureRecognizer();
            toqueTamanhoDasSecoes.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ModeloApresentacao.BtnTamanhoDasSecoes", source: this));
            botaoTamanhoDasSecoes.GestureRecognizers.Add(toqueTamanhoDasSecoes);
            Posicionar(botaoTamanhoDasSecoes, 0, 1, linhas: 3);

            var gradeTamanhoDasSecoes = new ProportionalGrid
            {
                ColumnDefinitions = Colunas("0.277*, 0.447*,0.277*"),
                RowDefinitions = Linhas("1*")
            };
            gradeTamanhoDasSecoes.Children.Add(botaoTamanhoDasSecoes);

            var molduraTamanhoDasSecoes = new ProportionalFrame
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                BackgroundColor = Color.Transparent,
                CornerRadius = 5,
                HasShadow = true,
                Content = gradeTamanhoDasSecoes
            };
            Posicionar(molduraTamanhoDasSecoes, 5, 1);
            gradeConteudo.Children.Add(molduraTamanhoDasSecoes);

            // Mapa do produto
            var gradeMapa = new ProportionalGrid
            {
                ColumnDefinitions = Colunas("0.080*, 0.840*,0.045*,0.045*"),
                RowDefinitions = Linhas("0.091*, 0.080*, 0.375*, 0.350*, 0.103*")
            };

            var tituloMapa = Titulo(ListaTextos.DoseTeoricaMapaProduto);
            Posicionar(tituloMapa, 0, 0, colunas: 4);
            gradeMapa.Children.Add(tituloMapa);

            ShapeUI = new ShapefileMapUI();
            Posicionar(ShapeUI, 1, 0, linhas: 4, colunas: 4);
            gradeMapa.Children.Add(ShapeUI);

            var gradeBotoesMapa = new ProportionalGrid
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                BackgroundColor = Color.Transparent,
                ColumnSpacing = 0,
                RowDefinitions = Linhas("*, 0.1*,*, 0.1*,*,*"),
                RowSpacing = 0
            };
            Posicionar(gradeBotoesMapa, 1, 2, linhas: 2, colunas: 2);

            var botaoZoomIn = BotaoMapa("Solribex.Aplicacao.Fertil.BasicFertil.Imagens.zoomIn.png", ZoomIn);
            botaoZoomIn.VerticalOptions = LayoutOptions.CenterAndExpand;
            Posicionar(botaoZoomIn, 0, 0, colunas: 2);
            gradeBotoesMapa.Children.Add(botaoZoomIn);

            var botaoZoomOut = BotaoMapa("Solribex.Aplicacao.Fertil.BasicFertil.Imagens.zoomOut.png", ZoomOut);
            Posicionar(botaoZoomOut, 2, 0, colunas: 2);
            gradeBotoesMapa.Children.Add(botaoZoomOut);

            var botaoCentralizar = BotaoMapa("Solribex.Aplicacao.Fertil.BasicFertil.Imagens.centralize.png", Centralize);
            Posicionar(botaoCentralizar, 4, 0, colunas: 2);
            gradeBotoesMapa.Children.Add(botaoCentralizar);

            gradeMapa.Children.Add(gradeBotoesMapa);

            var gradeEscala = new ProportionalGrid
            {
                ColumnDefinitions = Colunas("0.804*, 0.196*"),
                RowDefinitions = Linhas("0.295*,0.574*,0.131*")
            };
            Posicionar(gradeEscala, 4, 1, colunas: 2);

            var imagemEscala = new ImageSolribex { Source = "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_escala_mapa.png" };
            Posicionar(imagemEscala, 1, 1);
            gradeEscala.Children.Add(imagemEscala);

            gradeMapa.Children.Add(gradeEscala);

            var molduraMapa = new ProportionalFrame
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                BackgroundColor = fundoClaro,
                BorderColor = corBorda,
                CornerRadius = 5,
                HasShadow = false,
                Content = gradeMapa
            };
            Posicionar(molduraMapa, 1, 5, linhas: 3);
            gradeConteudo.Children.Add(molduraMapa);

            // Importar e exportar arquivo
            var gradeArquivos = new ProportionalGrid
            {
                ColumnDefinitions = Colunas("0.483*, 0.033*, 0.483*"),
                RowDefinitions = Linhas("1*")
            };
            Posicionar(gradeArquivos, 5, 5);

            var botaoImportar = BotaoArquivo("Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_importar_arquivo.png", ListaTextos.DoseTeoricaImportarArquivo);
            var toqueImportar = new TapGestureRecognizer();
            toqueImportar.Tapped += ImportarShape;
            botaoImportar.GestureRecognizers.Add(toqueImportar);
            Posicionar(botaoImportar, 0, 0, linhas: 2);
            gradeArquivos.Children.Add(botaoImportar);

            var botaoExportar = BotaoArquivo("Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_exportar_arquivo.png", ListaTextos.DoseTeoricaExportarArquivo);
            Posicionar(botaoExportar, 0, 2, linhas: 2);
            gradeArquivos.Children.Add(botaoExportar);

            gradeConteudo.Children.Add(gradeArquivos);

            var divisoria = new BoxView { BackgroundColor = corDivisoria };
            Posicionar(divisoria, 0, 3, linhas: 7);
            gradeConteudo.Children.Add(divisoria);

            gradePrincipal.Children.Add(gradeConteudo);

            Content = gradePrincipal;
        }

        public void Dispose()
        {
            this.ShapeUI = null;
            this._doseTeoricaStatic = null;
        }

        public Task Aparecendo()
        {
            return Task.CompletedTask;
        }

        public Task Desaparecendo()
        {
            return Task.CompletedTask;
        }
        

        /// <summary>
        /// Passes true to ComandoMapaAlterarZoom, while ZoomOut passes false; the call runs on a
        /// pool thread and is not awaited.
        /// </summary>
        public void ZoomIn(object sender, EventArgs e)
        {
            Task.Run(() => ModeloApresentacao.ComandoMapaAlterarZoom(true));
        }

        public void ZoomOut(object sender, EventArgs e)
        {
            Task.Run(() => ModeloApresentacao.ComandoMapaAlterarZoom(false));

        }

        public void Centralize(object sender, EventArgs e)
        {
            Task.Run(this.ModeloApresentacao.ComandoCentralizarMapa);
        }

        public void ImportarShape(object sender, EventArgs e)
        {
            if(ModeloApresentacao.ControladorOldTmpConfAtual.ProdutoPlanejado.Shape.ComoComponenteBasico.Exibir != EnumBooleano.Todos)
                Task.Run(ModeloApresentacao.ComandoImportarShape);
        }

    }
}
