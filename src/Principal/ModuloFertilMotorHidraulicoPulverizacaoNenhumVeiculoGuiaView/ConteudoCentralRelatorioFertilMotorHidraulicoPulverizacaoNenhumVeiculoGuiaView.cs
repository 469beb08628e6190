/*
 * Hosts a Xamarin.Forms report view whose buttons drive a map component and a pair of menu flags
 * on its view model. The constructor stores the view model as both the binding context and the
 * Conteudo bindable property, builds one synchronized command per button, and only then loads the
 * XAML. The map commands call the map component directly, while the two menu commands swap the
 * MenuVistaAbre and MenuVistaFecha flags on the view model. The owner is expected to call Dispose
 * to release all seven commands.
 */
using PropertyChanged;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components.Application;
using Solribex.Presentation.View.Components.XamarinForms.Maquina.Components;
using Solribex.Presentation.View.Layout.XamarinForms;
using Solribex.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Principal.ModuloFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [AddINotifyPropertyChangedInterface]
    public partial class ConteudoCentralRelatorioFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView : ContentView
    {
        #region Constructors

        public ConteudoCentralRelatorioFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView(
            ConteudoCentralRelatorioFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaViewModel modeloApresentacao) {
            // A null view model is rejected before anything reads Conteudo, because the menu
            // commands dereference it without checks.
            Requires.NotNull(modeloApresentacao, nameof(modeloApresentacao));

            // Assigning Conteudo goes through SetValue, so the same instance lives in the bindable
            // property as well as in BindingContext.
            BindingContext = Conteudo = modeloApresentacao;

            // Xamarin.Forms experimental flags must be set before any shape is created, so this
            // has to run before InitializeComponent builds the XAML tree.
            Device.SetFlags(new string[] { "Shapes_Experimental" });

            BtnVista = new SynchronizedCommand(TaskBtnVista);
            BtnFecharMenuVista = new SynchronizedCommand(TaskBtnFecharMenuVista);
            BtnZoomIn = new SynchronizedCommand(ZoomIn);
            BtnZoomOut = new SynchronizedCommand(ZoomOut);
            BtnVistaAerea = new SynchronizedCommand(VistaAerea);
            BtnPerspectivaDoisD = new SynchronizedCommand(PerspectivaDoisD);
            BtnPerspectivaTresD = new SynchronizedCommand(PerspectivaTresD);

            // Commands are assigned first so that XAML bindings to them already find non-null
            // values when the tree is created.
            InitializeComponent();
        }

        #endregion Constructors

        #region Properties

        public SynchronizedCommand BtnVista { get; set; }

        public SynchronizedCommand BtnFecharMenuVista { get; set; }

        public SynchronizedCommand BtnZoomIn { get; set; }

        public SynchronizedCommand BtnZoomOut { get; set; }

        public SynchronizedCommand BtnVistaAerea { get; set; }

        public SynchronizedCommand BtnPerspectivaDoisD { get; set; }

        public SynchronizedCommand BtnPerspectivaTresD { get; set; }

        public ConteudoCentralRelatorioFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaViewModel Conteudo {
            get {
                return (ConteudoCentralRelatorioFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaViewModel)GetValue(ModeloApresentacaoProperty);
            }
            set {
                SetValue(ModeloApresentacaoProperty, value);
            }
        }

        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoGpsMenu { get; private set; }

        #endregion Properties

        #region Public Methods

        /// <summary>
        /// Disposes each command created in the constructor.
        /// </summary>
        public void Dispose() {
            BtnFecharMenuVista.Dispose();
            BtnVista.Dispose();
            BtnVistaAerea.Dispose();
            BtnPerspectivaDoisD.Dispose();
            BtnPerspectivaTresD.Dispose();
            BtnZoomIn.Dispose();
            BtnZoomOut.Dispose();
        }

        #endregion Public Methods

        #region Static Methods

        /// <summary>
        /// The comparison is by reference, so setting the same view model instance again raises no
        /// notification for Conteudo.
        /// </summary>
        static void OnModeloApresentacaoChanged(BindableObject bindable, object oldValue, object newValue) {
            if(bindable is ConteudoCentralRelatorioFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView view) {
                if(oldValue != newValue) {
                    view.OnPropertyChanged(nameof(Conteudo));
                }
            }
        }

        #endregion Static Methods

        #region Private Methods

        void ZoomIn() {
            MapaShapeMaquinaUiComponent.ZoomIn();
        }

        void ZoomOut() {
            MapaShapeMaquinaUiComponent.ZoomOut();
        }

        void PerspectivaDoisD() {
            // Both flags are cleared together to return the map to flat 2D mode.
            MapaShapeMaquinaUiComponent.NavigationMode = false;
            MapaShapeMaquinaUiComponent.PerspectiveMode = false;
        }

        void PerspectivaTresD() {
            // Both flags are set together to switch the map into navigation with 3D perspective.
            MapaShapeMaquinaUiComponent.NavigationMode = true;
            MapaShapeMaquinaUiComponent.PerspectiveMode = true;
        }

        void VistaAerea() {
            MapaShapeMaquinaUiComponent.Centralize();
        }

        void TaskBtnVista() {
            // The flags are flipped only from the state Abre true and Fecha false. If both flags
            // are equal, neither menu command changes anything.
            if (Conteudo.MenuVistaAbre && !Conteudo.MenuVistaFecha) {
                Conteudo.MenuVistaAbre = false;
                Conteudo.MenuVistaFecha = true;
            }
        }

        void TaskBtnFecharMenuVista() {
            // This is the mirror of TaskBtnVista, acting only from Abre false and Fecha true.
            // Alternating the two commands toggles the pair back and forth.
            if (!Conteudo.MenuVistaAbre && Conteudo.MenuVistaFecha) {
                Conteudo.MenuVistaAbre = true;
                Conteudo.MenuVistaFecha = false;
            }
        }

        #endregion Private Methods
    }
}
