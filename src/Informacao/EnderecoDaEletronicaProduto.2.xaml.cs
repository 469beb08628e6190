/*
 * Builds the page in code: a header with a back command, a scrollable five-column grid bound to a
 * list on ModeloApresentacao, and a presenter whose template a selector picks from the controller
 * type. Every binding uses the page itself as source.
 */
using Solribex.Aplicacao.Fertil.BasicFertil.Conversor;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Informacao;
using Solribex.Aplicacao.Fertil.BasicFertil.SeletorDeTemplate;
using Solribex.Aplicacao.Fertil.BasicFertil.Traducao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.DataGrid;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.Cabecalhos;
using Solribex.Presentation.View.UI.UIComponent;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Controles = Solribex.Presentation.View.Layout.XamarinForms.Controls;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Informacao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EnderecoDaEletronicaProduto : ContentPage, PresenterBase<EnderecoDaEletronicaProdutoViewModel, Void, Void>
    {
        private EnderecoDaEletronicaProduto EnderecoDaEletronicaProdutoView;
        private DataTemplate templateDoMotor;
        private DataTemplate templateDoCorte;
        private DataTemplate TempleteMotorSemCorte;
        private DataTemplate TempleteMotorComCorte;
        /// <summary>
        /// Maps each controller type to a motor template: types named with ComCorte get the
        /// with-cut template, all others the without-cut one.
        /// </summary>
        private ControladorFertilTemplateSelector controladorFertilTemplateSelector;

        public EnderecoDaEletronicaProduto()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Page resources are checked first, then application resources; a key missing from both
        /// makes the indexer throw.
        /// </summary>
        private object BuscarRecurso(string chave)
        {
            if (Resources.TryGetValue(chave, out var valor))
                return valor;
            return Application.Current.Resources[chave];
        }

        /// <summary>
        /// Every column gets the same centred 20-point content; only the header text and bound
        /// property differ.
        /// </summary>
        private static DataGridColumn CriarColuna(string cabecalho, string propriedade)
        {
            var coluna = new DataGridColumn();
            coluna.SetValue(DataGridColumn.VerticalContentAlignmentProperty, LayoutOptions.CenterAndExpand);
            coluna.SetValue(DataGridColumn.ContentFontSizeProperty, 20d);
            coluna.SetValue(DataGridColumn.HeaderProperty, cabecalho);
            coluna.SetValue(DataGridColumn.PropertyNameProperty, propriedade);
            return coluna;
        }

        /// <summary>
        /// The merged style dictionary is added after the colour lookups, so those lookups never
        /// see it.
        /// </summary>
        private void InitializeComponent()
        {
            EnderecoDaEletronicaProdutoView = this;
            if (StyleId == null)
                StyleId = "EnderecoDaEletronicaProdutoView";

            var estilosDeInformacao = new ResourceDictionary();
            estilosDeInformacao.SetAndLoadSource(
                new System.Uri("./EstilosDeInformacao.xaml;assembly=Solribex.Aplicacao.Fertil.BasicFertil", System.UriKind.RelativeOrAbsolute),
                "View/Informacao/EstilosDeInformacao.xaml",
                typeof(EnderecoDaEletronicaProduto).Assembly,
                null);
            var recursosMesclados = new ResourceDictionary();
            recursosMesclados.MergedDictionaries.Add(estilosDeInformacao);

            NavigationPage.SetHasNavigationBar(this, false);

            var converterNodo = new EstadosDoBotaoToBgColorConverter();
            converterNodo.CorEstadoDesabilitado = (Color)BuscarRecurso("Chumbo");
            converterNodo.CorEstadoErro = (Color)BuscarRecurso("Vermelho");
            converterNodo.CorEstadoNormal = (Color)BuscarRecurso("Verde");
            converterNodo.CorEstadoPressionado = (Color)BuscarRecurso("BgNodoPressionado");
            Resources.Add("ConverterNodo", converterNodo);

            templateDoMotor = new DataTemplate(CarregarTemplateDoMotor);
            Resources.Add("templateDoMotor", templateDoMotor);
            templateDoCorte = new DataTemplate(CarregarTemplateDoCorte);
            Resources.Add("templateDoCorte", templateDoCorte);
            var templateDoSensor = new DataTemplate(CarregarTemplateDoSensor);
            Resources.Add("templateDoSensor", templateDoSensor);
            TempleteMotorSemCorte = new DataTemplate(CarregarTempleteMotorSemCorte);
            Resources.Add("TempleteMotorSemCorte", TempleteMotorSemCorte);
            TempleteMotorComCorte = new DataTemplate(CarregarTempleteMotorComCorte);
            Resources.Add("TempleteMotorComCorte", TempleteMotorComCorte);

            controladorFertilTemplateSelector = new ControladorFertilTemplateSelector();
            controladorFertilTemplateSelector.Dose = TempleteMotorSemCorte;
            controladorFertilTemplateSelector.DoseComCorte = TempleteMotorComCorte;
            controladorFertilTemplateSelector.DoseComDisco = TempleteMotorSemCorte;
            controladorFertilTemplateSelector.DoseComDiscoComCorte = TempleteMotorComCorte;
            controladorFertilTemplateSelector.DoseComDiscoComDoisMotores = TempleteMotorSemCorte;
            controladorFertilTemplateSelector.DoseComDoisMotores = TempleteMotorSemCorte;
            controladorFertilTemplateSelector.TaxaVariada = TempleteMotorSemCorte;
            controladorFertilTemplateSelector.TaxaVariadaComCorte = TempleteMotorComCorte;
            controladorFertilTemplateSelector.TaxaVariadaComDisco = TempleteMotorSemCorte;
            controladorFertilTemplateSelector.TaxaVariadaComDiscoComCorte = TempleteMotorComCorte;
            controladorFertilTemplateSelector.TaxaVariadaComDiscoComDoisMotores = TempleteMotorSemCorte;
            controladorFertilTemplateSelector.TaxaVariadaComDoisMotores = TempleteMotorSemCorte;
            Resources.Add("controladorFertilTemplateSelector", controladorFertilTemplateSelector);
            Resources.Add(recursosMesclados);

            var gradePrincipal = new Controles.ProportionalGrid();
            gradePrincipal.Margin = new Thickness(0d);
            gradePrincipal.Padding = new Thickness(0d);
            gradePrincipal.BackgroundColor = (Color)BuscarRecurso("BrancoBgAplicacao");
            gradePrincipal.ColumnSpacing = 0d;
            gradePrincipal.SetValue(Grid.RowDefinitionsProperty, new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.108*,0.892*"));

            var molduraDoCabecalho = new Controles.ProportionalFrame();
            Grid.SetColumn(molduraDoCabecalho, 0);
            molduraDoCabecalho.Margin = new Thickness(0d);
            molduraDoCabecalho.Padding = new Thickness(0d);
            molduraDoCabecalho.BackgroundColor = (Color)BuscarRecurso("BrancoBgFrame");

            var cabecalho = new Cabecalho();
            cabecalho.SetBinding(Cabecalho.ComandoVoltarProperty, new Binding("ModeloApresentacao.BtnVoltar", source: this));
            cabecalho.SetValue(Cabecalho.TextoCentralProperty, ListaTextos.EnderecoDaEletronicaProdutoTitulo);
            cabecalho.TipoCabecalho = EnumTipoHeader.Voltar;
            molduraDoCabecalho.Content = cabecalho;
            gradePrincipal.Children.Add(molduraDoCabecalho);

            var gradeDoConteudo = new Controles.ProportionalGrid();
            Grid.SetRow(gradeDoConteudo, 1);
            gradeDoConteudo.SetValue(Grid.ColumnDefinitionsProperty, new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.013*, 0.975*, 0.013*"));
            gradeDoConteudo.SetValue(Grid.RowDefinitionsProperty, new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.022*, 0.560*, 0.022*, 0.373*, 0.022*"));

            var gradeDaTabela = new Controles.ProportionalGrid();
            Grid.SetRow(gradeDaTabela, 1);
            Grid.SetColumn(gradeDaTabela, 1);

            var molduraDaTabela = new Controles.ProportionalFrame();
            molduraDaTabela.Margin = new Thickness(0d);
            molduraDaTabela.Padding = new Thickness(0d);
            molduraDaTabela.SetDynamicResource(VisualElement.BackgroundColorProperty, "BrancoBgAplicacao");
            molduraDaTabela.BorderColor = (Color)BuscarRecurso("CinzaTextDisabled");
            molduraDaTabela.CornerRadius = 5f;
            molduraDaTabela.HasShadow = false;

            var rolagem = new ScrollView();
            var gradeDaRolagem = new Controles.ProportionalGrid();

            var tabela = new DataGrid();
            tabela.BackgroundColor = (Color)BuscarRecurso("BrancoBgAplicacao");
            tabela.BorderColor = (Color)BuscarRecurso("Chumbo");
            tabela.SetValue(Controles.ProportionalFrame.BorderThicknessProperty, 2f);
            tabela.CellBackgroundColor = (Color)BuscarRecurso("BrancoBgAplicacao");
            tabela.HeaderBackgroundColor = (Color)BuscarRecurso("Chumbo");
            tabela.SetValue(DataGrid.HeaderFontSizeProperty, 18d);
            tabela.SetValue(DataGrid.HeaderTextColorProperty, Color.White);
            tabela.HorizontalOptions = LayoutOptions.FillAndExpand;
            tabela.SetBinding(DataGrid.ItemsSourceProperty, new Binding("ModeloApresentacao.ListaDeTesteEnderecoEletronica", source: this));
            tabela.VerticalOptions = LayoutOptions.FillAndExpand;
            tabela.Columns.Add(CriarColuna("Tipo", "Tipo"));
            tabela.Columns.Add(CriarColuna("Componente", "Componente"));
            tabela.Columns.Add(CriarColuna("Endereço Módulo", "EnderecoModulo"));
            tabela.Columns.Add(CriarColuna("Endereço Saída", "EnderecoSaida"));
            tabela.Columns.Add(CriarColuna("Mapa Cabo", "MapaCabo"));

            gradeDaRolagem.Children.Add(tabela);
            rolagem.Content = gradeDaRolagem;
            molduraDaTabela.Content = rolagem;
            gradeDaTabela.Children.Add(molduraDaTabela);
            gradeDoConteudo.Children.Add(gradeDaTabela);

            var molduraDeBorda = new Controles.ProportionalFrame();
            Grid.SetRow(molduraDeBorda, 1);
            Grid.SetColumn(molduraDeBorda, 1);
            molduraDeBorda.BackgroundColor = Color.Transparent;
            molduraDeBorda.BorderColor = (Color)BuscarRecurso("Chumbo");
            gradeDoConteudo.Children.Add(molduraDeBorda);

            var apresentadorDoControlador = new Controles.ContentPresenter();
            Grid.SetRow(apresentadorDoControlador, 3);
            Grid.SetColumn(apresentadorDoControlador, 1);
            apresentadorDoControlador.ItemTemplate = controladorFertilTemplateSelector;
            apresentadorDoControlador.SetBinding(Controles.ContentPresenter.ValueProperty, new Binding("ModeloApresentacao.ControladorDoFertilViewModel.TipoControladorClone", source: this));
            gradeDoConteudo.Children.Add(apresentadorDoControlador);

            gradePrincipal.Children.Add(gradeDoConteudo);
            Content = gradePrincipal;
        }
    }
}
