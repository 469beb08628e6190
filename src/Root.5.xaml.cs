/*
 * Builds, in code, a page template of three cards side by side: a product card and two motor
 * cards. Each card is a proportional grid with a tappable header and two value rows, each row
 * holding an icon, a number and a unit label. Headers bind their command and visual state to paths
 * under ModeloApresentacao, resolved against this page. Their tap handlers also call Acionar. Grid
 * sizes come from star-weight strings parsed by the Xamarin.Forms type converters, and value
 * converters are looked up in the page's resources before the application's.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesNodo;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.Toasts.Xamarin;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel;
using Solribex.Aplicacao.Fertil.BasicFertil.Traducao;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Root : ContentPage, PresenterBase<Core.ViewModel.RootViewModel, (SessaoUsuario sessao,bool mostrarTelaAnalise), Void>, LifecycleStep<(SessaoUsuario sessao, bool mostrarTelaAnalise), Void>, IDisposable, PresenterHandle
    {
        /// <summary>
        /// Shared by the product and motor cards so their seven columns line up: icon in column 1,
        /// value in 3, unit in 5, with 2 and 4 as gaps; weights sum to exactly 1.000.
        /// </summary>
        private const string ColunasCartao = "0.100*, 0.150*, 0.019*, 0.377*, 0.019*, 0.235*, 0.100*";
        /// <summary>
        /// Prepended to each image file name so the full dotted name becomes the image Source.
        /// </summary>
        private const string PrefixoImagens = "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.";

        public Root()
        {
            InitializeComponent();
        }

        private void TapRootProduto(object sender, EventArgs e)
        {
            // Product taps pass no parameter, unlike motor taps, which forward the button's own
            // parameter.
            Acionar(ModeloApresentacao.BtnProduto);
        }

        private void TapRootMotor(object sender, EventArgs e)
        {
            // The as-cast yields null for any sender that is not a BotaoNodo, and Acionar is still
            // called with that null parameter.
            var parametro = (sender as Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesNodo.BotaoNodo)?.ParamentroComando;
            Acionar(ModeloApresentacao.BtnMotores, parametro);
        }

        private DataTemplate CriarTemplateRoot()
        {
            return new DataTemplate(() =>
            {
                // Rows are top margin, header, gap, first value row, gap, second value row, bottom
                // margin; this gap weight is 0.030 against 0.045 in motor cards, so the two value
                // rows sit slightly closer here.
                var gradeProduto = CriarGrade(ColunasCartao, "0.076*, 0.530*, 0.045*, 0.114*, 0.030*, 0.114*, 0.076*");

                var frmBtnProduto = new ProportionalFrame
                {
                    StyleId = "frmBtnProduto",
                    CornerRadius = 5f,
                    Content = CriarRotulo(24, ListaTextos.ConfiguracaoRootProduto, true)
                };
                // Source is the page itself, so the path resolves from the page rather than from
                // the template's BindingContext.
                frmBtnProduto.SetBinding(VisualElement.BackgroundColorProperty,
                    new Binding("ModeloApresentacao.ConfiguracaoEstadoBtnProduto1", converter: (IValueConverter)BuscarRecurso("ConverterNodoBranco"), source: this));

                // The bound command receives "1", and the Tapped handler below also runs on the
                // same tap.
                var toqueProduto = new TapGestureRecognizer { CommandParameter = "1" };
                toqueProduto.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ModeloApresentacao.BtnProduto", source: this));
                toqueProduto.Tapped += TapRootProduto;
                frmBtnProduto.GestureRecognizers.Add(toqueProduto);

                // The (left, right, top, bottom) overload makes the header span columns 1 to 5 in
                // row 1 only.
                gradeProduto.Children.Add(frmBtnProduto, 1, 6, 1, 2);
                // The (column, row) overload: row 3 holds the real dose and row 5 the theoretical
                // dose.
                gradeProduto.Children.Add(CriarImagem(PrefixoImagens + "icone_dose_real.png", false), 1, 3);
                gradeProduto.Children.Add(CriarRotulo(24, "198,59", true), 3, 3);
                gradeProduto.Children.Add(CriarRotulo(18, ListaTextos.ConfiguracaoRootDoseSigla, true), 5, 3);
                gradeProduto.Children.Add(CriarImagem(PrefixoImagens + "icone_dose_teorica.png", false), 1, 5);
                gradeProduto.Children.Add(CriarRotulo(24, "200,00", true), 3, 5);
                gradeProduto.Children.Add(CriarRotulo(18, ListaTextos.ConfiguracaoRootDoseSigla, true), 5, 5);

                // Three card columns of 0.294 separated by two 0.059 gaps: 3×0.294 + 2×0.059 =
                // 1.000.
                var gradeCartoes = CriarGrade("0.294*, 0.059*, 0.294*, 0.059*, 0.294*", "1*");
                gradeCartoes.Children.Add(CriarMoldura(gradeProduto), 0, 1, 0, 9);
                // The "1" and "2" parameters are what tell the shared motor command and handler
                // which motor was pressed.
                gradeCartoes.Children.Add(CriarCartaoMotor("1", ListaTextos.RootMotor1, "ModeloApresentacao.ConfiguracaoEstadoBtnMotor1", PrefixoImagens + "icone_dose_teorica.png", "200,00"), 2, 3, 0, 9);
                gradeCartoes.Children.Add(CriarCartaoMotor("2", ListaTextos.RootMotor2, "ModeloApresentacao.ConfiguracaoEstadoBtnMotor2", PrefixoImagens + "icone_dose_real.png", "198,59"), 4, 5, 0, 9);

                var moldura = new ProportionalFrame
                {
                    Margin = 0,
                    Padding = 0,
                    BackgroundColor = Color.FromRgb(250, 250, 250),
                    Content = gradeCartoes
                };

                // Only the top-left cell (0.739 wide, 0.846 high) is filled; the remaining cells
                // stay empty space.
                var grade = CriarGrade("0.739*,0.261*", "0.846*,0.154*");
                grade.Children.Add(moldura, 0, 0);
                return grade;
            });
        }

        private ProportionalFrame CriarCartaoMotor(string parametro, string texto, string caminhoEstado, string imagemDose, string dose)
        {
            var grade = CriarGrade(ColunasCartao, "0.076*, 0.530*, 0.045*, 0.114*, 0.045*, 0.114*, 0.076*");

            var botao = new BotaoNodo();
            // Both motor buttons share one command; the parameter set below distinguishes them.
            botao.SetBinding(BotaoNodo.ComandoProperty, new Binding("ModeloApresentacao.BtnMotores", source: this));
            // Pressed state is driven by the per-motor path passed in, converted to a boolean.
            botao.SetBinding(BotaoNodo.EstaPressionadoProperty,
                new Binding(caminhoEstado, converter: (IValueConverter)BuscarRecurso("conversorEstadosDoBotaoParaBooleano"), source: this));
            botao.SetValue(BotaoNodo.ImagemProperty, PrefixoImagens + "img_motor.png");
            botao.SetValue(BotaoNodo.ParamentroComandoProperty, parametro);
            // TapRootMotor reads ParamentroComando back from this button, so the parameter must be
            // set before any tap.
            botao.Tapped += TapRootMotor;
            botao.SetValue(BotaoNodo.TextoProperty, texto);

            grade.Children.Add(botao, 1, 6, 1, 2);
            grade.Children.Add(CriarImagem(imagemDose, true), 1, 3);
            // False keeps the text alignment at its default; only the label itself is centered in
            // its cell.
            grade.Children.Add(CriarRotulo(24, dose, false), 3, 3);
            grade.Children.Add(CriarRotulo(18, ListaTextos.ConfiguracaoRootDoseSigla, true), 5, 3);
            grade.Children.Add(CriarImagem(PrefixoImagens + "icone_giros_motor.png", true), 1, 5);
            grade.Children.Add(CriarRotulo(24, "152", false), 3, 5);
            grade.Children.Add(CriarRotulo(18, ListaTextos.ConfiguracaoRootRpm, true), 5, 5);

            return CriarMoldura(grade);
        }

        private static ProportionalGrid CriarGrade(string colunas, string linhas)
        {
            var grade = new ProportionalGrid();
            // Invariant parsing keeps '.' as the decimal separator whatever the device culture is.
            grade.ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString(colunas);
            grade.RowDefinitions = (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString(linhas);
            return grade;
        }

        private static ProportionalFrame CriarMoldura(ProportionalGrid conteudo)
        {
            return new ProportionalFrame
            {
                BackgroundColor = Color.Transparent,
                HasShadow = false,
                Content = conteudo
            };
        }

        private static ImageSolribex CriarImagem(string caminho, bool centralizar)
        {
            var imagem = new ImageSolribex { Source = caminho };
            // Only the motor cards pass true; the product card's icons keep the default vertical
            // placement.
            if (centralizar)
                imagem.VerticalOptions = LayoutOptions.Center;
            return imagem;
        }

        private static ProportionalLabel CriarRotulo(double tamanho, string texto, bool alinharTexto)
        {
            var rotulo = new ProportionalLabel
            {
                Margin = 0,
                Padding = 0,
                FontAttributes = FontAttributes.Bold,
                FontSize = tamanho,
                HorizontalOptions = LayoutOptions.Center,
                Text = texto,
                TextColor = Color.FromRgb(50, 50, 50),
                VerticalOptions = LayoutOptions.Center
            };
            // Centers the text inside the label as well as the label inside its cell.
            if (alinharTexto)
            {
                rotulo.HorizontalTextAlignment = TextAlignment.Center;
                rotulo.VerticalTextAlignment = TextAlignment.Center;
            }
            return rotulo;
        }

        private object BuscarRecurso(string chave)
        {
            // Page resources take precedence. If Application.Current is null the result is null,
            // and the cast at the call sites then gives a binding without a converter.
            if (Resources != null && Resources.TryGetValue(chave, out var valor))
                return valor;
            return Application.Current?.Resources?[chave];
        }
    }
}
