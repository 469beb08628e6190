/*
 * A Xamarin.Forms view for a hydraulic-motor fertilizer report that hosts a machine map component
 * and a view menu. The constructor stores the view model in the bindable Conteudo property and
 * wraps each private handler below in a SynchronizedCommand for the XAML to bind. Zoom, centering
 * and 2D/3D handlers act directly on MapaShapeMaquinaUiComponent, while the two menu handlers flip
 * a pair of flags on the view model. Dispose releases all seven commands.
 */
using System;
using PropertyChanged;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilHidraulico;
using Solribex.Maquina.Controladores.Mensagens.Fertil;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components.Application;
using Solribex.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Principal.ModuloFertilMotorHidraulicoView
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [AddINotifyPropertyChangedInterface]
    public partial class ConteudoCentralRelatorioFertilMotorHidraulicoView : ContentView, IDisposable
    {
        public ConteudoCentralRelatorioFertilMotorHidraulicoView(ConteudoCentralRelatorioFertilMotorHidraulicoViewModel conteudoCentralRelatorioFertilMotorHidraulicoViewModel)
        {
            // Conteudo is read by every menu handler without a null check, so the view model is
            // required up front.
            Requires.NotNull(conteudoCentralRelatorioFertilMotorHidraulicoViewModel, nameof(conteudoCentralRelatorioFertilMotorHidraulicoViewModel));

            Conteudo = conteudoCentralRelatorioFertilMotorHidraulicoViewModel;

            // The experimental Shapes flag is set before InitializeComponent, which loads the
            // compiled XAML.
            Device.SetFlags(new[] { "Shapes_Experimental" });

            // The view model and every command are assigned before InitializeComponent, so they
            // are already set when the compiled XAML loads and binds to them.
            BtnVista = new Solribex.Presentation.View.SynchronizedCommand(TaskBtnVista, SynchronizationBehavior.Ignore, true);
            BtnFecharMenuVista = new Solribex.Presentation.View.SynchronizedCommand(TaskBtnFecharMenuVista, SynchronizationBehavior.Ignore, true);
            BtnZoomIn = new Solribex.Presentation.View.SynchronizedCommand(ZoomIn, SynchronizationBehavior.Ignore, true);
            BtnZoomOut = new Solribex.Presentation.View.SynchronizedCommand(ZoomOut, SynchronizationBehavior.Ignore, true);
            BtnVistaAerea = new Solribex.Presentation.View.SynchronizedCommand(VistaAerea, SynchronizationBehavior.Ignore, true);
            BtnPerspectivaDoisD = new Solribex.Presentation.View.SynchronizedCommand(PerspectivaDoisD, SynchronizationBehavior.Ignore, true);
            BtnPerspectivaTresD = new Solribex.Presentation.View.SynchronizedCommand(PerspectivaTresD, SynchronizationBehavior.Ignore, true);

            InitializeComponent();
        }

        public Solribex.Presentation.View.SynchronizedCommand BtnVista { get; set; }
        public Solribex.Presentation.View.SynchronizedCommand BtnFecharMenuVista { get; set; }
        public Solribex.Presentation.View.SynchronizedCommand BtnZoomIn { get; set; }
        public Solribex.Presentation.View.SynchronizedCommand BtnZoomOut { get; set; }
        public Solribex.Presentation.View.SynchronizedCommand BtnVistaAerea { get; set; }
        public Solribex.Presentation.View.SynchronizedCommand BtnPerspectivaDoisD { get; set; }
        public Solribex.Presentation.View.SynchronizedCommand BtnPerspectivaTresD { get; set; }

        public ConteudoCentralRelatorioFertilMotorHidraulicoViewModel Conteudo
        {
            // Conteudo is backed by the bindable property ModeloApresentacaoProperty, so XAML
            // bindings and code share one stored value.
            get => (ConteudoCentralRelatorioFertilMotorHidraulicoViewModel)GetValue(ModeloApresentacaoProperty);
            set => SetValue(ModeloApresentacaoProperty, value);
        }

        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoGpsMenu { get; private set; }

        /// <summary>
        /// Disposes each of the seven commands created in the constructor.
        /// </summary>
        public void Dispose()
        {
            BtnFecharMenuVista.Dispose();
            BtnVista.Dispose();
            BtnVistaAerea.Dispose();
            BtnPerspectivaDoisD.Dispose();
            BtnPerspectivaTresD.Dispose();
            BtnZoomIn.Dispose();
            BtnZoomOut.Dispose();
        }

        private static void OnModeloApresentacaoChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Raises a change notification for Conteudo only when the stored view model actually
            // changes, so re-assigning the same instance stays silent.
            if (bindable is ConteudoCentralRelatorioFertilMotorHidraulicoView control && oldValue != newValue)
            {
                control.OnPropertyChanged(nameof(Conteudo));
            }
        }

        private void ZoomIn()
        {
            MapaShapeMaquinaUiComponent.ZoomIn();
        }

        private void ZoomOut()
        {
            MapaShapeMaquinaUiComponent.ZoomOut();
        }

        /// <summary>
        /// Both map modes are turned off together for the flat view. PerspectivaTresD turns both on
        /// together.
        /// </summary>
        private void PerspectivaDoisD()
        {
            MapaShapeMaquinaUiComponent.NavigationMode = false;
            MapaShapeMaquinaUiComponent.PerspectiveMode = false;
        }

        private void PerspectivaTresD()
        {
            MapaShapeMaquinaUiComponent.NavigationMode = true;
            MapaShapeMaquinaUiComponent.PerspectiveMode = true;
        }

        private void VistaAerea()
        {
            MapaShapeMaquinaUiComponent.Centralize();
        }

        private void TaskBtnVista()
        {
            // The two flags are kept opposite. Starting from MenuVistaAbre true and MenuVistaFecha
            // false, this swaps them. From any other state, the press does nothing, so repeated
            // presses have no effect.
            if (Conteudo.MenuVistaAbre && !Conteudo.MenuVistaFecha)
            {
                Conteudo.MenuVistaAbre = false;
                Conteudo.MenuVistaFecha = true;
            }
        }

        private void TaskBtnFecharMenuVista()
        {
            // This is the reverse of TaskBtnVista. It acts only from the state TaskBtnVista leaves
            // behind and restores MenuVistaAbre true and MenuVistaFecha false.
            if (!Conteudo.MenuVistaAbre && Conteudo.MenuVistaFecha)
            {
                Conteudo.MenuVistaAbre = true;
                Conteudo.MenuVistaFecha = false;
            }
        }
    }
}
