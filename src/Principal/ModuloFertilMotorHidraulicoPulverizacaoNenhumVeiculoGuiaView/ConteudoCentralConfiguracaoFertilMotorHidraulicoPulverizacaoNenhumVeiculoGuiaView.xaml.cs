/*
 * A Xamarin.Forms content view for a configuration screen, bound to the view model passed to its
 * constructor. It builds popup context-menu models and interactive button models, and XAML binds
 * to them. It reads commands from Conteudo and its MenusInterativosDoPopUp to do so, so Conteudo
 * must be set before any builder runs. Each button click runs a command whose async handler checks
 * the shared view-model flag Esperar. If the flag is set, the handler clears it, rebuilds its
 * menu, awaits the popup push through Rg.Plugins.Popup, then restores the flag. While a push is
 * pending, the other buttons do nothing.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Input;
using PropertyChanged;
using Rg.Plugins.Popup.Extensions;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components;
using Solribex.Presentation.View.Components.Application;
using Solribex.Presentation.View.Layout.XamarinForms.Seletor;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Principal.ModuloFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView
{
    [XamlCompilation(XamlCompilationOptions.Compile), AddINotifyPropertyChangedInterface]

    public partial class ConteudoCentralConfiguracaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView : ContentView
    {
        #region Methods

        public ConteudoCentralConfiguracaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView(
            ConteudoCentralConfiguracaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaViewModel modeloApresentacao)
        {
            // Conteudo is assigned first because every menu builder called below reads commands
            // from it. Assigning it also goes through ModeloApresentacaoProperty, whose callback
            // raises "Conteudo".
            BindingContext = Conteudo = modeloApresentacao;
            // Each of the four commands wraps one of the async handlers at the end of the class.
            // The XAML click handlers further down only execute these commands.
            ComandoCalibracao = new SynchronizedCommand(TaskComandoCalibracao);
            ComandoAplicativo = new SynchronizedCommand(TaskComandoAplicativo);
            ComandoGPS = new SynchronizedCommand(TaskComandoGPS);
            ComandoMotor = new SynchronizedCommand(TaskComandoMotor);
            // The screen modules are built before InitializeComponent, so the bound menu and
            // button model properties already hold values when the XAML is loaded.
            CriarModulosDeTela();
            InitializeComponent();
        }

        #endregion

        #region Fields

        /// <summary>
        /// This is a format string for embedded image resource names. For example, "img_gps.png"
        /// becomes "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.img_gps.png".
        /// </summary>
        public static readonly string ImagePrefix = "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.{0}";

        /// <summary>
        /// Registered under the name "Conteudo" (from nameof) and backs the Conteudo property
        /// below. The change callback forwards a notification for that name.
        /// </summary>
        public static readonly BindableProperty ModeloApresentacaoProperty =
            BindableProperty.Create(nameof(Conteudo), typeof(ConteudoCentralConfiguracaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaViewModel),
                typeof(ConteudoCentralConfiguracaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView), propertyChanged: OnModeloApresentacaoChanged);

        /// <summary>
        /// The four popup menus are built by the Criar methods and rebuilt by each handler just
        /// before it pushes them.
        /// </summary>
        private MenuContexto menuContextoCalibracao;

        private MenuContexto menuContextoAplicativo;

        private MenuContexto menuContextoGPS;

        private MenuContexto menuContextoMotor;

        /// <summary>
        /// This is the vehicle configuration menu model. It is not pushed directly but nested as an
        /// item inside the Aplicativo menu, so it must exist before CriarModuloAplicativo runs.
        /// </summary>
        private ModeloApresentacaoMenuContexto modeloApresentacaoMenuContextoGuia;

        #endregion

        #region Properties

        public ConteudoCentralConfiguracaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaViewModel
            Conteudo
        {
            // The value is read back from the bindable property store and cast to the view model
            // type.
            get => (ConteudoCentralConfiguracaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaViewModel)GetValue(ModeloApresentacaoProperty);

            set => SetValue(ModeloApresentacaoProperty, value);
        }

        public ICommand ComandoCalibracao { get; }

        public ICommand ComandoAplicativo { get; }

        public ICommand ComandoGPS { get; }

        public ICommand ComandoMotor { get; }

        /// <summary>
        /// Each flag is true only while its handler is between setting it and awaiting the popup
        /// push. The handlers raise the change explicitly each time they flip it.
        /// </summary>
        public bool BoolConverterColorAplicativo { get; set; }

        public bool BoolConverterColorGPS { get; set; }

        public bool BoolConverterColorMotor { get; set; }

        /// <summary>
        /// These button models are reassigned whenever their builder runs, so bindings pick up the
        /// new instance from the property change.
        /// </summary>
        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoMotorMenu { get; set; }

        public ModeloApresentacaoBotaoInterativo ModeloApresentacaoBotaoInterativoReservatorio { get; set; }

        public ModeloApresentacaoBotaoInterativo ModeloApresentacaoBotaoInterativoTesteDeCalibracao { get; set; }

        public ModeloApresentacaoBotaoInterativo ModeloApresentacaoBotaoInterativoTesteDeRpmMaximo { get; set; }

        public ModeloApresentacaoBotaoInterativo ModeloApresentacaoBotaoInterativoAvaliarCalibracao { get; set; }

        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoSistemaMenu { get; set; }

        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoGpsMenu { get; set; }

        /// <summary>
        /// The comparison is on object references, so assigning the same view model instance again
        /// raises nothing.
        /// </summary>
        private static void OnModeloApresentacaoChanged(BindableObject bindable, object oldValue,
            object newValue)
        {
            if (
                    bindable is ConteudoCentralConfiguracaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView
                        view && oldValue != newValue)
            {
                view.OnPropertyChanged("Conteudo");
            }
        }

        /// <summary>
        /// Builds the Aplicativo popup with three items. The first two run view-model commands, and
        /// the third opens the nested vehicle configuration menu held in
        /// modeloApresentacaoMenuContextoGuia. It also rebuilds the Sistema button model, which
        /// carries a single data entry with no unit and the text "Diurno".
        /// </summary>
        private void CriarModuloAplicativo()
        {
            var itens = new ObservableCollection<IModeloApresentacaoItemMenu>
            {
                new ModeloApresentacaoItemMenu(Conteudo.ComandoInformacaoDoDispositivo, " Informações de Sistema "),
                new ModeloApresentacaoItemMenu(Conteudo.ComandoConfiguracaoProduto, " Configuração do Aplicativo "),
                new ModeloApresentacaoItemMenu(modeloApresentacaoMenuContextoGuia,
                    " Configuração Avançada do Veículo ")
            };

            var modeloApresentacao = new ModeloApresentacaoMenuContexto(itens, "Aplicativo");

            var dadosBotoesMenus = new ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu>
            {
                new ModeloApresentacaoDadoBotaoInterativoMenu(string.Empty,
                    string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_dia.png"), "Diurno")
            };

            ModeloApresentacaoSistemaMenu = new ModeloApresentacaoBotaoInterativoMenu(dadosBotoesMenus)
            {
                Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_vcom.png"), Titulo = "Sistema"
            };

            // Every popup in this view shares this styling: centered title and items, font size
            // 28, a 1-wide border with radius 8, and #323232 for the border and title background.
            // Items have 100 horizontal and 50 vertical margins.
            menuContextoAplicativo = new MenuContexto(modeloApresentacao, btnCalibrar,
                PosicaoMenuContexto.Inferior)
            {
                AlinhamentoTitulo = AlinhamentoTexto.Centro,
                AlinhamentoItens = AlinhamentoTexto.Centro,
                TamanhoFonteTitulo = 28,
                TamanhoFonteItem = 28,
                LarguraBorda = 1,
                RaioBorda = 8,
                CorBorda = Color.FromHex("#323232"),
                CorFundoTitulo = Color.FromHex("#323232"),
                MargemDosItens = new Thickness(100, 50, 100, 50),
                MargemDoTitulo = new Thickness(100, 20, 100, 20)
            };

            OnPropertyChanged(nameof(CriarModuloAplicativo));
        }

        /// <summary>
        /// Creates only the menu model, not a MenuContexto, because this menu is shown through the
        /// Aplicativo menu's third item rather than from a button of its own.
        /// </summary>
        private void CriarModuloConfiguracaoVeiculo()
        {
            var itens = new ObservableCollection<IModeloApresentacaoItemMenu>
            {
                new ModeloApresentacaoItemMenu(Conteudo.ComandoConfigurarGuia, " Configuração do Guia "),
                new ModeloApresentacaoItemMenu(Conteudo.ComandoConfigurarImplemento, " Configuração de Implemento "),
                new ModeloApresentacaoItemMenu(Conteudo.ComandoConfiguracaoDeslocamentoDeAntena,
                    " Deslocamento de Antena "),
                new ModeloApresentacaoItemMenu(Conteudo.ComandoConfiguracaoDeSecao, " Deslocamento de Seção "),
                new ModeloApresentacaoItemMenu(Conteudo.ComandoConfiguracaoBarraDeLuz,
                    " Configuração de Barra de Luz")
            };

            modeloApresentacaoMenuContextoGuia = new ModeloApresentacaoMenuContexto(itens, "Configuracao de Veiculo");

            OnPropertyChanged(nameof(CriarModuloConfiguracaoVeiculo));
        }

        /// <summary>
        /// Builds the calibration menu on demand. It is not part of CriarModulosDeTela and is built
        /// only when TaskComandoCalibracao runs. Its three commands come from
        /// Conteudo.MenusInterativosDoPopUp rather than directly from Conteudo.
        /// </summary>
        private void CriarMenuContextoCalibracao()
        {
            var itens = new ObservableCollection<IModeloApresentacaoItemMenu>
            {
                new ModeloApresentacaoItemMenu(Conteudo.MenusInterativosDoPopUp.ComandoBtnTesteRpmMaximo,
                    "Teste de RPM Máximo "),
                new ModeloApresentacaoItemMenu(Conteudo.MenusInterativosDoPopUp.ComandoBtnTesteCalibracaoSecao,
                    "Calibração "),
                new ModeloApresentacaoItemMenu(Conteudo.MenusInterativosDoPopUp.ComandoBtnAvaliarCalibracaoSecao,
                    "Verificar Produto ")
            };

            var modeloApresentacao = new ModeloApresentacaoMenuContexto(itens, "Calibrar Máquina");

            menuContextoCalibracao = new MenuContexto(modeloApresentacao, btnCalibrar,
                PosicaoMenuContexto.Inferior)
            {
                AlinhamentoTitulo = AlinhamentoTexto.Centro,
                AlinhamentoItens = AlinhamentoTexto.Centro,
                TamanhoFonteTitulo = 28,
                TamanhoFonteItem = 28,
                LarguraBorda = 1,
                RaioBorda = 8,
                CorBorda = Color.FromHex("#323232"),
                CorFundoTitulo = Color.FromHex("#323232"),
                MargemDosItens = new Thickness(100, 50, 100, 50),
                MargemDoTitulo = new Thickness(100, 20, 100, 20)
            };

            OnPropertyChanged(nameof(CriarMenuContextoCalibracao));
        }

        /// <summary>
        /// Builds the GPS popup with two items and the GPS button model. The button shows three
        /// data entries whose values are the fixed literals "12", "13" and "5", with units "km/h",
        /// "cm" and none. They are not read from the view model.
        /// </summary>
        private void CriarModuloGps()
        {
            var itens = new ObservableCollection<IModeloApresentacaoItemMenu>
            {
                new ModeloApresentacaoItemMenu(Conteudo.ComandoInformacaoGps, "Informação"),
                new ModeloApresentacaoItemMenu(Conteudo.ComandoConfigurarAntena, "Configuração")
            };

            var modeloApresentacao = new ModeloApresentacaoMenuContexto(itens, "GPS");

            var dadosBotoesMenus = new ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu>
            {
                new ModeloApresentacaoDadoBotaoInterativoMenu("km/h",
                    string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_velocidade.png"), "12"),
                new ModeloApresentacaoDadoBotaoInterativoMenu("cm",
                    string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_precisao.png"), "13"),
                new ModeloApresentacaoDadoBotaoInterativoMenu(string.Empty,
                    string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_satelite.png"), "5")
            };

            ModeloApresentacaoGpsMenu = new ModeloApresentacaoBotaoInterativoMenu(dadosBotoesMenus)
            {
                Titulo = "GPS", Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "img_gps.png")
            };

            // The GPS popup uses 170 horizontal margins instead of the 100 used by the other
            // popups, with the same vertical margins.
            menuContextoGPS = new MenuContexto(modeloApresentacao, btnGPS,
                PosicaoMenuContexto.Inferior)
            {
                AlinhamentoTitulo = AlinhamentoTexto.Centro,
                AlinhamentoItens = AlinhamentoTexto.Centro,
                TamanhoFonteTitulo = 28,
                TamanhoFonteItem = 28,
                LarguraBorda = 1,
                RaioBorda = 8,
                CorBorda = Color.FromHex("#323232"),
                CorFundoTitulo = Color.FromHex("#323232"),
                MargemDosItens = new Thickness(170, 50, 170, 50),
                MargemDoTitulo = new Thickness(170, 20, 170, 20)
            };

            OnPropertyChanged(nameof(CriarModuloGps));
        }

        /// <summary>
        /// The order matters here. CriarModuloConfiguracaoVeiculo must run before
        /// CriarModuloAplicativo, otherwise the Aplicativo menu's third item would receive a null
        /// nested menu model.
        /// </summary>
        private void CriarModulosDeTela()
        {
            CriarModuloConfiguracaoVeiculo();
            CriarModuloAplicativo();
            CriarModuloGps();
            CriarBotaoTanque();
            CriarModuloMotor();
        }

        /// <summary>
        /// Builds the Motor popup with a single "Configuração Avançada" item. The motor button
        /// model carries one data entry with unit "RPM" and the fixed text "152".
        /// </summary>
        private void CriarModuloMotor()
        {
            var itens = new ObservableCollection<IModeloApresentacaoItemMenu>
            {
                new ModeloApresentacaoItemMenu(Conteudo.ComandoConfiguracao, "Configuração Avançada")
            };

            var modeloApresentacao = new ModeloApresentacaoMenuContexto(itens, "Motor");

            var dadosBotoesMenus = new ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu>();

            dadosBotoesMenus.Add(new ModeloApresentacaoDadoBotaoInterativoMenu("RPM",
                string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_giros_motor.png"), "152"));

            ModeloApresentacaoMotorMenu = new ModeloApresentacaoBotaoInterativoMenu(dadosBotoesMenus)
            {
                Titulo = "Motor",
                Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "img_motor.png")
            };

            menuContextoMotor = new MenuContexto(modeloApresentacao, btnMotor,
                PosicaoMenuContexto.Inferior)
            {
                AlinhamentoTitulo = AlinhamentoTexto.Centro,
                AlinhamentoItens = AlinhamentoTexto.Centro,
                TamanhoFonteTitulo = 28,
                TamanhoFonteItem = 28,
                LarguraBorda = 1,
                RaioBorda = 8,
                CorBorda = Color.FromHex("#323232"),
                CorFundoTitulo = Color.FromHex("#323232"),
                MargemDosItens = new Thickness(100, 50, 100, 50),
                MargemDoTitulo = new Thickness(100, 20, 100, 20)
            };

            OnPropertyChanged(nameof(CriarModuloMotor));
        }

        /// <summary>
        /// The Reservatório button has no popup menu of its own. It runs a command from
        /// MenusInterativosDoPopUp directly and is given an empty string as its second argument.
        /// </summary>
        private void CriarBotaoTanque()
        {
            ModeloApresentacaoBotaoInterativoReservatorio = new ModeloApresentacaoBotaoInterativo(
                Conteudo.MenusInterativosDoPopUp.ComandoBtnConfigurarTanque, string.Empty, "Reservatório");

            OnPropertyChanged(nameof(ModeloApresentacaoBotaoInterativoReservatorio));
        }

        /// <summary>
        /// This and the three handlers below are XAML click handlers. Each executes its command
        /// with a null parameter, and the command's own handler ignores it.
        /// </summary>
        private void AbrirPopUpCalibrar(object sender, EventArgs e)
        {
            ComandoCalibracao.Execute(null);
        }

        private void AbrirPopUpAplicativo(object sender, EventArgs e)
        {
            ComandoAplicativo.Execute(null);
        }

        private void AbrirPopUpGPS(object sender, EventArgs e)
        {
            ComandoGPS.Execute(null);
        }

        private void AbrirPopUpMotor(object sender, EventArgs e)
        {
            ComandoMotor.Execute(null);
        }

        /// <summary>
        /// All four command handlers follow the same gate. If Esperar is false, the call returns
        /// without doing anything. Otherwise Esperar stays false until the awaited push completes,
        /// which blocks the other buttons' commands during that time.
        /// </summary>
        private async Task TaskComandoCalibracao()
        {
            if (Conteudo.Esperar)
            {
                Conteudo.Esperar = false;
                // The menu is rebuilt on every press, so a new MenuContexto instance is pushed
                // each time.
                CriarMenuContextoCalibracao();

                await Navigation.PushPopupAsync(menuContextoCalibracao).WithSync();
                Conteudo.Esperar = true;
            }
        }

        private async Task TaskComandoAplicativo()
        {
            if (Conteudo.Esperar)
            {
                Conteudo.Esperar = false;
                // The Aplicativo highlight flag is raised before the push and cleared after the
                // await, so bound colors follow the same window as the Esperar gate.
                BoolConverterColorAplicativo = true;
                OnPropertyChanged(nameof(BoolConverterColorAplicativo));

                CriarModuloAplicativo();
                await Navigation.PushPopupAsync(menuContextoAplicativo).WithSync();
                BoolConverterColorAplicativo = false;
                OnPropertyChanged(nameof(BoolConverterColorAplicativo));

                Conteudo.Esperar = true;
            }
        }

        private async Task TaskComandoMotor()
        {
            if (Conteudo.Esperar)
            {
                Conteudo.Esperar = false;
                // Same sequence as the Aplicativo handler: highlight on, rebuild the Motor menu,
                // await the push, highlight off, and reopen the gate last.
                BoolConverterColorMotor = true;
                OnPropertyChanged(nameof(BoolConverterColorMotor));
                CriarModuloMotor();

                await Navigation.PushPopupAsync(menuContextoMotor).WithSync();
                BoolConverterColorMotor = false;
                OnPropertyChanged(nameof(BoolConverterColorMotor));

                Conteudo.Esperar = true;
            }
        }

        private async Task TaskComandoGPS()
        {
            if (Conteudo.Esperar)
            {
                Conteudo.Esperar = false;
                // Same sequence for GPS. Rebuilding the menu also replaces
                // ModeloApresentacaoGpsMenu, so its data entries are reset to the fixed literal
                // values on every press.
                BoolConverterColorGPS = true;
                OnPropertyChanged(nameof(BoolConverterColorGPS));
                CriarModuloGps();
                await Navigation.PushPopupAsync(menuContextoGPS).WithSync();
                BoolConverterColorGPS = false;
                OnPropertyChanged(nameof(BoolConverterColorGPS));

                Conteudo.Esperar = true;
            }
        }

        #endregion
    }
}
