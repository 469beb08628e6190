/*
 * Provides a Xamarin.Forms view for running a hydraulic-motor fertilizer applicator, with three
 * dose buttons and a tank popup menu. The view model given to the constructor is stored in a
 * bindable property, and that property's change callback builds the three selectable dose-button
 * models. Pressing a dose button copies the matching configured dose into the current command's
 * DoseProduto1, executes the configuration's change command and marks only that button as
 * selected. The tank control opens a context-menu popup, rebuilt on every open, whose single item
 * runs the view model's fill-tank command.
 */
using PropertyChanged;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Solribex.Aplicacao.Fertil.BasicFertil.Core;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Estados;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilHidraulico;
using Solribex.Maquina.Controladores.Mensagens.Fertil;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components;
using Solribex.Presentation.View.Layout.XamarinForms.Seletor;
using Solribex.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Principal.ModuloFertilMotorHidraulicoView
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [AddINotifyPropertyChangedInterface]
    public partial class ConteudoCentralOperacaoFertilMotorHidraulicoView : ContentView
    {
        /// <summary>
        /// Registered under the name "Conteudo" to match the CLR wrapper below. Assigning a new
        /// view model runs OnModeloApresentacaoChanged, which is what creates the dose-button
        /// models.
        /// </summary>
        public static readonly BindableProperty ModeloApresentacaoProperty =
            BindableProperty.Create(
                "Conteudo",
                typeof(ConteudoCentralOperacaoFertilMotorHidraulicoViewModel),
                typeof(ConteudoCentralOperacaoFertilMotorHidraulicoView),
                defaultBindingMode: BindingMode.OneWay,
                propertyChanged: OnModeloApresentacaoChanged);

        /// <summary>
        /// Order matters here. Setting Conteudo first fires the change callback, so the dose-button
        /// models exist before InitializeComponent binds to them. The tank menu is built only after
        /// InitializeComponent because it anchors to the XAML element frmOperacaoTanque and reads
        /// Conteudo.
        /// </summary>
        public ConteudoCentralOperacaoFertilMotorHidraulicoView(
            ConteudoCentralOperacaoFertilMotorHidraulicoViewModel conteudoCentralOperacaoFertilMotorHidraulicoViewModel)
        {
            // A null view model is rejected here, because every handler in this view dereferences
            // Conteudo without checking it.
            Requires.NotNull(
                conteudoCentralOperacaoFertilMotorHidraulicoViewModel,
                nameof(conteudoCentralOperacaoFertilMotorHidraulicoViewModel));

            Conteudo = conteudoCentralOperacaoFertilMotorHidraulicoViewModel;
            InitializeComponent();

            CriarMenuContextoTanqueOperacao();

            ComandoTanqueOperacao =
                new SynchronizedCommand(
                    TaskTanqueOperacao);

            ComandoDose1 = new SynchronizedCommand(
                TaskBotaoDose1);

            ComandoDose2 = new SynchronizedCommand(
                TaskBotaoDose2);

            ComandoDose3 = new SynchronizedCommand(
                TaskBotaoDose3);

            // Runs the change command once at startup, the same call each dose button makes after
            // writing a dose.
            Conteudo.ConfiguracaoFertil.ModeloAplicacaoControladorFertil.ComandoAlterarComando.Execute(null);
        }

        public ICommand ComandoTanqueOperacao { get; }
        public SynchronizedCommand ComandoDose1 { get; set; }

        public SynchronizedCommand ComandoDose2 { get; set; }

        public SynchronizedCommand ComandoDose3 { get; set; }

        public ModeloApresentacaoBotaoInterativoSelecionavel ModeloApresentacaoBotaoInterativoDoseUm { get; set; }

        public ModeloApresentacaoBotaoInterativoSelecionavel ModeloApresentacaoBotaoInterativoDoseDois { get; set; }

        public ModeloApresentacaoBotaoInterativoSelecionavel ModeloApresentacaoBotaoInterativoDoseTres { get; set; }

        /// <summary>
        /// Backing field for EstadoTanqueOperacao; the setter only overwrites it when the new state
        /// differs.
        /// </summary>
        private EstadosDoBotao estadoTanqueOperacao;

        private MenuContexto menuContextoTanqueOperacao;

        public EstadosDoBotao EstadoTanqueOperacao
        {
            get { return estadoTanqueOperacao; }
            set
            {
                if (estadoTanqueOperacao != value)
                {
                    estadoTanqueOperacao = value;
                }
            }
        }
        public ConteudoCentralOperacaoFertilMotorHidraulicoViewModel Conteudo
        {
            get => (ConteudoCentralOperacaoFertilMotorHidraulicoViewModel)GetValue(ModeloApresentacaoProperty);
            set => SetValue(ModeloApresentacaoProperty, value);
        }

        /// <summary>
        /// Precondition: the three button models must already exist, which happens once Conteudo
        /// has been set to a non-null value. The dose is read from the configuration parameters,
        /// and a null dose becomes 0; for example, if Dose1 is null, DoseProduto1 is set to 0. The
        /// change command then runs and the buttons are updated so only Dose 1 shows as selected.
        /// </summary>
        public void TaskBotaoDose1()
        {
            Conteudo.ModeloAplicacaoControladorFertilMotorHidraulico.ComandoAtual.DoseProduto1 = Conteudo.ConfiguracaoFertil.ModeloAplicacaoControladorFertil.Parametros.Dose1 ?? 0;
            Conteudo.ConfiguracaoFertil.ModeloAplicacaoControladorFertil.ComandoAlterarComando.Execute(null);

            ModeloApresentacaoBotaoInterativoDoseUm.Selecionado = true;
            ModeloApresentacaoBotaoInterativoDoseDois.Selecionado = false;
            ModeloApresentacaoBotaoInterativoDoseTres.Selecionado = false;
        }

        /// <summary>
        /// Same flow as TaskBotaoDose1, but it reads Dose2. It still writes into DoseProduto1, and
        /// afterwards only the second button is left selected.
        /// </summary>
        public void TaskBotaoDose2()
        {
            Conteudo.ModeloAplicacaoControladorFertilMotorHidraulico.ComandoAtual.DoseProduto1 = Conteudo.ConfiguracaoFertil.ModeloAplicacaoControladorFertil.Parametros.Dose2 ?? 0;
            Conteudo.ConfiguracaoFertil.ModeloAplicacaoControladorFertil.ComandoAlterarComando.Execute(null);

            ModeloApresentacaoBotaoInterativoDoseUm.Selecionado = false;
            ModeloApresentacaoBotaoInterativoDoseDois.Selecionado = true;
            ModeloApresentacaoBotaoInterativoDoseTres.Selecionado = false;
        }

        /// <summary>
        /// Same flow again with Dose3, still written into DoseProduto1, leaving only the third
        /// button selected.
        /// </summary>
        public void TaskBotaoDose3()
        {
            Conteudo.ModeloAplicacaoControladorFertilMotorHidraulico.ComandoAtual.DoseProduto1 = Conteudo.ConfiguracaoFertil.ModeloAplicacaoControladorFertil.Parametros.Dose3 ?? 0;
            Conteudo.ConfiguracaoFertil.ModeloAplicacaoControladorFertil.ComandoAlterarComando.Execute(null);

            ModeloApresentacaoBotaoInterativoDoseUm.Selecionado = false;
            ModeloApresentacaoBotaoInterativoDoseDois.Selecionado = false;
            ModeloApresentacaoBotaoInterativoDoseTres.Selecionado = true;
        }

        /// <summary>
        /// The cast yields null for any other bindable type, and those are ignored. The view raises
        /// a notification for Conteudo by hand so that bindings against the wrapper property
        /// refresh. The buttons are rebuilt only when the new value is non-null; if the value is
        /// cleared to null, the existing button models stay in place.
        /// </summary>
        private static void OnModeloApresentacaoChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var conteudoFertilHidraulicoView = bindable as ConteudoCentralOperacaoFertilMotorHidraulicoView;
            if (conteudoFertilHidraulicoView != null &&
                oldValue != newValue)
            {
                conteudoFertilHidraulicoView.OnPropertyChanged(nameof(conteudoFertilHidraulicoView.Conteudo));

                if (conteudoFertilHidraulicoView.Conteudo != null)
                    conteudoFertilHidraulicoView.CriarModulosDeTela();
            }
        }
        /// <summary>
        /// The menu is rebuilt before each push so its item uses the command of whatever view model
        /// Conteudo holds at that moment, not the one present at construction.
        /// </summary>
        private async Task TaskTanqueOperacao()
        {
            CriarMenuContextoTanqueOperacao();

            await Navigation.PushPopupAsync(menuContextoTanqueOperacao).WithSync();
        }
        /// <summary>
        /// Event-handler entry point that routes the tap through ComandoTanqueOperacao, so it takes
        /// the same path as a bound command.
        /// </summary>
        void AbrirPopUpTanqueOperacao(object sender, EventArgs e)
        {
            ComandoTanqueOperacao.Execute(null);
        }

        /// <summary>
        /// Each call replaces all three button models with fresh, unselected instances, so any
        /// earlier selection is lost.
        /// </summary>
        private void CriarModulosDeTela()
        {
            CriarBotaoDoseUm();

            CriarBotaoDoseDois();

            CriarBotaoDoseTres();
        }


        private void CriarBotaoDoseUm()
        {
            // The command wraps TaskBotaoDose1, so pressing the button runs the same dose logic as
            // ComandoDose1 does. The display text is "Dose 1", and the two image arguments are
            // empty.
            ModeloApresentacaoBotaoInterativoDoseUm = new ModeloApresentacaoBotaoInterativoSelecionavel(
                new SynchronizedCommand(TaskBotaoDose1),
                 string.Empty,
                 string.Empty,
                 "Dose 1",
                "Dose 1",null,true);


            // Raised explicitly so bindings pick up the newly created model.
            OnPropertyChanged(nameof(ModeloApresentacaoBotaoInterativoDoseUm));
        }

        private void CriarBotaoDoseDois()
        {
            ModeloApresentacaoBotaoInterativoDoseDois = new ModeloApresentacaoBotaoInterativoSelecionavel(
                new SynchronizedCommand(TaskBotaoDose2),
                 string.Empty,
                 string.Empty,
                 "Dose 2",
                "Dose 2", null, true);

            OnPropertyChanged(nameof(ModeloApresentacaoBotaoInterativoDoseDois));
        }

        private void CriarBotaoDoseTres()
        {
            ModeloApresentacaoBotaoInterativoDoseTres = new ModeloApresentacaoBotaoInterativoSelecionavel(
                new SynchronizedCommand(TaskBotaoDose3),
                 string.Empty,
                 string.Empty,
                 "Dose 3",
                "Dose 3", null, true);


            OnPropertyChanged(nameof(ModeloApresentacaoBotaoInterativoDoseTres));
        }
        /// <summary>
        /// Requires both a non-null Conteudo and a completed InitializeComponent, since the menu
        /// reads the view model's popup commands and anchors to frmOperacaoTanque. The popup holds
        /// one item, "Encher", bound to ComandoBtnEncherTanque, under the title "Tanque".
        /// </summary>
        void CriarMenuContextoTanqueOperacao()
        {

            var itensMenuContexto = new System.Collections.ObjectModel.ObservableCollection<Solribex.Presentation.View.Components.Application.IModeloApresentacaoItemMenu>();

            itensMenuContexto.Add(
                new Solribex.Presentation.View.Components.Application.ModeloApresentacaoItemMenu(
                    Conteudo.MenusInterativosDoPopUp.ComandoBtnEncherTanque, "Encher", ""));

            var modeloApresentacaoMenuContexto =
            new Solribex.Presentation.View.Components.Application.ModeloApresentacaoMenuContexto(
            itensMenuContexto,
            "Tanque", "");


            // The menu opens above its anchor frame, with a centred title and 100-unit side
            // margins around each item.
            menuContextoTanqueOperacao = new Solribex.Presentation.View.Layout.XamarinForms.Seletor.MenuContexto(
                modeloApresentacaoMenuContexto,
                 frmOperacaoTanque,
                PosicaoMenuContexto.Superior)
                {
                    AlinhamentoTitulo = AlinhamentoTexto.Centralizado,
                    TamanhoFonteTitulo = 24,
                    TamanhoFonteItem = 28,
                    LarguraBorda = 1,
                    RaioBorda = 5,
                    MargemDosItens = new Thickness(100, 15, 100, 15),
                };

            OnPropertyChanged(nameof(CriarMenuContextoTanqueOperacao));
        }

    }
}
