/*
 * Builds a configuration layout in code and links the page to its presenter. The root proportional
 * grid has three weighted columns: a product and motor panel sits in the first and a disc panel in
 * the third. Small static factories make the labels, icons and star-sized rows and columns, and a
 * private NameScope registers two frames by name. Bindings take the page itself as source, with
 * paths under ModeloApresentacao, and converters are looked up in the page resources first and
 * then in the application resources.
 */
using System;

using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel;
using Solribex.Aplicacao.Fertil.BasicFertil.Presenter;
using Solribex.Aplicacao.Fertil.BasicFertil.Aplicacao;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Estados;
using Solribex.Aplicacao.Fertil.BasicFertil.Core;
using Solribex.Aplicacao.Fertil.BasicFertil.Traducao;

using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesComImagem;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesNodo;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [XamlFilePath("View\\Root.xaml")]
    public partial class Root : ContentPage, PresenterBase<RootViewModel,
                        ValueTuple<SessaoUsuario, bool>, Void>, IDisposable
    {
        /// <summary>
        /// Dark grey used as the text colour for every label built below.
        /// </summary>
        static readonly Color CorTexto = Color.FromRgb(50, 50, 50);
        /// <summary>
        /// Near-white background shared by the product/motor frame and the disc frame.
        /// </summary>
        static readonly Color CorFundo = Color.FromRgb(250, 250, 250);

        /// <summary>
        /// The presenter arrives by constructor injection and is given this page once it is built.
        /// </summary>
        public Root(RootPresenter root)
        {
            // Runs first, so the controls declared in the compiled XAML exist before
            // RootViewPronta hands the page to the presenter.
            InitializeComponent();

            root.RootViewPronta(this);
        }

        /// <summary>
        /// Returns a detached view tree. Nothing is added to the page here, so the caller decides
        /// where the tree is placed.
        /// </summary>
        View CriarTemplateConfiguracao()
        {
            var nomes = new NameScope();

            // The star weights are relative: 0.478, 0.304 and 0.217 give about 48%, 30% and 22% of
            // the width. Only columns 0 and 2 receive content below.
            var gradeRoot = new ProportionalGrid
            {
                ColumnDefinitions = Colunas(0.478, 0.304, 0.217),
                RowDefinitions = Linhas(0.846, 0.154)
            };
            // Names registered later on `nomes` (frmBtnTanque, frmDisco) resolve within this tree
            // rather than in the page's own scope.
            NameScope.SetNameScope(gradeRoot, nomes);

            // Product content goes in column 0 and motor content in column 2, with the narrow
            // middle column left between them.
            var gradeProdutoMotor = new ProportionalGrid
            {
                ColumnDefinitions = Colunas(0.294, 0.059, 0.294),
                RowDefinitions = Linhas(1)
            };
            var frameProdutoMotor = new ProportionalFrame
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                BackgroundColor = CorFundo,
                Content = gradeProdutoMotor
            };
            Grid.SetColumn(frameProdutoMotor, 0);

            // Content uses columns 1 to 5 and the odd rows. Columns 0 and 6 and the even rows act
            // as proportional margins, and the taller row 7 (0.242) holds the tank button.
            var gradeProduto = new ProportionalGrid
            {
                ColumnDefinitions = Colunas(0.100, 0.150, 0.020, 0.375, 0.020, 0.235, 0.100),
                RowDefinitions = Linhas(0.095, 0.114, 0.076, 0.114, 0.076, 0.114, 0.076, 0.242, 0.095)
            };
            var tituloProduto = CriarRotulo(ListaTextos.ConfiguracaoRootProduto, 24, 1, 1, true);
            // Starting at column 1, a span of 5 makes the title cover columns 1 to 5, the same
            // width as the tank button.
            Grid.SetColumnSpan(tituloProduto, 5);
            gradeProduto.Children.Add(tituloProduto);
            gradeProduto.Children.Add(CriarIcone("Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_dose_teorica.png", 3, 1, false));
            gradeProduto.Children.Add(CriarRotulo("200,00", 24, 3, 3, true));
            gradeProduto.Children.Add(CriarRotulo(ListaTextos.ConfiguracaoRootDoseSigla, 18, 3, 5, true));
            gradeProduto.Children.Add(CriarIcone("Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_dose_real.png", 5, 1, false));
            gradeProduto.Children.Add(CriarRotulo("200,09", 24, 5, 3, true));
            gradeProduto.Children.Add(CriarRotulo(ListaTextos.ConfiguracaoRootDoseSigla, 18, 5, 5, true));

            var frameTanque = new ProportionalFrame
            {
                StyleId = "frmBtnTanque",
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                CornerRadius = 8f,
                HasShadow = true,
                Content = new ProportionalLabel
                {
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),
                    FontSize = 28,
                    HorizontalTextAlignment = TextAlignment.Center,
                    Text = ListaTextos.ConfiguracaoRootTanque,
                    TextColor = CorTexto,
                    VerticalTextAlignment = TextAlignment.Center
                }
            };
            ((INameScope)nomes).RegisterName("frmBtnTanque", frameTanque);
            Grid.SetRow(frameTanque, 7);
            Grid.SetColumn(frameTanque, 1);
            Grid.SetColumnSpan(frameTanque, 5);
            // A converter maps the bound state value to a colour. Because the source is `this`,
            // the path resolves against the page and not against BindingContext.
            frameTanque.SetBinding(VisualElement.BackgroundColorProperty,
                new Binding("ModeloApresentacao. ConfiguracaoEstadoBtnTanqueProduto", converter: ObterConversor("ConverterNodoBranco"), source: this));
            // The tap recognizer sits on the frame, so a touch anywhere on the tank button, label
            // included, runs the bound command.
            var toqueTanque = new TapGestureRecognizer();
            toqueTanque.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ModeloApresentacao. BtnTanqueDoProduto", source: this));
            frameTanque.GestureRecognizers.Add(toqueTanque);
            gradeProduto.Children.Add(frameTanque);

            // Wraps the product grid in a transparent frame placed in column 0 of the
            // product/motor grid.
            gradeProdutoMotor.Children.Add(CriarColuna(gradeProduto, 0));

            // Row 1 (0.530) holds the node button, and rows 3 and 5 hold the dose and rpm
            // readings.
            var gradeMotor = new ProportionalGrid
            {
                ColumnDefinitions = Colunas(0.100, 0.150, 0.020, 0.375, 0.020, 0.235, 0.100),
                RowDefinitions = Linhas(0.076, 0.530, 0.045, 0.114, 0.045, 0.114, 0.076)
            };
            // TapRootMotor is attached as a plain event in addition to the command bound from
            // ModeloApresentacao.BtnMotores.
            gradeMotor.Children.Add(CriarBotaoNodo(ListaTextos.ConfiguracaoRootMotor,
                "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.img_motor.png",
                "ModeloApresentacao.BtnMotores",
                "ModeloApresentacao.ConfiguracaoEstadoBtnMotor1",
                TapRootMotor));
            // The last argument true centres the motor icons vertically. The product icons pass
            // false and keep the default alignment.
            gradeMotor.Children.Add(CriarIcone("Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_dose_real.png", 3, 1, true));
            gradeMotor.Children.Add(CriarRotulo("198,59", 24, 3, 3, false));
            gradeMotor.Children.Add(CriarRotulo(ListaTextos.ConfiguracaoRootDoseSigla, 18, 3, 5, true));
            gradeMotor.Children.Add(CriarIcone("Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_giros_motor.png", 5, 1, true));
            gradeMotor.Children.Add(CriarRotulo("152", 24, 5, 3, false));
            gradeMotor.Children.Add(CriarRotulo(ListaTextos.ConfiguracaoRootRpm, 18, 5, 5, true));

            gradeProdutoMotor.Children.Add(CriarColuna(gradeMotor, 2));

            gradeRoot.Children.Add(frameProdutoMotor);

            // The spacer columns here are 0.019 instead of 0.020, which leaves the centre column
            // slightly wider (0.377).
            var gradeDisco = new ProportionalGrid
            {
                ColumnDefinitions = Colunas(0.100, 0.150, 0.019, 0.377, 0.019, 0.235, 0.100),
                RowDefinitions = Linhas(0.076, 0.530, 0.045, 0.114, 0.045, 0.114, 0.076)
            };
            gradeDisco.Children.Add(CriarBotaoNodo(ListaTextos.ConfiguracaoRootDisco,
                "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.img_disco.png",
                "ModeloApresentacao.BtnDisco",
                "ModeloApresentacao. ConfiguracaoEstadoBtnDisco",
                TapRootDisco));
            gradeDisco.Children.Add(CriarIcone("Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_giros_motor.png", 3, 1, true));
            gradeDisco.Children.Add(CriarRotulo("215", 24, 3, 3, false));
            gradeDisco.Children.Add(CriarRotulo(ListaTextos.ConfiguracaoRootRpm, 18, 3, 5, true));

            // Wraps the disc grid in an inner frame, which in turn becomes the content of
            // frameDisco.
            var frameInternoDisco = new ProportionalFrame
            {
                Content = gradeDisco
            };
            Grid.SetRow(frameInternoDisco, 1);
            Grid.SetColumn(frameInternoDisco, 1);

            var frameDisco = new ProportionalFrame
            {
                StyleId = "frmDisco",
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                BackgroundColor = CorFundo,
                Content = frameInternoDisco
            };
            ((INameScope)nomes).RegisterName("frmDisco", frameDisco);
            // Places the disc panel in the third root column, the column weighted 0.217.
            Grid.SetColumn(frameDisco, 2);
            gradeRoot.Children.Add(frameDisco);

            return gradeRoot;
        }

        /// <summary>
        /// The frame is transparent and has no shadow, so only the wrapped grid is visible. It is
        /// anchored at row 0 of whatever grid it is added to.
        /// </summary>
        ProportionalFrame CriarColuna(View conteudo, int coluna)
        {
            var frame = new ProportionalFrame
            {
                BackgroundColor = Color.Transparent,
                HasShadow = false,
                Content = conteudo
            };
            Grid.SetRow(frame, 0);
            Grid.SetRowSpan(frame, 9);
            Grid.SetColumn(frame, coluna);
            return frame;
        }

        /// <summary>
        /// Every node button takes the same cell (row 1, columns 1 to 5) and the fixed command
        /// parameter "1". The command and the pressed state are bound to the page, and the pressed
        /// state passes through a converter to a boolean.
        /// </summary>
        BotaoNodo CriarBotaoNodo(string texto, string imagem, string caminhoComando, string caminhoEstado, EventHandler aoTocar)
        {
            var botao = new BotaoNodo();
            Grid.SetRow(botao, 1);
            Grid.SetColumn(botao, 1);
            Grid.SetColumnSpan(botao, 5);
            botao.SetBinding(BotaoNodo.ComandoProperty, new Binding(caminhoComando, source: this));
            botao.SetBinding(BotaoNodo.EstaPressionadoProperty,
                new Binding(caminhoEstado, converter: ObterConversor("conversorEstadosDoBotaoParaBooleano"), source: this));
            botao.SetValue(BotaoNodo.ImagemProperty, imagem);
            botao.SetValue(BotaoNodo.ParamentroComandoProperty, "1");
            botao.Tapped += aoTocar;
            botao.SetValue(BotaoNodo.TextoProperty, texto);
            return botao;
        }

        /// <summary>
        /// Labels are always bold and centred in their cell. When alinharTexto is true, the text is
        /// also centred within the label's own bounds.
        /// </summary>
        static ProportionalLabel CriarRotulo(string texto, double tamanhoFonte, int linha, int coluna, bool alinharTexto)
        {
            var rotulo = new ProportionalLabel
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                FontAttributes = FontAttributes.Bold,
                FontSize = tamanhoFonte,
                HorizontalOptions = LayoutOptions.Center,
                Text = texto,
                TextColor = CorTexto,
                VerticalOptions = LayoutOptions.Center
            };
            if (alinharTexto)
            {
                rotulo.HorizontalTextAlignment = TextAlignment.Center;
                rotulo.VerticalTextAlignment = TextAlignment.Center;
            }
            Grid.SetRow(rotulo, linha);
            Grid.SetColumn(rotulo, coluna);
            return rotulo;
        }

        /// <summary>
        /// The resource string is assigned directly as Source. The icon is centred vertically only
        /// when centralizarVertical is set.
        /// </summary>
        static ImageSolribex CriarIcone(string recurso, int linha, int coluna, bool centralizarVertical)
        {
            var icone = new ImageSolribex
            {
                Source = recurso
            };
            if (centralizarVertical)
                icone.VerticalOptions = LayoutOptions.Center;
            Grid.SetRow(icone, linha);
            Grid.SetColumn(icone, coluna);
            return icone;
        }

        /// <summary>
        /// Each weight becomes one star column. The weights need not sum to 1: Colunas(0.294,
        /// 0.059, 0.294) totals 0.647, so the first column gets 0.294/0.647, about 45% of the
        /// width.
        /// </summary>
        static ColumnDefinitionCollection Colunas(params double[] pesos)
        {
            var colunas = new ColumnDefinitionCollection();
            foreach (var peso in pesos)
                colunas.Add(new ColumnDefinition { Width = new GridLength(peso, GridUnitType.Star) });
            return colunas;
        }

        /// <summary>
        /// Same scheme for rows, so Linhas(1) yields a single row that fills the height.
        /// </summary>
        static RowDefinitionCollection Linhas(params double[] pesos)
        {
            var linhas = new RowDefinitionCollection();
            foreach (var peso in pesos)
                linhas.Add(new RowDefinition { Height = new GridLength(peso, GridUnitType.Star) });
            return linhas;
        }

        /// <summary>
        /// Page resources take priority. If the key is missing there, the application dictionary is
        /// indexed directly, and a missing key there throws instead of returning null. A resource
        /// that is not an IValueConverter fails the cast.
        /// </summary>
        IValueConverter ObterConversor(string chave)
        {
            if (Resources != null && Resources.TryGetValue(chave, out object recurso))
                return (IValueConverter)recurso;
            return (IValueConverter)Application.Current.Resources[chave];
        }
    }
}
