// Stand-in for the maker's drawing components: the base of the maps (plain Xamarin.Forms views);
// it keeps the background scale and how the map is viewed, and shows them through Mostrar.
using Xamarin.Forms;

namespace Solribex.Presentation.View.Components.XamarinForms
{
    public abstract class MapaShapeUI : ContentView
    {
        public static readonly BindableProperty BackgroundScaleXProperty =
            BindableProperty.Create(nameof(BackgroundScaleX), typeof(float), typeof(MapaShapeUI), 1f);

        public static readonly BindableProperty BackgroundScaleYProperty =
            BindableProperty.Create(nameof(BackgroundScaleY), typeof(float), typeof(MapaShapeUI), 1f);

        /// <summary>True: the map follows the machine as it moves.</summary>
        public static readonly BindableProperty NavigationModeProperty =
            BindableProperty.Create(nameof(NavigationMode), typeof(bool), typeof(MapaShapeUI), false,
                propertyChanged: (b, o, n) => ((MapaShapeUI)b).AoMudarVista());

        /// <summary>True: the map is seen in perspective (3D); false: from above (2D).</summary>
        public static readonly BindableProperty PerspectiveModeProperty =
            BindableProperty.Create(nameof(PerspectiveMode), typeof(bool), typeof(MapaShapeUI), false,
                propertyChanged: (b, o, n) => ((MapaShapeUI)b).AoMudarVista());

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

        public bool NavigationMode
        {
            get => (bool)GetValue(NavigationModeProperty);
            set => SetValue(NavigationModeProperty, value);
        }

        public bool PerspectiveMode
        {
            get => (bool)GetValue(PerspectiveModeProperty);
            set => SetValue(PerspectiveModeProperty, value);
        }

        protected abstract void AoMudarVista();
    }
}
