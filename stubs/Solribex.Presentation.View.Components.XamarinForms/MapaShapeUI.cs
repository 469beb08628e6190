// Stand-in for the maker's drawing components: the base of the maps (plain Xamarin.Forms views).
// It keeps how the map is viewed (navigation, perspective, background scale); the maps built on
// it show that as text.
using Xamarin.Forms;

namespace Solribex.Presentation.View.Components.XamarinForms
{
    public class MapaShapeUI : ContentView
    {
        public static readonly BindableProperty NavigationModeProperty = CriarVista(nameof(NavigationMode));
        public static readonly BindableProperty PerspectiveModeProperty = CriarVista(nameof(PerspectiveMode));

        public static readonly BindableProperty BackgroundScaleXProperty =
            BindableProperty.Create(nameof(BackgroundScaleX), typeof(float), typeof(MapaShapeUI), 1f);

        public static readonly BindableProperty BackgroundScaleYProperty =
            BindableProperty.Create(nameof(BackgroundScaleY), typeof(float), typeof(MapaShapeUI), 1f);

        /// <summary>True: the map follows the machine as it moves.</summary>
        public bool NavigationMode
        {
            get => (bool)GetValue(NavigationModeProperty);
            set => SetValue(NavigationModeProperty, value);
        }

        /// <summary>True: the map is seen in perspective (3D); false: from above (2D).</summary>
        public bool PerspectiveMode
        {
            get => (bool)GetValue(PerspectiveModeProperty);
            set => SetValue(PerspectiveModeProperty, value);
        }

        /// <summary>How many times the background image is repeated across the map.</summary>
        public float BackgroundScaleX
        {
            get => (float)GetValue(BackgroundScaleXProperty);
            set => SetValue(BackgroundScaleXProperty, value);
        }

        public float BackgroundScaleY
        {
            get => (float)GetValue(BackgroundScaleYProperty);
            set => SetValue(BackgroundScaleYProperty, value);
        }

        /// <summary>Runs when navigation or perspective is turned on or off.</summary>
        protected virtual void AoMudarVista(bool ligada)
        {
        }

        static BindableProperty CriarVista(string nome) =>
            BindableProperty.Create(nome, typeof(bool), typeof(MapaShapeUI), false,
                propertyChanged: (b, o, n) => ((MapaShapeUI)b).AoMudarVista((bool)n));
    }
}
