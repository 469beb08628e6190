/*
 * Builds the presentation models for the buttons and context menus of a configuration panel from
 * the commands of a view model held in the bindable Conteudo property. The constructor stores the
 * model, makes it the BindingContext and runs every builder before InitializeComponent. Later
 * replacing Conteudo with a non-null model reruns only CriarModulosDeTela, which rebuilds the
 * reservoir, motor, maximum-RPM and evaluate-calibration models and raises a change notification
 * for each. The application and GPS menus are built once, and the calibration context menu is
 * rebuilt each time AbrirPopUpCalibracao pushes it as a popup.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using Rg.Plugins.Popup.Extensions;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilNenhum;
using Solribex.Presentation.View.Components;
using Solribex.Presentation.View.Components.Application;
using Solribex.Presentation.View.Layout.XamarinForms.Seletor;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Principal.ModuloFertilNenhumView
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConteudoCentralConfiguracaoFertilNenhum : ContentView
    {
        /// <summary>
        /// Format pattern for embedded image resources. For example, "icone_dia.png" becomes
        /// "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_dia.png", so any new image must be
        /// embedded under that folder.
        /// </summary>
        public static readonly string ImagePrefix = "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.{0}";


        /// <summary>
        /// Registered under the name "Conteudo", so bindings target that name rather than the
        /// field's name; the default is null, the default mode OneWay, and
        /// OnModeloApresentacaoChanged runs when the stored value changes.
        /// </summary>
        public static readonly BindableProperty ModeloApresentacaoProperty = BindableProperty.Create( propertyName: "Conteudo",
                                                                                                       returnType: typeof(ConteudoCentralConfiguracaoFertilNenhumViewModel),
                                                                                                       declaringType: typeof(ConteudoCentralConfiguracaoFertilNenhum),
                                                                                                       defaultValue: null,
                                                                                                       BindingMode.OneWay,
                                                                                                       validateValue: null,
                                                                                                       propertyChanged: OnModeloApresentacaoChanged);
        public ConteudoCentralConfiguracaoFertilNenhumViewModel Conteudo
        {
            get
            {
                return (ConteudoCentralConfiguracaoFertilNenhumViewModel) GetValue(ModeloApresentacaoProperty);
            }
            set {
                SetValue(ModeloApresentacaoProperty, value);
            }
        }

        /// <summary>
        /// Notifies listeners of Conteudo and, when the new value is not null, rebuilds the four
        /// screen modules so they use the new model's commands; setting null leaves the previous
        /// module models in place.
        /// </summary>
        private static void OnModeloApresentacaoChanged(BindableObject bindable,
                                                        object         oldValue,
                                                        object         newValue)
        {

            ConteudoCentralConfiguracaoFertilNenhum view = bindable as ConteudoCentralConfiguracaoFertilNenhum;

            if (view != null)
            {
                // Both values are typed as object, so this compares references and only a
                // different instance continues.
                if (oldValue != newValue)
                {
                    view.OnPropertyChanged(nameof(view.Conteudo));

                    if (view.Conteudo != null)
                    {
                        view.CriarModulosDeTela();
                    }
                }
            }
        }

        /// <summary>
        /// modeloApresentacao must not be null: the builders below read its commands without checks
        /// and would throw.
        /// </summary>
        public ConteudoCentralConfiguracaoFertilNenhum( ConteudoCentralConfiguracaoFertilNenhumViewModel modeloApresentacao )
        {
            // Assigning a non-null model here already fires OnModeloApresentacaoChanged, which
            // runs CriarModulosDeTela once; the explicit call below runs it a second time and
            // replaces those models with new ones built the same way.
            Conteudo = modeloApresentacao;
            BindingContext = Conteudo;
            CriarModulosDeTela();
            // These builders run before InitializeComponent, so the menu models already exist when
            // the XAML content is created.
            CriarMenuContextoCalibracao();
            CriarModuloAplicativo();
            CriarModuloGps();
            InitializeComponent();
        }

        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoMotorMenu
        {
            get; set;
        }

        public ModeloApresentacaoBotaoInterativo ModeloApresentacaoBotaoInterativoReservatorio
        {
            get; set;
        }

        public ModeloApresentacaoBotaoInterativo ModeloApresentacaoBotaoInterativoTesteDeCalibracao
        {
            get; set;
        }

        public ModeloApresentacaoBotaoInterativo ModeloApresentacaoBotaoInterativoTesteDeRpmMaximo
        {
            get; set;
        }

        public ModeloApresentacaoBotaoInterativo ModeloApresentacaoBotaoInterativoAvaliarCalibracao
        {
            get; set;
        }

        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoSistemaMenu
        {
            get; set;
        }

        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoGpsMenu
        {
            get; set;
        }



        /// <summary>
        /// Builds the application tile: a context menu with product configuration and system
        /// information entries, and one data entry with the day icon and the text "Diurno"; unlike
        /// the CriarModulosDeTela builders it raises no change notification.
        /// </summary>
        private void CriarModuloAplicativo()
        {
            var itensMenuSistema = new ObservableCollection<IModeloApresentacaoItemMenu>();

            itensMenuSistema.Add(new ModeloApresentacaoItemMenu(Conteudo.ComandoConfiguracaoProduto,$" Configuração do Aplicativo  ", ""));
            itensMenuSistema.Add(new ModeloApresentacaoItemMenu(Conteudo.ComandoInformacaoDoSistema, $" Informações de Sistema ", ""));

            var menuContextoSistema = new ModeloApresentacaoMenuContexto(itensMenuSistema, "Aplicativo", "");

            var dadosBotoesMenus = new ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu>();
            // The first argument is left empty here, while the GPS and motor entries pass "cm" and
            // "RPM".
            dadosBotoesMenus.Add( new ModeloApresentacaoDadoBotaoInterativoMenu(string.Empty, string.Format(CultureInfo.CurrentCulture, ImagePrefix, $"icone_dia.png"), "Diurno"));

            ModeloApresentacaoSistemaMenu = new ModeloApresentacaoBotaoInterativoMenu(dadosBotoesMenus);
            ModeloApresentacaoSistemaMenu.Titulo = "Aplicativo";
            ModeloApresentacaoSistemaMenu.Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, $"implemento.png");
            ModeloApresentacaoSistemaMenu.MenuContexto = menuContextoSistema;
        }

        /// <summary>
        /// Builds the GPS tile: a one-item context menu for GPS information and three data entries,
        /// each pairing an icon with a value.
        /// </summary>
        private void CriarModuloGps()
        {
            var itensMenuGps = new ObservableCollection<IModeloApresentacaoItemMenu>();

            itensMenuGps.Add(new ModeloApresentacaoItemMenu(Conteudo.ComandoInformacaoGps, "Informação"));

            var menuContextoGps = new ModeloApresentacaoMenuContexto(itensMenuGps, "GPS", "");

            var dadosBotoesMenus = new ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu>();

            // The values are literal strings with a decimal comma; CurrentCulture only applies to
            // formatting ImagePrefix with a file name, so it changes none of them.
            dadosBotoesMenus.Add( new ModeloApresentacaoDadoBotaoInterativoMenu("cm", string.Format(CultureInfo.CurrentCulture, ImagePrefix, $"icone_velocidade.png"), "3,54"));
            dadosBotoesMenus.Add( new ModeloApresentacaoDadoBotaoInterativoMenu("cm", string.Format(CultureInfo.CurrentCulture, ImagePrefix, $"icone_precisao.png"), "5,15"));
            dadosBotoesMenus.Add( new ModeloApresentacaoDadoBotaoInterativoMenu(string.Empty, string.Format(CultureInfo.CurrentCulture, ImagePrefix, $"icone_satelite.png"), "12"));

            ModeloApresentacaoGpsMenu = new ModeloApresentacaoBotaoInterativoMenu(dadosBotoesMenus);
            ModeloApresentacaoGpsMenu.Titulo = "GPS";
            ModeloApresentacaoGpsMenu.Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, $"img_gps.png");
            ModeloApresentacaoGpsMenu.MenuContexto = menuContextoGps;
        }


        /// <summary>
        /// Rebuilds only the models that depend on the current Conteudo and are re-created on each
        /// model change; each builder sets its own property, so their order does not matter.
        /// </summary>
        private void CriarModulosDeTela()
        {
            CriarBotaoTanque();
            CriarModuloMotor();
            CriarBotaoTesteDeRpmMaximo();
            CriarBotaoAvaliarCalibracao();
        }

        /// <summary>
        /// Builds the motor tile with one data entry and a context menu holding a single
        /// advanced-configuration item.
        /// </summary>
        private void CriarModuloMotor()
        {
            var itensMenuMotorHidraulico = new ObservableCollection<IModeloApresentacaoItemMenu>();

            // This item receives a whole context menu instead of a command, nesting the three
            // advanced options under it.
            itensMenuMotorHidraulico.Add(new ModeloApresentacaoItemMenu(CriarMenuContextoConfiguracaoAvancada(), "Configuração Avançada"));

            var menuContextoMotorHidraulico = new ModeloApresentacaoMenuContexto(itensMenuMotorHidraulico, "Motor", "");

            var dadosBotoesMenus = new ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu>();

            dadosBotoesMenus.Add( new ModeloApresentacaoDadoBotaoInterativoMenu("RPM", string.Format(CultureInfo.CurrentCulture, ImagePrefix, $"icone_giros_motor.png"), "152"));

            ModeloApresentacaoMotorMenu = new ModeloApresentacaoBotaoInterativoMenu(dadosBotoesMenus);
            ModeloApresentacaoMotorMenu.Titulo = "Motor";
            ModeloApresentacaoMotorMenu.Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, $"img_motor.png");
            ModeloApresentacaoMotorMenu.MenuContexto = menuContextoMotorHidraulico;

            // Tells bindings that the motor menu was replaced; without it a rebuild after a
            // Conteudo change would go unseen.
            OnPropertyChanged(nameof(ModeloApresentacaoMotorMenu));
        }

        /// <summary>
        /// Returns a new submenu on every call, with control, pulses and address items bound to
        /// commands from Conteudo.MenusInterativosDoPopUp.
        /// </summary>
        private ModeloApresentacaoMenuContexto CriarMenuContextoConfiguracaoAvancada()
        {
            var itensMenuConfiguracao = new ObservableCollection<IModeloApresentacaoItemMenu>();

            itensMenuConfiguracao.Add(new ModeloApresentacaoItemMenu(Conteudo.MenusInterativosDoPopUp.ComandoBtnConfiguracaoDeControle, "Controle"));
            itensMenuConfiguracao.Add(new ModeloApresentacaoItemMenu(Conteudo.MenusInterativosDoPopUp.ComandoBtnConfiguracaoDePulsos, "Pulsos"));
            itensMenuConfiguracao.Add(new ModeloApresentacaoItemMenu(Conteudo.MenusInterativosDoPopUp.ComandoBtnEnderecoDaEletronicaProduto, "Endereço"));

            return new ModeloApresentacaoMenuContexto(itensMenuConfiguracao, "M - Configuração Avançada", "");
        }

        /// <summary>
        /// Creates the reservoir button bound to the tank configuration command, with an empty
        /// second argument, and announces the new instance.
        /// </summary>
        private void CriarBotaoTanque()
        {
            ModeloApresentacaoBotaoInterativoReservatorio = new ModeloApresentacaoBotaoInterativo(Conteudo.MenusInterativosDoPopUp.ComandoBtnConfigurarTanque, string.Empty, "Reservatório");
            OnPropertyChanged(nameof(ModeloApresentacaoBotaoInterativoReservatorio));
        }

        /// <summary>
        /// Holds the calibration popup; each call to CriarMenuContextoCalibracao replaces it, so
        /// every push in AbrirPopUpCalibracao uses a new instance.
        /// </summary>
        MenuContexto menuContextoCalibracao;
        /// <summary>
        /// Lists the calibration steps and wraps them in a MenuContexto tied to btnCalibracao with
        /// the AbaixoCentralizada position, then sets its title alignment, font sizes, border and
        /// item margins.
        /// </summary>
        private void CriarMenuContextoCalibracao()
        {
            var itensMenuCalibração = new ObservableCollection<IModeloApresentacaoItemMenu>();
            // Steps 1 and 3 reuse the same commands as the maximum-RPM and evaluate-calibration
            // buttons, so either entry point runs the same action.
            itensMenuCalibração.Add(new ModeloApresentacaoItemMenu(Conteudo.MenusInterativosDoPopUp.ComandoBtnTesteRpmMaximo, $" 1- Teste de RPM Máximo "));
            itensMenuCalibração.Add(new ModeloApresentacaoItemMenu(Conteudo.MenusInterativosDoPopUp.ComandoBtnTesteCalibracaoSecao, $" 2- Calibração "));
            itensMenuCalibração.Add(new ModeloApresentacaoItemMenu(Conteudo.MenusInterativosDoPopUp.ComandoBtnAvaliarCalibracaoSecao, $" 3- Verificar Produto "));

            var menuContextoCalibracao = new ModeloApresentacaoMenuContexto(itensMenuCalibração, "Calibrar Máquina", "");

            // The local menu model and the field share a name, so this. selects the field.
            this.menuContextoCalibracao = new MenuContexto(menuContextoCalibracao, btnCalibracao, PosicaoMenuContexto.AbaixoCentralizada);
            this.menuContextoCalibracao.AlinhamentoTitulo = AlinhamentoTexto.Centralizado;
            this.menuContextoCalibracao.TamanhoFonteTitulo = 24;
            this.menuContextoCalibracao.TamanhoFonteItem = 28;
            this.menuContextoCalibracao.LarguraBorda = 1;
            this.menuContextoCalibracao.RaioBorda = 5;
            // Thickness takes left, top, right, bottom: 50 units on each side and 5 above and
            // below each item.
            this.menuContextoCalibracao.MargemDosItens = new Thickness(50, 5, 50, 5);
            OnPropertyChanged(nameof(CriarMenuContextoCalibracao));
        }

        /// <summary>
        /// Creates the maximum-RPM test button from the same command as step 1 of the calibration
        /// menu and announces it.
        /// </summary>
        private void CriarBotaoTesteDeRpmMaximo()
        {
            ModeloApresentacaoBotaoInterativoTesteDeRpmMaximo = new ModeloApresentacaoBotaoInterativo(Conteudo.MenusInterativosDoPopUp.ComandoBtnTesteRpmMaximo, string.Empty, "Teste de RPM Máximo");
            OnPropertyChanged(nameof(ModeloApresentacaoBotaoInterativoTesteDeRpmMaximo));
        }

        /// <summary>
        /// Creates the evaluate-calibration button from the same command as step 3 of the
        /// calibration menu and announces it.
        /// </summary>
        private void CriarBotaoAvaliarCalibracao()
        {
            ModeloApresentacaoBotaoInterativoAvaliarCalibracao = new ModeloApresentacaoBotaoInterativo(Conteudo.MenusInterativosDoPopUp.ComandoBtnAvaliarCalibracaoSecao, string.Empty, "Avaliar Calibração");
            OnPropertyChanged(nameof(ModeloApresentacaoBotaoInterativoAvaliarCalibracao));
        }

        /// <summary>
        /// Event-handler signature, hence async void: an exception from the push is not returned to
        /// any caller.
        /// </summary>
        private async void AbrirPopUpCalibracao(object sender, EventArgs e)
        {
            // Rebuilt right before the push so the popup uses the current Conteudo commands and is
            // a fresh instance each time.
            this.CriarMenuContextoCalibracao();
            await Navigation.PushPopupAsync(this.menuContextoCalibracao);
        }
    }
}
