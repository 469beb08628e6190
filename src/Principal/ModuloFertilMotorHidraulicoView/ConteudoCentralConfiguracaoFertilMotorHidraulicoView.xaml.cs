/*
 * Builds the presentation models behind the central configuration screen for the hydraulic motor
 * and opens a calibration popup from it. The constructor creates the calibration command and
 * stores the view model as both the binding context and the Conteudo bindable property. It then
 * builds the system, GPS, tank and motor buttons from commands that view model exposes, and only
 * then loads the XAML. The calibration popup is not built up front. It is rebuilt on every run of
 * ComandoCalibracao, because it is anchored to btnCalibracao, an element that exists only once
 * InitializeComponent has run.
 */
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilHidraulico;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components;
using Solribex.Presentation.View.Components.Application;
using Solribex.Presentation.View.Layout.XamarinForms.Seletor;
using PropertyChanged;
using Rg.Plugins.Popup.Extensions;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Threading.Tasks;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Principal.ModuloFertilMotorHidraulicoView
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [AddINotifyPropertyChangedInterface()]
    public partial class ConteudoCentralConfiguracaoFertilMotorHidraulicoView : ContentView
    {
        /// <summary>
        /// Format pattern for embedded image resource names; {0} takes the file name, for example
        /// "img_gps.png" becomes "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.img_gps.png".
        /// </summary>
        public static readonly string ImagePrefix = "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.{0}";
        /// <summary>
        /// Registered under the name "Conteudo" so it matches the CLR wrapper below, with a null
        /// default and two-way binding; every change goes through OnModeloApresentacaoChanged.
        /// </summary>
        public static readonly BindableProperty ModeloApresentacaoProperty = BindableProperty.Create("Conteudo", typeof(ConteudoCentralConfiguracaoFertilMotorHidraulicoViewModel), typeof(ConteudoCentralConfiguracaoFertilMotorHidraulicoView), null, BindingMode.TwoWay, null, OnModeloApresentacaoChanged, null, null, null);
        /// <summary>
        /// Holds the popup from the most recent CriarMenuContextoCalibracao call; each calibration
        /// request replaces it with a new instance.
        /// </summary>
        private MenuContexto menuContextoCalibracao;
        public ConteudoCentralConfiguracaoFertilMotorHidraulicoView(ConteudoCentralConfiguracaoFertilMotorHidraulicoViewModel modeloApresentacao)
        {
            // Created before InitializeComponent so the command already exists when the XAML
            // bindings read this get-only property.
            ComandoCalibracao = new SynchronizedCommand(TaskCalibracao);
            // Must come before CriarModulosDeTela, since every Criar method reads commands from
            // Conteudo; a null view model would make them throw NullReferenceException.
            this.BindingContext = Conteudo = modeloApresentacao;
            CriarModulosDeTela();
            // Runs last, so the button models are already assigned when the XAML bindings first
            // read them, and named elements such as btnCalibracao are set only from here on.
            InitializeComponent();
        }

        public ConteudoCentralConfiguracaoFertilMotorHidraulicoViewModel Conteudo
        {
            get { return (ConteudoCentralConfiguracaoFertilMotorHidraulicoViewModel)GetValue(ModeloApresentacaoProperty); }
            set { SetValue(ModeloApresentacaoProperty, value); }
        }

        /// <summary>
        /// Set once in the constructor and wraps TaskCalibracao; AbrirPopUpCalibracao runs it too.
        /// </summary>
        public System.Windows.Input.ICommand ComandoCalibracao { get;}

        /// <summary>
        /// Each of these button models is assigned once during construction by CriarModulosDeTela.
        /// </summary>
        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoMotorMenu { get; set; }
        public ModeloApresentacaoBotaoInterativo ModeloApresentacaoBotaoInterativoReservatorio { get; set; }
        public ModeloApresentacaoBotaoInterativo ModeloApresentacaoBotaoInterativoTesteDeCalibracao { get; set; }
        public ModeloApresentacaoBotaoInterativo ModeloApresentacaoBotaoInterativoTesteDeRpmMaximo { get; set; }
        public ModeloApresentacaoBotaoInterativo ModeloApresentacaoBotaoInterativoAvaliarCalibracao { get; set; }
        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoSistemaMenu { get; set; }
        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoGpsMenu { get; set; }
       
        /// <summary>
        /// Forwards a change of the bindable property as a Conteudo property change so bindings on
        /// this view refresh. The object comparison is by reference, so setting the same instance
        /// again raises nothing, while a distinct but equal instance still notifies.
        /// </summary>
        private static void OnModeloApresentacaoChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var contentView = bindable as ConteudoCentralConfiguracaoFertilMotorHidraulicoView;
            if (contentView != null)
            {
                if (oldValue != newValue)
                {
                    contentView.OnPropertyChanged("Conteudo");                    
                }
            }
        }

        /// <summary>
        /// Rebuilds the menu before each push so it always anchors to the current btnCalibracao and
        /// reads the current Conteudo commands.
        /// </summary>
        private async Task TaskCalibracao()
        {
            CriarMenuContextoCalibracao();
            await Navigation.PushPopupAsync(menuContextoCalibracao).WithSync();
        }

        /// <summary>
        /// Builds the "Sistema" button. Its context menu, titled "Aplicativo", has two items (app
        /// configuration and system information), and the button shows a single day-mode entry that
        /// has no unit.
        /// </summary>
        private void CriarModuloAplicativo()
        {
            var itemMenu = new ObservableCollection<IModeloApresentacaoItemMenu>
                {
                    new ModeloApresentacaoItemMenu(Conteudo.ComandoConfiguracaoProduto, " Configuração do Aplicativo  ", ""),
                    new ModeloApresentacaoItemMenu(Conteudo.ComandoInformacaoDoDispositivo,@" Informações de Sistema ",""),
                  
                };
            var _menuAplicativo = new ModeloApresentacaoMenuContexto(itemMenu,"Aplicativo", "");

            var dadosBotoesMenus = new ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu>()
            {
                 new ModeloApresentacaoDadoBotaoInterativoMenu(string.Empty,string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_dia.png"),"Diurno"),

            };

            ModeloApresentacaoSistemaMenu = new ModeloApresentacaoBotaoInterativoMenu(dadosBotoesMenus);
            ModeloApresentacaoSistemaMenu.Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix,@"icone_vcom.png");
            ModeloApresentacaoSistemaMenu.Titulo = @"Sistema";
            ModeloApresentacaoSistemaMenu.MenuContexto = _menuAplicativo;
        }
        /// <summary>
        /// Builds the GPS button with a two-item context menu (information and antenna
        /// configuration) and three data entries whose unit, icon and text are literals set here.
        /// </summary>
        private void CriarModuloGps()
        {
            var itemMenu = new ObservableCollection<IModeloApresentacaoItemMenu>();
           
            itemMenu.Add(new ModeloApresentacaoItemMenu(Conteudo.ComandoInformacaoGps, "Informação", ""));
            itemMenu.Add(new ModeloApresentacaoItemMenu(Conteudo.ComandoConfigurarAntena, "Configuração", ""));
           
            var _menuGPS = new ModeloApresentacaoMenuContexto(itemMenu, "GPS", "");

            var dadosBotoesMenus = new ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu>()
            {
                 new ModeloApresentacaoDadoBotaoInterativoMenu("km/h",string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_velocidade.png"),"12"),
                 new ModeloApresentacaoDadoBotaoInterativoMenu("cm",string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_precisao.png"),"13"),
                 new ModeloApresentacaoDadoBotaoInterativoMenu(string.Empty,string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_satelite.png"),"5"),
                  
            };

            ModeloApresentacaoGpsMenu = new ModeloApresentacaoBotaoInterativoMenu(dadosBotoesMenus);
            ModeloApresentacaoGpsMenu.Titulo = "GPS";
            ModeloApresentacaoGpsMenu.Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, @"img_gps.png");
            ModeloApresentacaoGpsMenu.MenuContexto = _menuGPS;
        }
        /// <summary>
        /// Runs from the constructor before InitializeComponent. CriarBotaoTanque also needs
        /// Conteudo.MenusInterativosDoPopUp to be non-null.
        /// </summary>
        private void CriarModulosDeTela()
        {
            CriarModuloAplicativo();
            CriarModuloGps();
            CriarBotaoTanque();
            CriarModuloMotor();
        }
 
        /// <summary>
        /// Builds the motor button, whose context menu has only the advanced configuration item and
        /// whose single data entry carries the RPM unit.
        /// </summary>
        private void CriarModuloMotor()
        {
            var itemMenu = new ObservableCollection<IModeloApresentacaoItemMenu>()
                 {
                     new ModeloApresentacaoItemMenu(Conteudo.ComandoConfiguracao,"Configuração Avançada", "")
                   
                 };
            var modeloApresentacaoMenuContexto = new ModeloApresentacaoMenuContexto(itemMenu, @"Motor", "");

            var dadosBotoesMenus = new ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu>()
            {
                                        
                 new ModeloApresentacaoDadoBotaoInterativoMenu("RPM",string.Format(CultureInfo.CurrentCulture, ImagePrefix, @"icone_giros_motor.png"),"152")


            };

            ModeloApresentacaoMotorMenu = new ModeloApresentacaoBotaoInterativoMenu(dadosBotoesMenus);
            ModeloApresentacaoMotorMenu.Titulo = "Motor";
            ModeloApresentacaoMotorMenu.Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix ,"img_motor.png");
            ModeloApresentacaoMotorMenu.MenuContexto = modeloApresentacaoMenuContexto;
            // Raises the change explicitly after the model is fully filled in, so a binding that
            // read it earlier sees the finished object.
            OnPropertyChanged(nameof(ModeloApresentacaoMotorMenu));
        }
     
        private void CriarBotaoTanque()
        { 
            // Binds the tank button to the popup menus' ComandoBtnConfigurarTanque with the label
            // "Reservatório".
            ModeloApresentacaoBotaoInterativoReservatorio = new ModeloApresentacaoBotaoInterativo(Conteudo.MenusInterativosDoPopUp.ComandoBtnConfigurarTanque,
                                                                                                      string.Empty,
                                                                                                      "Reservatório",null, true);
            OnPropertyChanged(nameof(ModeloApresentacaoBotaoInterativoReservatorio));
        }

        /// <summary>
        /// Lists the calibration steps in the order the user follows them: maximum RPM test,
        /// calibration, then product check. It must not be moved into CriarModulosDeTela, because
        /// btnCalibracao is still unset before InitializeComponent.
        /// </summary>
        private void CriarMenuContextoCalibracao()
        {
            var itemMenu = new ObservableCollection<IModeloApresentacaoItemMenu>()                
                 {                    
                    new ModeloApresentacaoItemMenu(Conteudo.MenusInterativosDoPopUp.ComandoBtnTesteRpmMaximo," 1- Teste de RPM Máximo ",""),
                    new ModeloApresentacaoItemMenu(Conteudo.MenusInterativosDoPopUp.ComandoBtnTesteCalibracaoSecao," 2- Calibração ",""),
                    new ModeloApresentacaoItemMenu(Conteudo.MenusInterativosDoPopUp.ComandoBtnAvaliarCalibracaoSecao," 3- Verificar Produto ","")
                 };
            var menuCalibracao = new ModeloApresentacaoMenuContexto(itemMenu, "Calibrar Máquina", "");

            // PosicaoMenuContexto.ComMenuMaior selects the enlarged menu layout, and the object
            // initializer sets the title, font, border and margin values on the new instance.
            this.menuContextoCalibracao = new MenuContexto(menuCalibracao, btnCalibracao, PosicaoMenuContexto.ComMenuMaior)
            {
                AlinhamentoTitulo = AlinhamentoTexto.Centro,
                TamanhoFonteTitulo = 24,
                TamanhoFonteItem = 28,
                LarguraBorda = 1,
                RaioBorda = 5,
                MargemDosItens = new Thickness(50, 5, 50, 5)
            };

            OnPropertyChanged(nameof(CriarMenuContextoCalibracao));
        }

        private void AbrirPopUpCalibracao(object sender, System.EventArgs e)
        {
            // Passes null because TaskCalibracao takes no parameter.
            ComandoCalibracao.Execute(null);
        }
    }
}
