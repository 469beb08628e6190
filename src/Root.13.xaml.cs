/*
 * Builds and wires the main Root page. The constructor loads the XAML, creates a RootViewModel and
 * hands it references to the page and to many named controls, so the view model can drive them
 * directly. It then marks the current screen, queues ApresentarResultado with a new user session,
 * and separately checks the offline flag on a pool thread. CarregarTemplateConfiguracaoRoot builds
 * a configuration panel entirely in code: nested proportional grids for product, controller and
 * tests. Their colours and tap commands are bound to the element named "RootView" through
 * converters found by BuscarRecurso. The small static helpers place labels and images into grid
 * cells and parse grid size strings.
 */
using System;
using System.Threading.Tasks;
using Solribex.Aplicacao.Fertil.BasicFertil.CasosDeUso;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Base;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Base.InversaoDeControle;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Estados;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Telas.Root.Estados;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Telas.Root.Scripts.CalibracaoDose;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Telas.Root.Scripts.Configuracao;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Telas.Root.Scripts.PopupMotor;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Telas.Root.Scripts.RunMotor;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Telas.Root.Scripts.RunServo;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Telas.Root.Scripts.TestePressao;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Telas.Root.TirarFotoDoVideo;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Telas.Root.Vistoria;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel;
using Solribex.Aplicacao.Fertil.BasicFertil.Telas;
using Solribex.Aplicacao.Fertil.BasicFertil.Traducao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Solribex.Presentation.View.Components.XamarinForms.Base;
using Solribex.Presentation.View.Components.XamarinForms.Dialog;
using Solribex.Presentation.View.Components.XamarinForms.Pages.Base;
using Solribex.Presentation.View.Components.XamarinForms.Pages.Securitys.PopUps;
using Solribex.Presentation.View.Components.XamarinForms.Pages.Securitys.Views;
using Solribex.Presentation.View.Components.XamarinForms.Types;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesNodo;
using Solribex.Presentation.View.Layout.XamarinForms.Helpers;
using ViewModelsVersion.Telas.Popup.ConfirmarPopup;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xamarin.Forms.Xaml;
using BuscarCalibracao = Solribex.Aplicacao.Fertil.BasicFertil.Core.Telas.Root.Scripts.CalibracaoDose.BuscarCalibracao;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Root : ContentPage, PresenterBase<RootViewModel,
        (Login.Aplicacao.Login.SessaoUsuario Sessao, bool ForcarRelogin),
        Void>
    {
        /// <summary>
        /// Shared by the tank label and every bold label, so changing it recolours all code-built
        /// text at once.
        /// </summary>
        private static readonly Color CorTexto = Color.FromRgb(50, 50, 50);

        /// <summary>
        /// InitializeComponent must run first, because the named control fields read below stay
        /// null until the XAML has been loaded.
        /// </summary>
        public Root()
        {
            InitializeComponent();
            var viewModel = new RootViewModel();
            BindingContext = viewModel;
            // Gives the view model a reference back to this page, so it can act on the view as
            // well as being bound by it.
            viewModel.braco = this;
            // These are the live control instances, not copies, so whatever the view model later
            // sets on them appears on screen directly.
            viewModel.ModeloApresentacao.Root.PopPupMotor = PopPupMotor;
            viewModel.ModeloApresentacao.Root.LabelNumeroPopup1 = labelNumeroPopup1;
            viewModel.ModeloApresentacao.Root.LabelNumeroPopup1 = labelNumeroPopup1;
            viewModel.ModeloApresentacao.Root.LabelNumeroPopup2 = labelNumeroPopup2;
            viewModel.ModeloApresentacao.Root.LabelNumeroPopup3 = labelNumeroPopup3;
            viewModel.ModeloApresentacao.Root.LabelNumeroPopup4 = labelNumeroPopup4;
            viewModel.ModeloApresentacao.Root.LabelNumeroPopup5 = labelNumeroPopup5;
            viewModel.ModeloApresentacao.Root.LabelNumeroPopup6 = labelNumeroPopup6;
            viewModel.ModeloApresentacao.Root.LabelNumeroPopup7 = labelNumeroPopup7;
            viewModel.ModeloApresentacao.Root.BtnCfgRede = btn1;
            viewModel.ModeloApresentacao.Root.BtnCfgTelemetria = btn2;
            viewModel.ModeloApresentacao.Root.BtnCfgSensores = btn3;
            viewModel.ModeloApresentacao.Root.BtnCfgCanBus = btn4;
            viewModel.ModeloApresentacao.Root.BtnCfgAjustesPopup = btn5;
            viewModel.ModeloApresentacao.Root.BtnCfgMedidoresPopup = btn6;
            viewModel.ModeloApresentacao.Root.BtnCfgImplementoPopup = btn7;
    
            viewModel.ModeloApresentacao.Root.BtnTanqueDoProduto = frmBtnTanqueDoProduto;

            viewModel.ModeloApresentacao.Root.BtnControlador = frmBtnControlador;
            viewModel.ModeloApresentacao.Root.btnPopUpConfiguracaoNivelGerente = frmbtnPopUpConfiguracaoNivelGerente;
            viewModel.ModeloApresentacao.Root.BtnTanqueDoProduto = frmBtnTanqueDoProduto;

            viewModel.ModeloApresentacao.Root.BtnTesteCalibracao = frmBtnTesteCalibracao;
            viewModel.ModeloApresentacao.Root.BtnTesteRpmMaximo = frmBtnTesteRpmMaximo;
            viewModel.ModeloApresentacao.Root.BtnAvaliarCalibracao = frmBtnAvaliarCalibracao;
            // Passed as ForcarRelogin in the tuple below; with false, presentation proceeds with
            // the session as obtained.
            bool forcar = false;
            var sessao = Login.Fabrica.Novo().SessaoUsuario();


            // Set before presentation is queued, so ApresentarResultado already sees Root as the
            // current screen.
            viewModel.ModeloApresentacao.Root.TelaAtual = NomeTelaAtual.Root;

            
            // Task.Run returns at once and nothing awaits it, so the constructor finishes before
            // the view model presents its result. The async work itself is handed to
            // GlobalDispatch from a pool thread.
            Task.Run(() =>
            {
                GlobalDispatchExtensions.GlobalDispatch(
                    async () =>
                    {
                        await viewModel.ApresentarResultado(
                        (Sessao: sessao, ForcarRelogin: forcar));
                    });
            });
            // Starts its own background task right after presentation is queued. The two tasks
            // have no ordering between them, so ConexaoOff may be read before ApresentarResultado
            // has finished.
            MostrarMensagemServidorOffLine();
        }

        /// <summary>
        /// Reads ConexaoOff on a pool thread and shows the offline message only when it is true.
        /// Any exception, including an InvalidCastException if BindingContext is no longer a
        /// RootViewModel, is caught and discarded, so nothing reaches the caller.
        /// </summary>
        private void MostrarMensagemServidorOffLine()
        {
            Task.Run(() =>
            {
                try
                { 
                    if (((RootViewModel)this.BindingContext).ModeloApresentacao.Root.ConexaoOff)

                        this.ApresentarMensagemServidorOffLine();
                }
                catch { }

            });
        }

        private void TapRootControlador(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows a toast first, then asks the view model's TanqueDeProduto to change its state. The
        /// cast assumes BindingContext is still the RootViewModel set in the constructor.
        /// </summary>
        private void Tapped_TanqueDoProduto(object sender, TappedEventArgs e)
        {
            Toast.Show(new RgUser.Rendimento.View.Dialog.MensagemRemover("TanqueDoProduto", 0));
            ((RootViewModel)this.BindingContext).ModeloApresentacao.Root.TanqueDeProduto.DoTheChange();
        }

        private void TapRootTanqueDoProduto(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns the outermost frame as object. Every binding in the tree uses the element named
        /// "RootView" as its source, rather than the frame's own BindingContext. In the main grid,
        /// the column stars 0.021, 0.174, 0.141, 0.174, 0.141, 0.326 and 0.021 sum to 0.998, and
        /// star sizing shares space in proportion. Product goes in column 1 (about 17%), controller
        /// in column 3 and tests in column 5 (about 33%). Columns 2 and 4 are gaps.
        /// </summary>
        private object CarregarTemplateConfiguracaoRoot()
        {
            var rootView = FindByName("RootView");

            // Five columns by nine rows. Columns 1 and 3 (0.025 each) are spacers, so each value
            // row puts an icon in column 0, a number in column 2 and a unit in column 4. Rows 3
            // and 5 hold the two dose lines, and the 0.235 row 7 holds the tank button.
            var gradeProduto = new ProportionalGrid
            {
                ColumnDefinitions = Colunas("0.188*, 0.025*, 0.469*, 0.025*, 0.294*"),
                RowDefinitions = Linhas("0.107*, 0.110*, 0.074*, 0.110*, 0.074*, 0.110*, 0.074*, 0.235*, 0.107*")
            };
            var tituloProduto = CriarTextoNegrito(ListaTextos.ConfiguracaoRootProduto, 24, 1, 0);
            // The helper placed the title at row 1, column 0; spanning all five columns centres it
            // across the whole product grid.
            Grid.SetColumnSpan(tituloProduto, 5);
            gradeProduto.Children.Add(tituloProduto);
            gradeProduto.Children.Add(CriarImagem("Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_dose_teorica.png", 3, 0));
            gradeProduto.Children.Add(CriarTextoNegrito("200,00", 24, 3, 2));
            gradeProduto.Children.Add(CriarTextoNegrito(ListaTextos.ConfiguracaoRootDoseSigla, 18, 3, 4));
            gradeProduto.Children.Add(CriarImagem("Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_dose_real.png", 5, 0));
            gradeProduto.Children.Add(CriarTextoNegrito("200,09", 24, 5, 2));
            gradeProduto.Children.Add(CriarTextoNegrito(ListaTextos.ConfiguracaoRootDoseSigla, 18, 5, 4));

            // The StyleId matches the name registered in the name scope at the end, so the frame
            // can be found either way.
            var frameTanqueDoProduto = new ProportionalFrame
            {
                StyleId = "frmBtnTanqueDoProduto",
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
            Grid.SetRow(frameTanqueDoProduto, 7);
            Grid.SetColumn(frameTanqueDoProduto, 0);
            Grid.SetColumnSpan(frameTanqueDoProduto, 5);
            // BuscarRecurso checks page resources, then application resources. The cast throws if
            // the resource found is not an IValueConverter.
            frameTanqueDoProduto.SetBinding(BackgroundColorProperty, new Binding("ModeloApresentacao. ConfiguracaoEstadoBtnTanqueProduto",
                converter: (IValueConverter)BuscarRecurso("ConverterNodoBranco"), source: rootView));
            var toqueTanqueDoProduto = new TapGestureRecognizer();
            // The tap runs whatever command the source exposes at this path; the recognizer itself
            // carries no parameter.
            toqueTanqueDoProduto.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ModeloApresentacao.BtnTanqueDoProduto", source: rootView));
            frameTanqueDoProduto.GestureRecognizers.Add(toqueTanqueDoProduto);
            gradeProduto.Children.Add(frameTanqueDoProduto);

            var frameProduto = new ProportionalFrame
            {
                Margin = new Thickness(0, 0, 0, 0),
                HasShadow = false,
                Content = gradeProduto
            };
            Grid.SetRow(frameProduto, 1);
            Grid.SetColumn(frameProduto, 1);

            // Only rows are defined, so everything sits in one column. The button and the
            // transparent frame both go in the 0.515 row 1. The frame is added later, so it is
            // drawn over the button.
            var gradeControlador = new ProportionalGrid
            {
                RowDefinitions = Linhas("0.151*, 0.515*, 0.074*, 0.110*, 0.151*")
            };
            Grid.SetRow(gradeControlador, 1);
            Grid.SetColumn(gradeControlador, 3);

            var botaoControlador = new BotaoNodo();
            Grid.SetRow(botaoControlador, 1);
            botaoControlador.SetBinding(BotaoNodo.ComandoProperty, new Binding("ModeloApresentacao.BtnControlador", source: rootView));
            botaoControlador.SetBinding(BotaoNodo.EstaPressionadoProperty, new Binding("ModeloApresentacao.ConfiguracaoEstadoBtnControlador",
                converter: (IValueConverter)BuscarRecurso("conversorEstadosDoBotaoParaBooleano"), source: rootView));
            botaoControlador.SetValue(BotaoNodo.ImagemProperty, "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.img_motor.png");
            // The same "1" is the CommandParameter of the frame's recognizer below, so the bound
            // command receives "1" whichever element takes the tap.
            botaoControlador.SetValue(BotaoNodo.ParamentroComandoProperty, "1");
            botaoControlador.Tapped += TapRootControlador;
            botaoControlador.SetValue(BotaoNodo.TextoProperty, ListaTextos.MotorRootPopUpMotorTitulo);
            gradeControlador.Children.Add(botaoControlador);

            var frameControlador = new ProportionalFrame
            {
                StyleId = "frmBtnControlador",
                BackgroundColor = Color.Transparent,
                CornerRadius = 5f,
                IsVisible = true
            };
            Grid.SetRow(frameControlador, 1);
            // Binds the same BtnControlador command as the button, so a tap landing on the
            // overlaying frame still reaches the controller command.
            var toqueControlador = new TapGestureRecognizer { CommandParameter = "1" };
            toqueControlador.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ModeloApresentacao.BtnControlador", source: rootView));
            toqueControlador.Tapped += TapRootControlador;
            frameControlador.GestureRecognizers.Add(toqueControlador);
            gradeControlador.Children.Add(frameControlador);

            // Sits in row 3 (0.110) of the controller grid. It reuses the icon / value / unit
            // layout in columns 0, 2 and 4, with 0.153 gap columns between them.
            var gradeRpm = new ProportionalGrid
            {
                ColumnDefinitions = Colunas("0.188*, 0.153*, 0.263*, 0.153*, 0.244*"),
                RowDefinitions = Linhas("1*")
            };
            Grid.SetRow(gradeRpm, 3);
            var imagemRpm = CriarImagem("Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_giros_motor.png", 0, 0);
            imagemRpm.VerticalOptions = LayoutOptions.Center;
            gradeRpm.Children.Add(imagemRpm);
            // centralizarTexto false keeps the default text alignment for this value only, while
            // the label is still centred in its cell.
            gradeRpm.Children.Add(CriarTextoNegrito("152", 24, 0, 2, centralizarTexto: false));
            gradeRpm.Children.Add(CriarTextoNegrito(ListaTextos.ConfiguracaoRootRpm, 18, 0, 4));
            gradeControlador.Children.Add(gradeRpm);

            // The three 0.235 rows (0, 2 and 4) hold the test buttons, and the 0.147 rows between
            // them are gaps. The row indexes passed to CriarBotaoTeste below follow this.
            var gradeTestes = new ProportionalGrid
            {
                RowDefinitions = Linhas("0.235*,0.147*,0.235*,0.147*,0.235*")
            };
            Grid.SetRow(gradeTestes, 1);
            Grid.SetColumn(gradeTestes, 5);
            gradeTestes.Children.Add(CriarBotaoTeste(rootView, 0,
                "ModeloApresentacao. ConfiguracaoEstadoBtnTesteCalibracao", "ModeloApresentacao. BtnTesteCalibracao",
                ListaTextos.ConfiguracaoRootTesteDeCalibracao));
            gradeTestes.Children.Add(CriarBotaoTeste(rootView, 2,
                "ModeloApresentacao. ConfiguracaoEstadoBtnTesteRpmMaximo", "ModeloApresentacao. BtnTesteRpmMaximo",
                ListaTextos.ConfiguracaoRootTesteDeRpmMaximo));
            gradeTestes.Children.Add(CriarBotaoTeste(rootView, 4,
                "ModeloApresentacao. ConfiguracaoEstadoBtnAvaliarCalibracao", "ModeloApresentacao. BtnAvaliarCalibracao",
                ListaTextos.ConfiguracaoRootAvaliarCalibracao));

            var gradePrincipal = new ProportionalGrid
            {
                ColumnDefinitions = Colunas("0.021*, 0.174*, 0.141*, 0.174*, 0.141*, 0.326*, 0.021*"),
                RowDefinitions = Linhas("0.064*, 0.871*, 0.064*")
            };
            gradePrincipal.Children.Add(frameProduto);
            gradePrincipal.Children.Add(gradeControlador);
            gradePrincipal.Children.Add(gradeTestes);

            var frameInterno = new ProportionalFrame { Content = gradePrincipal };

            var frameConfiguracao = new ProportionalFrame
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                BackgroundColor = Color.FromRgb(250, 250, 250),
                Content = frameInterno
            };

            // A fresh NameScope on the returned frame makes FindByName on this tree resolve the
            // two registered frames. Only these two names are registered; the test buttons and
            // labels cannot be found by name.
            var nomes = new Xamarin.Forms.Internals.NameScope();
            Xamarin.Forms.Internals.NameScope.SetNameScope(frameConfiguracao, nomes);
            ((Xamarin.Forms.Internals.INameScope)nomes).RegisterName("frmBtnTanqueDoProduto", frameTanqueDoProduto);
            ((Xamarin.Forms.Internals.INameScope)nomes).RegisterName("frmBtnControlador", frameControlador);

            return frameConfiguracao;
        }

        /// <summary>
        /// Builds one test button: a white, centred label inside a shadowed frame placed at grid
        /// row linha. The frame's background comes from the state path through
        /// ConverterBgBotaoPressionado. Its tap runs the command at caminhoComando, with both paths
        /// resolved against rootView.
        /// </summary>
        private ProportionalFrame CriarBotaoTeste(object rootView, int linha, string caminhoEstado, string caminhoComando, string texto)
        {
            var textoBotao = new ProportionalLabel
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                FontSize = 24,
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = texto,
                TextColor = Color.White,
                VerticalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Center
            };
            Grid.SetRow(textoBotao, 5);
            Grid.SetColumn(textoBotao, 5);

            var botao = new ProportionalFrame
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                CornerRadius = 5f,
                HasShadow = true,
                Content = textoBotao
            };
            Grid.SetRow(botao, linha);
            botao.SetBinding(BackgroundColorProperty, new Binding(caminhoEstado,
                converter: (IValueConverter)BuscarRecurso("ConverterBgBotaoPressionado"), source: rootView));
            var toque = new TapGestureRecognizer();
            toque.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(caminhoComando, source: rootView));
            botao.GestureRecognizers.Add(toque);
            return botao;
        }

        /// <summary>
        /// Bold text in CorTexto, centred within its grid cell through LayoutOptions. When
        /// centralizarTexto is true, the text is also centred inside the label, which matters when
        /// the label is wider than its text.
        /// </summary>
        private static ProportionalLabel CriarTextoNegrito(string texto, double tamanho, int linha, int coluna, bool centralizarTexto = true)
        {
            var label = new ProportionalLabel
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                FontAttributes = FontAttributes.Bold,
                FontSize = tamanho,
                HorizontalOptions = LayoutOptions.Center,
                Text = texto,
                TextColor = CorTexto,
                VerticalOptions = LayoutOptions.Center
            };
            if (centralizarTexto)
            {
                label.HorizontalTextAlignment = TextAlignment.Center;
                label.VerticalTextAlignment = TextAlignment.Center;
            }
            Grid.SetRow(label, linha);
            Grid.SetColumn(label, coluna);
            return label;
        }

        /// <summary>
        /// Only sets the image source string and the grid cell. How the string becomes an image is
        /// left to ImageSolribex.
        /// </summary>
        private static ImageSolribex CriarImagem(string origem, int linha, int coluna)
        {
            var imagem = new ImageSolribex { Source = origem };
            Grid.SetRow(imagem, linha);
            Grid.SetColumn(imagem, coluna);
            return imagem;
        }

        /// <summary>
        /// Uses the same parser as the XAML ColumnDefinitions attribute, so "0.188*" becomes a star
        /// width of 0.188. Invariant parsing means the decimal separator is always '.', whatever
        /// the device culture.
        /// </summary>
        private static ColumnDefinitionCollection Colunas(string definicao) =>
            (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString(definicao);

        /// <summary>
        /// Row counterpart of Colunas, with the same star syntax and invariant parsing.
        /// </summary>
        private static RowDefinitionCollection Linhas(string definicao) =>
            (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString(definicao);

        /// <summary>
        /// Page resources win over application resources for the same key. The fallback indexer on
        /// Application.Current.Resources throws KeyNotFoundException when neither has the key.
        /// </summary>
        private object BuscarRecurso(string chave)
        {
            if (Resources != null && Resources.TryGetValue(chave, out var recurso))
                return recurso;
            return Xamarin.Forms.Application.Current.Resources[chave];
        }
      
    }
}
