/*
 * Code-behind for a Xamarin.Forms content view that overlays navigation controls on a machine map
 * and forwards button presses either to the map component or to the view model passed to its
 * constructor. The constructor stores that view model as both binding context and the Conteudo
 * bindable property, then wraps each private handler in a SynchronizedCommand. View-menu handlers
 * change the map's zoom, centring or perspective and then close the menu by flipping two opposite
 * flags on the view model. Realignment handlers restart the view model's one-shot timer before
 * running the guide-vehicle controller's matching command.
 */
using System.Threading;
using PropertyChanged;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solribex.Presentation.View;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilHidraulico;
using Solribex.Presentation.View.Components.XamarinForms.Maquina.Components;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Principal.ModuloFertilMotorHidraulicoView
{
    [XamlCompilation(XamlCompilationOptions.Compile), AddINotifyPropertyChangedInterfaceAttribute]
    public partial class ConteudoCentralNavegacaoFertilMotorHidraulicoView : ContentView
    {
        #region Constructors
  
        /// <summary>
        /// The view model becomes both the binding context and the Conteudo value. All commands are
        /// created before InitializeComponent, so they are already set when the XAML is built.
        /// </summary>
        public ConteudoCentralNavegacaoFertilMotorHidraulicoView(ConteudoCentralNavegacaoFertilMotorHidraulicoViewModel modeloApresentacao) 
        {
            this.BindingContext = this.Conteudo = modeloApresentacao;

            // Comandos do menu De Vistas
            this.BtnVistaFertil = new SynchronizedCommand(this.TaskBtnVistaFertil, SynchronizationBehavior.SynchronizationBehaviorBlocked, true);
            this.BtnFecharMenuVista = new SynchronizedCommand(this.TaskBtnFecharMenuVista, SynchronizationBehavior.SynchronizationBehaviorBlocked, true);
            this.BtnZoomIn = new SynchronizedCommand(this.ZoomIn, SynchronizationBehavior.SynchronizationBehaviorBlocked, true);
            this.BtnZoomOut = new SynchronizedCommand(this.ZoomOut, SynchronizationBehavior.SynchronizationBehaviorBlocked, true);
            this.BtnVistaAerea = new SynchronizedCommand(this.VistaAerea, SynchronizationBehavior.SynchronizationBehaviorBlocked, true);
            this.BtnPerspectivaDoisD = new SynchronizedCommand(this.PerspectivaDoisD, SynchronizationBehavior.SynchronizationBehaviorBlocked, true);
            this.BtnPerspectivaTresD = new SynchronizedCommand(this.PerspectivaTresD, SynchronizationBehavior.SynchronizationBehaviorBlocked, true);
            
            this.BtnPintarTrajetoria = new SynchronizedCommand(this.TaskBtnPinturaTrajetoria, SynchronizationBehavior.SynchronizationBehaviorBlocked, true);
            this.BtnManobra = new SynchronizedCommand(this.TaskBtnManobra, SynchronizationBehavior.SynchronizationBehaviorBlocked, true);
            this.BtnRealinharDireita = new SynchronizedCommand(this.TaskBtnRealinhamentoDireita, SynchronizationBehavior.SynchronizationBehaviorBlocked, true);
            this.BtnRealinharCentral = new SynchronizedCommand(this.TaskBtnRealinhamentoCentral, SynchronizationBehavior.SynchronizationBehaviorBlocked, true);
            this.BtnRealinharEsquerda = new SynchronizedCommand(this.TaskBtnRealinhamentoEsquerda, SynchronizationBehavior.SynchronizationBehaviorBlocked, true);

            this.InitializeComponent();
        }

        #endregion

        #region Commands

        /// <summary>
        /// Opens the view menu through TaskBtnVistaFertil; the other view commands close it.
        /// </summary>
        public SynchronizedCommand BtnVistaFertil { get; set; }

        public SynchronizedCommand BtnFecharMenuVista { get; set; }
        public SynchronizedCommand BtnZoomIn { get; set; }
        public SynchronizedCommand BtnZoomOut { get; set; }
        public SynchronizedCommand BtnVistaAerea { get; set; }
        public SynchronizedCommand BtnPerspectivaDoisD { get; set; }
        public SynchronizedCommand BtnPerspectivaTresD { get; set; }

        public SynchronizedCommand BtnPintarTrajetoria { get; set; }
        public SynchronizedCommand BtnManobra { get; set; }
        public SynchronizedCommand BtnRealinharDireita { get; set; }
        public SynchronizedCommand BtnRealinharCentral { get; set; }
        public SynchronizedCommand BtnRealinharEsquerda { get; set; }


        #endregion

        #region Properties

        public ConteudoCentralNavegacaoFertilMotorHidraulicoViewModel Conteudo
        {
            get
            {
                return ((ConteudoCentralNavegacaoFertilMotorHidraulicoViewModel)this.GetValue(ConteudoCentralNavegacaoFertilMotorHidraulicoView.ModeloApresentacaoProperty));

            }
            set
            {
                this.SetValue(ConteudoCentralNavegacaoFertilMotorHidraulicoView.ModeloApresentacaoProperty, value);
            }
        }

        /// <summary>
        /// Raises a Conteudo change only when the bindable is this view type and the old and new
        /// values are different references, so setting the same view model again raises nothing.
        /// </summary>
        private static void OnModeloApresentacaoChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ConteudoCentralNavegacaoFertilMotorHidraulicoView view = bindable as ConteudoCentralNavegacaoFertilMotorHidraulicoView;

            // On object-typed parameters, != compares references, not the view model's own
            // equality.
            if ((view != null) && (oldValue != newValue))
            {
                view.OnPropertyChanged(nameof(ConteudoCentralNavegacaoFertilMotorHidraulicoView.Conteudo));
            }
        }
        #endregion
        #region Private Methods
        private void ZoomIn()
        {
            this.MapaShapeMaquinaUiComponent.ZoomIn();
        }

        private void ZoomOut()
        {
            this.MapaShapeMaquinaUiComponent.ZoomOut();
        }

        /// <summary>
        /// 2D turns both navigation and perspective off, 3D turns both on, so the two flags always
        /// move together.
        /// </summary>
        private void PerspectivaDoisD()
        {
            this.MapaShapeMaquinaUiComponent.NavigationMode = false;
            this.MapaShapeMaquinaUiComponent.PerspectiveMode = false;
            this.TaskBtnFecharMenuVista();
        }

        private void PerspectivaTresD()
        {
            this.MapaShapeMaquinaUiComponent.NavigationMode = true;
            this.MapaShapeMaquinaUiComponent.PerspectiveMode = true;
            this.TaskBtnFecharMenuVista();
        }
        /// <summary>
        /// Aerial view only recentres the map and keeps the current 2D or 3D mode.
        /// </summary>
        private void VistaAerea()
        {
            this.MapaShapeMaquinaUiComponent.Centralize();
            this.TaskBtnFecharMenuVista();
        }

        /// <summary>
        /// The two menu flags are kept as opposites. This handler acts only from the Abre=true,
        /// Fecha=false state and moves to the opposite one, so a second press does nothing. If both
        /// flags were ever equal, neither this handler nor TaskBtnFecharMenuVista would change
        /// them.
        /// </summary>
        private void TaskBtnVistaFertil()
        {
            if (this.Conteudo.MenuVistaAbre && !this.Conteudo.MenuVistaFecha)
            {
                this.Conteudo.MenuVistaAbre = false;
                this.Conteudo.MenuVistaFecha = true;
            }
        }

        /// <summary>
        /// Reverse of TaskBtnVistaFertil, moving from Abre=false, Fecha=true back to Abre=true,
        /// Fecha=false. PerspectivaDoisD, PerspectivaTresD and VistaAerea also call it, so picking
        /// any of those view options closes the menu.
        /// </summary>
        private void TaskBtnFecharMenuVista()
        {
            if (!this.Conteudo.MenuVistaAbre && this.Conteudo.MenuVistaFecha)
            {
                this.Conteudo.MenuVistaAbre = true;
                this.Conteudo.MenuVistaFecha = false;
            }
        }


        private void TaskBtnPinturaTrajetoria() { }
        private void TaskBtnManobra() { }
        private void TaskBtnRealinhamentoDireita()
        {
            // A period of Timeout.Infinite makes the timer fire once, after TempoDoRealinhamento.
            // A new press before then restarts the countdown instead of adding a second firing.
            Conteudo.TimerRealinhar.Change(ConteudoCentralNavegacaoFertil.TempoDoRealinhamento, Timeout.Infinite);

            // A new non-null object is passed as the command parameter, since the command is run
            // directly, not through a binding.
            Conteudo.ModeloAplicacaoControladorVeiculoGuia.ComandoRealinharBordaduraDireita.Execute(new object());
        }
        private void TaskBtnRealinhamentoCentral()
        {
            // Same timer restart as the right-side handler, so all three realignment buttons share
            // one countdown.
            Conteudo.TimerRealinhar.Change(ConteudoCentralNavegacaoFertil.TempoDoRealinhamento, Timeout.Infinite);

            Conteudo.ModeloAplicacaoControladorVeiculoGuia.ComandoRealinharBordaduraCentro.Execute(new object());
        }
        private void TaskBtnRealinhamentoEsquerda()
        {
            // Restarting before Execute means the countdown already runs, even if the left-border
            // command throws.
            Conteudo.TimerRealinhar.Change(ConteudoCentralNavegacaoFertil.TempoDoRealinhamento, Timeout.Infinite);

            Conteudo.ModeloAplicacaoControladorVeiculoGuia.ComandoRealinharBordaduraEsquerda.Execute(new object());
        }

        #endregion
    }
}
