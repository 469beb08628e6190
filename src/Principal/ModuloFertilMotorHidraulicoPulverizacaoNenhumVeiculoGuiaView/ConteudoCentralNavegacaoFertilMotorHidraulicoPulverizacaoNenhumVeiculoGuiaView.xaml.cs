/*
 * A Xamarin.Forms content view that takes a navigation view model and turns button taps into
 * actions on the map component MapaShapeMaquinaUiComponent and on the view model's guide
 * controller. The constructor checks and stores the view model, builds one SynchronizedCommand per
 * button, gives the view model a command for toggling flag images, builds the two compass button
 * models, and only then loads the XAML. The view buttons change the map's navigation and
 * perspective flags and then close the view menu, which is tracked as a pair of open/close
 * booleans on the view model. The realignment buttons restart the view model's timer before
 * running the matching controller command, and tapping the grid closes the compass menu when it is
 * open.
 */
using Rg.Plugins.Popup.Services;
using System;
using System.Globalization;
using System.Threading;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components.XamarinForms.Maquina.Components;
using Solribex.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Principal.ModuloFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConteudoCentralNavegacaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView : ContentView
    {
        /// <summary>
        /// Registered under the name "Conteudo" with a change callback; the Conteudo property below
        /// reads and writes its value only through this bindable property.
        /// </summary>
        public static readonly BindableProperty ModeloApresentacaoProperty = BindableProperty.Create("Conteudo", typeof(ConteudoCentralNavegacaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaViewModel), typeof(ConteudoCentralNavegacaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView), propertyChanged: OnModeloApresentacaoChanged);

        public  Solribex.Presentation.View.SynchronizedCommand  BtnVistaFertil { get; set; }
        public  Solribex.Presentation.View.SynchronizedCommand  BtnFecharMenuVista { get; set; }
        public  Solribex.Presentation.View.SynchronizedCommand  BtnZoomIn { get; set; }
        public  Solribex.Presentation.View.SynchronizedCommand  BtnZoomOut { get; set; }
        public  Solribex.Presentation.View.SynchronizedCommand  BtnVistaAerea { get; set; }
        public  Solribex.Presentation.View.SynchronizedCommand  BtnPerspectivaDoisD { get; set; }
        public  Solribex.Presentation.View.SynchronizedCommand  BtnPerspectivaTresD { get; set; }
        public  Solribex.Presentation.View.SynchronizedCommand  BtnManobra { get; set; }
        public  Solribex.Presentation.View.SynchronizedCommand  BtnRealinharDireita { get; set; }
        public  Solribex.Presentation.View.SynchronizedCommand  BtnRealinharCentral { get; set; }
        public  Solribex.Presentation.View.SynchronizedCommand  BtnRealinharEsquerda { get; set; }
        public  Solribex.Presentation.View.SynchronizedCommand  BtnRealinharAcima { get; set; }
        public  Solribex.Presentation.View.SynchronizedCommand  BtnRealinharAbaixo { get; set; }

        public Presentation.View.Components.ModeloApresentacaoBotaoInterativo ModeloApresentacaoBotaoInterativoCancelarBussola { get; set; }
        public Presentation.View.Components.ModeloApresentacaoBotaoInterativo ModeloApresentacaoBotaoInterativoConfirmarBussola { get; set; }

        /// <summary>
        /// Current flag-image toggle state; it starts false, so the first toggle passes true to
        /// HideShowAllImages.
        /// </summary>
        private bool ocultarExibirImagemBandeira;

        public ConteudoCentralNavegacaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView(ConteudoCentralNavegacaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaViewModel modeloApresentacao)
        {
            // The view model is checked first because the rest of the constructor dereferences it
            // straight away.
            modeloApresentacao.NotNull(nameof(modeloApresentacao));

            // Must be set before the commands and button models below, since
            // ComandoOcultarExibirBandeira is assigned on it and the compass buttons read
            // ComandoCancelarBussola and ComandoConfirmarBussola from it.
            Conteudo = modeloApresentacao;

            BtnVistaFertil = new SynchronizedCommand(TaskBtnVistaFertil);
            BtnFecharMenuVista = new SynchronizedCommand(TaskBtnFecharMenuVista);
            BtnZoomIn = new SynchronizedCommand(ZoomIn);
            BtnZoomOut = new SynchronizedCommand(ZoomOut);
            BtnVistaAerea = new SynchronizedCommand(VistaAerea);
            BtnPerspectivaDoisD = new SynchronizedCommand(PerspectivaDoisD);
            BtnPerspectivaTresD = new SynchronizedCommand(PerspectivaTresD);
            BtnManobra = new SynchronizedCommand(TaskBtnManobra);
            BtnRealinharDireita = new SynchronizedCommand(TaskBtnRealinhamentoDireita);
            BtnRealinharCentral = new SynchronizedCommand(TaskBtnRealinhamentoCentral);
            BtnRealinharEsquerda = new SynchronizedCommand(TaskBtnRealinhamentoEsquerda);
            BtnRealinharAcima = new SynchronizedCommand(TaskBtnRealinhamentoAcima);
            BtnRealinharAbaixo = new SynchronizedCommand(TaskBtnRealinhamentoAbaixo);

            // The view model holds this view's toggle command, so a flag toggle executed through
            // the view model runs here against the map component and this view's toggle field.
            Conteudo.ComandoOcultarExibirBandeira = new SynchronizedCommand(TaskOcultarExibirBandeira);
            // Both compass button models are created and announced before InitializeComponent
            // loads the XAML, so they already hold values when the XAML is loaded.
            this.BtnCancelarBussola();
            this.BtnConfirmarBussola();

            InitializeComponent();
        }

        /// <summary>
        /// Raises PropertyChanged for Conteudo whenever the bindable value changes, so bindings to
        /// the view's own Conteudo property refresh; any other bindable type is ignored.
        /// </summary>
        private static void OnModeloApresentacaoChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is ConteudoCentralNavegacaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView view)
            {
                view.OnPropertyChanged(nameof(Conteudo));
            }
        }

        public ConteudoCentralNavegacaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaViewModel Conteudo
        {
            get
            {
                return (ConteudoCentralNavegacaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaViewModel)GetValue(ModeloApresentacaoProperty);
            }

            set
            {
                SetValue(ModeloApresentacaoProperty, value);
            }
        }

        #region comandos do view model MOCK

        private void TaskOcultarExibirBandeira()
        {
            // Flips first, then passes the new state, so successive taps alternate true, false,
            // true.
            ocultarExibirImagemBandeira = !ocultarExibirImagemBandeira;

            MapaShapeMaquinaUiComponent.HideShowAllImages(ocultarExibirImagemBandeira);
        }

        private void ZoomIn()
        {
            MapaShapeMaquinaUiComponent.ZoomIn();
        }

        private void ZoomOut()
        {
            MapaShapeMaquinaUiComponent.ZoomOut();
        }

        private void PerspectivaDoisD()
        {
            // The 2D view turns both map flags off; PerspectivaTresD turns both on; VistaAerea
            // turns off only NavigationMode and leaves PerspectiveMode as it was.
            MapaShapeMaquinaUiComponent.NavigationMode = false;
            MapaShapeMaquinaUiComponent.PerspectiveMode = false;
            // Closes the view menu after a view is chosen; if the menu is not in its open state
            // this call changes nothing.
            TaskBtnFecharMenuVista();
        }

        private void PerspectivaTresD()
        {
            MapaShapeMaquinaUiComponent.NavigationMode = true;
            MapaShapeMaquinaUiComponent.PerspectiveMode = true;
            TaskBtnFecharMenuVista();
        }

        private void VistaAerea()
        {
            MapaShapeMaquinaUiComponent.NavigationMode = false;
            // NavigationMode is cleared before the map's aerial view runs.
            MapaShapeMaquinaUiComponent.VistaAerea();
            TaskBtnFecharMenuVista();
        }

        #endregion comandos do view model MOCK

        #region comandos na UI

        //Mostra o botões de vista do terreno
        private void TaskBtnVistaFertil()
        {
            // MenuVistaAbre and MenuVistaFecha act as a pair; only the exact state Abre=true,
            // Fecha=false is switched, to Abre=false, Fecha=true. Any other combination, such as
            // both true, is left untouched, so calling it twice has the same effect as once.
            if (Conteudo.MenuVistaAbre == true && Conteudo.MenuVistaFecha == false)
            {
                Conteudo.MenuVistaAbre = false;
                Conteudo.MenuVistaFecha = true;
            }
        }

        //Fecha o botões de vista do terreno
        private void TaskBtnFecharMenuVista()
        {
            // Exact inverse of TaskBtnVistaFertil: only Abre=false, Fecha=true becomes Abre=true,
            // Fecha=false, so the pair returns to the state the view button expects.
            if (Conteudo.MenuVistaAbre == false && Conteudo.MenuVistaFecha == true)
            {
                Conteudo.MenuVistaAbre = true;
                Conteudo.MenuVistaFecha = false;
            }
        }

        private void TaskBtnManobra()
        {
        }

        //Realinhamento da bordadura para a direita
        private void TaskBtnRealinhamentoDireita()
        {
            // Change with Timeout.Infinite as the period makes the timer fire once,
            // TempoDoRealinhamento after the press; each press restarts that countdown, so quick
            // repeated taps keep pushing it back. The controller command then runs with a plain
            // placeholder object as its argument.
            Conteudo.TimerRealinhar.Change(ConteudoCentralNavegacaoFertil.TempoDoRealinhamento, Timeout.Infinite);

            Conteudo.ModeloAplicacaoControladorVeiculoGuia.ComandoRealinharBordaduraDireita.Execute(new object());
        }

        //Realinhamento da bordadura para 0 pol-º
        private void TaskBtnRealinhamentoCentral()
        {
            // Same timer restart as the other realignment buttons, followed by the centre
            // realignment command.
            Conteudo.TimerRealinhar.Change(ConteudoCentralNavegacaoFertil.TempoDoRealinhamento, Timeout.Infinite);

            Conteudo.ModeloAplicacaoControladorVeiculoGuia.ComandoRealinharBordaduraCentro.Execute(new object());
        }

        //Realinhamento da bordadura para a esquerda
        private void TaskBtnRealinhamentoEsquerda()
        {
            // Restarts the one-shot realignment timer, then runs the left realignment command.
            Conteudo.TimerRealinhar.Change(ConteudoCentralNavegacaoFertil.TempoDoRealinhamento, Timeout.Infinite);

            Conteudo.ModeloAplicacaoControladorVeiculoGuia.ComandoRealinharBordaduraEsquerda.Execute(new object());
        }

        //Realinhamento do Desvio da bordadura para Frente
        private void TaskBtnRealinhamentoAcima()
        {
            // Restarts the one-shot realignment timer, then runs the forward offset command.
            Conteudo.TimerRealinhar.Change(ConteudoCentralNavegacaoFertil.TempoDoRealinhamento, Timeout.Infinite);

            Conteudo.ModeloAplicacaoControladorVeiculoGuia.ComandoRealinharBordaduraFrente.Execute(new object());
        }

        //Realinhamento do Desvio da bordadura para Trás
        private void TaskBtnRealinhamentoAbaixo()
        {
            // Restarts the one-shot realignment timer, then runs the backward offset command.
            Conteudo.TimerRealinhar.Change(ConteudoCentralNavegacaoFertil.TempoDoRealinhamento, Timeout.Infinite);

            Conteudo.ModeloAplicacaoControladorVeiculoGuia.ComandoRealinharBordaduraTraz.Execute(new object());
        }

        #endregion comandos na UI

        #region Botão interativo e cores relacionados ao guia de tiro reto (Bussola e Pontos)

        private void BtnCancelarBussola()
        {
            // The button runs the view model's cancel command; because the format string has no
            // placeholders, string.Format returns the resource path unchanged.
            this.ModeloApresentacaoBotaoInterativoCancelarBussola = new Presentation.View.Components.ModeloApresentacaoBotaoInterativo(
                comando: this.Conteudo.ComandoCancelarBussola,
                urlImagem: string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_cancelar.png"),
                descricao: "Cancelar",
                propriedadeModelo: null,
                animar: true);

            // The property is a plain auto-property that raises no notification of its own, so
            // PropertyChanged is raised by hand after the assignment.
            OnPropertyChanged(nameof(ModeloApresentacaoBotaoInterativoCancelarBussola));
        }

        private void BtnConfirmarBussola()
        {
            // Built like the cancel button, but wired to the view model's confirm command and
            // confirm icon.
            this.ModeloApresentacaoBotaoInterativoConfirmarBussola = new Presentation.View.Components.ModeloApresentacaoBotaoInterativo(
                comando: this.Conteudo.ComandoConfirmarBussola,
                urlImagem: string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_confirmar.png"),
                descricao: "Confirmar",
                propriedadeModelo: null,
                animar: true);

            // Notified by hand for the same reason as the cancel button model.
            OnPropertyChanged(nameof(ModeloApresentacaoBotaoInterativoConfirmarBussola));
        }

        #endregion Botão interativo e cores relacionados ao guia de tiro reto (Bussola e Pontos)

        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // verifica se a interaçao com usuario foi no proprio grid
            var view = sender as Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalGrid;
            // Taps whose sender is not a ProportionalGrid are ignored.
            if (view is null)
                return;

            // abre e fecha o menu da bussola 
            if (Conteudo.MenuBussola == true)
            {
                // Acts only when the compass menu is open: the flag is cleared first, then the
                // controller's close command runs with false; a tap while the menu is closed does
                // nothing.
                Conteudo.MenuBussola = false;
                Conteudo.ModeloAplicacaoControladorVeiculoGuia.ComandoFecharBussolaTiroRecto.Execute(false);
            }
        }
    }
}
