/*
 * Builds a dashboard page in code with a product card, two motor cards and a disc card, and turns
 * taps on those cards into commands for the presentation model. A tap reaches the model only while
 * ativadoSimulador is true; otherwise the page shows an alert and sends nothing. After each
 * command, the handler reads ClickProduto back into comandoTap and copies dados.tamanhoIcones into
 * tamanhoValor. CriarTemplateRoot composes the layout from small static helpers that parse
 * star-size strings and set grid positions, and every binding uses this page as its source.
 */
using System;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Estados;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel;
using Solribex.Aplicacao.Fertil.BasicFertil.Traducao;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesNodo;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View
{
    public partial class Root : ContentPage, PresenterBase<RootViewModel, (SessaoUsuario, bool), Void>
    {
        /// <summary>
        /// Refreshed from dados.tamanhoIcones after every command a tap handler sends.
        /// </summary>
        private double tamanhoValor;
        /// <summary>
        /// Tracks the selection state reported back by the view model after each tap; false means
        /// nothing is selected yet, which decides the next product command sent.
        /// </summary>
        private bool comandoTap = false;
        /// <summary>
        /// Gate shared by all three tap handlers: while false, a tap only raises the "+" alert and
        /// no command reaches the model.
        /// </summary>
        private bool ativadoSimulador = false;
        /// <summary>
        /// Initialised from Unico.Instancia when the page object is created, before the constructor
        /// body runs.
        /// </summary>
        Unico instanciaRoot = Unico.Instancia;
        /// <summary>
        /// Each page gets its own Dados, and the handlers read tamanhoIcones from it after every
        /// command.
        /// </summary>
        Dados dados = new Dados();
        public Root()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Product taps alternate between a select command and a deselect command, depending on the
        /// last state the model reported.
        /// </summary>
        private void TapRootProduto(object sender, EventArgs e)
        {
            if (ativadoSimulador == true)
            {
                RootViewModel.Comando comandoModelo;
                // Worked example: on the first tap comandoTap is false, so ProdutoTapSelecionado
                // is sent. If the model then reports ClickProduto as true, the next tap sends
                // ProdutoTapNaoSelecionado.
                if (comandoTap == false) comandoModelo = RootViewModel.Comando.ProdutoTapSelecionado;
                else comandoModelo = RootViewModel.Comando.ProdutoTapNaoSelecionado;
                // No payload is needed here because the command value alone carries the choice.
                new InputForPresentation(ModeloApresentacao, comandoModelo, null).Execute();
                // comandoTap is read back from the model rather than flipped locally, so the page
                // follows whatever state the model settled on.
                comandoTap = ModeloApresentacao.ClickProduto;
                tamanhoValor = dados.tamanhoIcones;
            }
            else
            {
                // The alert asks the user to choose "+" first; comandoTap and tamanhoValor keep
                // their previous values.
                DisplayAlert("Alerta", "Selecione o \"+\"", "OK");
            }

        }
        /// <summary>
        /// Both motor cards share this handler; the motor sent depends on which card was tapped,
        /// read from the command parameter of the button that raised the tap.
        /// </summary>
        private void TapRootMotor(object sender, EventArgs e)
        {
            if (ativadoSimulador == true)
            {
                // The motor is chosen from the tapped button's parameter. A value of "2" selects
                // Motor2; "1", a missing value, or a sender that is not a BindableObject all fall
                // back to Motor1.
                new InputForPresentation(
                    ModeloApresentacao,
                    RootViewModel.Comando.MotorTap,
                    sender is BindableObject origem && Equals(origem.GetValue(BotaoNodo.ParamentroComandoProperty), "2")
                        ? SeletorMotor.Motor2
                        : SeletorMotor.Motor1)
                .Execute();
                // Motor taps also refresh comandoTap, so the next product tap picks its command
                // from the state this tap left behind.
                comandoTap = ModeloApresentacao.ClickProduto;
                tamanhoValor = dados.tamanhoIcones;
            }
            else
            {
                DisplayAlert("Alerta", "Selecione o \"+\"", "OK");
            }

        }
        private async void TapRootDisco(object sender, EventArgs e)
        {
            if (ativadoSimulador == true)
            {
                // The disc command carries no payload because there is only one disc card.
                new InputForPresentation(ModeloApresentacao, RootViewModel.Comando.DiscoTap, null).Execute();
                comandoTap = ModeloApresentacao.ClickProduto;
                tamanhoValor = dados.tamanhoIcones;
            }
            else
            {
                DisplayAlert("Alerta", "Selecione o \"+\"", "OK");
            }
        }

        /// <summary>
        /// The factory runs once for each instantiation of the template and builds a fresh element
        /// tree each time, with the tap handlers subscribed on each copy.
        /// </summary>
        private DataTemplate CriarTemplateRoot()
        {
            return new DataTemplate(() =>
            {
                // Panel rows: row 1 holds the card button, rows 3 and 5 hold the value lines, and
                // the other rows are spacing.
                var gradeProduto = CriarGradePainel("0.076*, 0.530*, 0.045*, 0.114*, 0.030*, 0.114*, 0.076*");
                // Parameter "1" matches the convention the motor buttons use to identify the card.
                var tapProduto = new TapGestureRecognizer { CommandParameter = "1" };
                tapProduto.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ModeloApresentacao. BtnProduto", source: this));
                // The recognizer both binds a command and raises TapRootProduto, so a tap reaches
                // both.
                tapProduto.Tapped += TapRootProduto;
                var frmBtnProduto = new ProportionalFrame
                {
                    StyleId = "frmBtnProduto",
                    CornerRadius = 5f,
                    Content = CriarRotulo(ListaTextos.ConfiguracaoRootProduto, 24, 0, 0, true)
                };
                // Row 1, starting at column 1 and spanning 5 of the panel grid's seven columns,
                // which leaves only the two outer margin columns free.
                Posicionar(frmBtnProduto, 1, 1, 5);
                // The card's background colour comes from the product button state, passed through
                // the ConverterNodoBranco resource.
                frmBtnProduto.SetBinding(VisualElement.BackgroundColorProperty, new Binding("ModeloApresentacao. ConfiguracaoEstadoBtnProduto1", converter: (IValueConverter)Recurso("ConverterNodoBranco"), source: this));
                frmBtnProduto.GestureRecognizers.Add(tapProduto);
                gradeProduto.Children.Add(frmBtnProduto);
                gradeProduto.Children.Add(CriarImagem("Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_dose_real.png", 3, 1, false));
                // The numeric texts are fixed strings written with a comma decimal separator.
                gradeProduto.Children.Add(CriarRotulo("198,59", 24, 3, 3, true));
                gradeProduto.Children.Add(CriarRotulo(ListaTextos.ConfiguracaoRootDoseSigla, 18, 3, 5, true));
                gradeProduto.Children.Add(CriarImagem("Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_dose_teorica.png", 5, 1, false));
                gradeProduto.Children.Add(CriarRotulo("200,00", 24, 5, 3, true));
                gradeProduto.Children.Add(CriarRotulo(ListaTextos.ConfiguracaoRootDoseSigla, 18, 5, 5, true));

                // Motor panels use the same rows as the product panel except row 4, which is
                // 0.045* instead of 0.030*.
                var gradeMotor1 = CriarGradePainel("0.076*, 0.530*, 0.045*, 0.114*, 0.045*, 0.114*, 0.076*");
                // The "1" parameter here and the "2" on the second motor button are what
                // TapRootMotor reads to pick Motor1 or Motor2.
                gradeMotor1.Children.Add(CriarBotaoNodo("ModeloApresentacao.BtnMotores", "ModeloApresentacao.ConfiguracaoEstadoBtnMotor1", "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.img_motor.png", "1", ListaTextos.ConfiguracaoRootMotor, TapRootMotor));
                gradeMotor1.Children.Add(CriarImagem("Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_dose_teorica.png", 3, 1, true));
                gradeMotor1.Children.Add(CriarRotulo("200,00", 24, 3, 3, false));
                gradeMotor1.Children.Add(CriarRotulo(ListaTextos.ConfiguracaoRootDoseSigla, 18, 3, 5, true));
                gradeMotor1.Children.Add(CriarImagem("Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_giros_motor.png", 5, 1, true));
                gradeMotor1.Children.Add(CriarRotulo("152", 24, 5, 3, false));
                gradeMotor1.Children.Add(CriarRotulo(ListaTextos.ConfiguracaoRootRpm, 18, 5, 5, true));

                var gradeMotor2 = CriarGradePainel("0.076*, 0.530*, 0.045*, 0.114*, 0.045*, 0.114*, 0.076*");
                gradeMotor2.Children.Add(CriarBotaoNodo("ModeloApresentacao.BtnMotores", "ModeloApresentacao. ConfiguracaoEstadoBtnMotor2", "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.img_motor.png", "2", ListaTextos.RootMotor2, TapRootMotor));
                gradeMotor2.Children.Add(CriarImagem("Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_dose_real.png", 3, 1, true));
                gradeMotor2.Children.Add(CriarRotulo("198,59", 24, 3, 3, false));
                gradeMotor2.Children.Add(CriarRotulo(ListaTextos.ConfiguracaoRootDoseSigla, 18, 3, 5, true));
                gradeMotor2.Children.Add(CriarImagem("Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_giros_motor.png", 5, 1, true));
                gradeMotor2.Children.Add(CriarRotulo("152", 24, 5, 3, false));
                gradeMotor2.Children.Add(CriarRotulo(ListaTextos.ConfiguracaoRootRpm, 18, 5, 5, true));

                // Three equal columns hold the product and motor panels at indices 0, 2 and 4,
                // with narrow gap columns between them.
                var gradeComponentes = new ProportionalGrid
                {
                    ColumnDefinitions = Colunas("0.294*, 0.059*, 0.294*, 0.059*, 0.294*"),
                    RowDefinitions = Linhas("1*")
                };
                gradeComponentes.Children.Add(CriarPainel(0, gradeProduto));
                gradeComponentes.Children.Add(CriarPainel(2, gradeMotor1));
                gradeComponentes.Children.Add(CriarPainel(4, gradeMotor2));

                var frmComponentes = new ProportionalFrame
                {
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),
                    BackgroundColor = Color.FromRgb(250, 250, 250),
                    Content = gradeComponentes
                };
                // frmComponentes takes the wide 0.739* column of gradeRoot. No row is set, so it
                // stays in row 0.
                Grid.SetColumn(frmComponentes, 0);

                var gradeDisco = CriarGradePainel("0.076*, 0.530*, 0.045*, 0.114*, 0.045*, 0.114*, 0.076*");
                gradeDisco.Children.Add(CriarBotaoNodo("ModeloApresentacao.BtnDisco", "ModeloApresentacao.ConfiguracaoEstadoBtnDisco", "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.img_disco.png", "1", ListaTextos.ConfiguracaoRootDisco, TapRootDisco));
                gradeDisco.Children.Add(CriarImagem("Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_giros_motor.png", 3, 1, true));
                gradeDisco.Children.Add(CriarRotulo("215", 24, 3, 3, false));
                gradeDisco.Children.Add(CriarRotulo(ListaTextos.ConfiguracaoRootRpm, 18, 3, 5, true));

                var frmDiscoInterno = new ProportionalFrame { Content = gradeDisco };
                Grid.SetRow(frmDiscoInterno, 1);
                Grid.SetColumn(frmDiscoInterno, 1);

                var frmDisco = new ProportionalFrame
                {
                    StyleId = "frmDisco",
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),
                    BackgroundColor = Color.FromRgb(250, 250, 250),
                    Content = frmDiscoInterno
                };
                // The disc frame takes the 0.217* column on the right; column 1 of gradeRoot is
                // left as a gap.
                Grid.SetColumn(frmDisco, 2);

                // Neither child sets a row, so both sit in the 0.846* top row.
                var gradeRoot = new ProportionalGrid
                {
                    ColumnDefinitions = Colunas("0.739*, 0.043*, 0.217*"),
                    RowDefinitions = Linhas("0.846*,0.154*")
                };
                gradeRoot.Children.Add(frmComponentes);
                gradeRoot.Children.Add(frmDisco);

                // Registering the two frames in a name scope on gradeRoot lets them be found by
                // name inside each template instance.
                var escopo = new NameScope();
                NameScope.SetNameScope(gradeRoot, escopo);
                ((INameScope)escopo).RegisterName("frmBtnProduto", frmBtnProduto);
                ((INameScope)escopo).RegisterName("frmDisco", frmDisco);
                return gradeRoot;
            });
        }

        /// <summary>
        /// Looks in the page's own resources first and only falls back to the application
        /// dictionary if the key is not found there.
        /// </summary>
        private object Recurso(string chave)
        {
            if (Resources != null && Resources.TryGetValue(chave, out var valor)) return valor;
            return Application.Current.Resources[chave];
        }

        private static ColumnDefinitionCollection Colunas(string definicao)
        {
            // Parses the same comma-separated star syntax XAML accepts, for example "0.294*,
            // 0.059*" becomes two proportional columns.
            return (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString(definicao);
        }

        private static RowDefinitionCollection Linhas(string definicao)
        {
            return (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString(definicao);
        }

        /// <summary>
        /// Sets row, starting column and column span in one call, so a child always gets all three
        /// placements together.
        /// </summary>
        private static void Posicionar(BindableObject elemento, int linha, int coluna, int colunas)
        {
            Grid.SetRow(elemento, linha);
            Grid.SetColumn(elemento, coluna);
            Grid.SetColumnSpan(elemento, colunas);
        }

        /// <summary>
        /// Every panel shares one seven-column layout; callers supply only the row proportions.
        /// </summary>
        private static ProportionalGrid CriarGradePainel(string linhas)
        {
            return new ProportionalGrid
            {
                ColumnDefinitions = Colunas("0.100*, 0.150*, 0.019*, 0.377*, 0.019*, 0.235*, 0.100*"),
                RowDefinitions = Linhas(linhas)
            };
        }

        /// <summary>
        /// Wraps a panel grid in a transparent frame without a shadow, placed in the given column
        /// starting at row 0.
        /// </summary>
        private static ProportionalFrame CriarPainel(int coluna, ProportionalGrid conteudo)
        {
            var painel = new ProportionalFrame
            {
                BackgroundColor = Color.Transparent,
                HasShadow = false,
                Content = conteudo
            };
            Grid.SetRow(painel, 0);
            Grid.SetRowSpan(painel, 9);
            Grid.SetColumn(painel, coluna);
            return painel;
        }

        private static ProportionalLabel CriarRotulo(string texto, double tamanhoFonte, int linha, int coluna, bool alinharTexto)
        {
            var rotulo = new ProportionalLabel
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                FontAttributes = FontAttributes.Bold,
                FontSize = tamanhoFonte,
                HorizontalOptions = LayoutOptions.Center,
                Text = texto,
                TextColor = Color.FromRgb(50, 50, 50),
                VerticalOptions = LayoutOptions.Center
            };
            // HorizontalOptions and VerticalOptions centre the label inside its cell, while these
            // two lines also centre multi-line text inside the label itself.
            if (alinharTexto)
            {
                rotulo.HorizontalTextAlignment = TextAlignment.Center;
                rotulo.VerticalTextAlignment = TextAlignment.Center;
            }
            Grid.SetRow(rotulo, linha);
            Grid.SetColumn(rotulo, coluna);
            return rotulo;
        }

        private static ImageSolribex CriarImagem(string arquivo, int linha, int coluna, bool centralizar)
        {
            var imagem = new ImageSolribex { Source = arquivo };
            // Without this flag the image keeps its default vertical placement within the cell.
            if (centralizar) imagem.VerticalOptions = LayoutOptions.Center;
            Grid.SetRow(imagem, linha);
            Grid.SetColumn(imagem, coluna);
            return imagem;
        }

        /// <summary>
        /// Builds the card button used by the motor and disc panels, placed like the product card
        /// at row 1, columns 1 to 5.
        /// </summary>
        private BotaoNodo CriarBotaoNodo(string caminhoComando, string caminhoEstado, string imagem, string parametro, string texto, EventHandler aoTocar)
        {
            var botao = new BotaoNodo();
            Posicionar(botao, 1, 1, 5);
            // The command and the pressed state are bound by path against this page, so both paths
            // have to start at ModeloApresentacao.
            botao.SetBinding(BotaoNodo.ComandoProperty, new Binding(caminhoComando, source: this));
            // The button state is turned into a boolean by the conversorEstadosDoBotaoParaBooleano
            // resource, found through Recurso.
            botao.SetBinding(BotaoNodo.EstaPressionadoProperty, new Binding(caminhoEstado, converter: (IValueConverter)Recurso("conversorEstadosDoBotaoParaBooleano"), source: this));
            botao.SetValue(BotaoNodo.ImagemProperty, imagem);
            // This parameter value is what TapRootMotor compares against "2".
            botao.SetValue(BotaoNodo.ParamentroComandoProperty, parametro);
            botao.Tapped += aoTocar;
            botao.SetValue(BotaoNodo.TextoProperty, texto);
            return botao;
        }
    }
}
