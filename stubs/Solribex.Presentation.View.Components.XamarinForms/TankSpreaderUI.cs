// Stand-in for the maker's drawing components: the tank gauge (plain Xamarin.Forms views). It
// shows the level and the size as text, e.g. "Tanque: 350 / 800".
using System.Globalization;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Components.XamarinForms
{
    public class TankSpreaderUI : ContentView
    {
        public static readonly BindableProperty TankCurrentProperty =
            BindableProperty.Create(nameof(TankCurrent), typeof(double), typeof(TankSpreaderUI), 0d,
                propertyChanged: (b, o, n) => ((TankSpreaderUI)b).Mostrar());

        public static readonly BindableProperty TankSizeProperty =
            BindableProperty.Create(nameof(TankSize), typeof(double), typeof(TankSpreaderUI), 0d,
                propertyChanged: (b, o, n) => ((TankSpreaderUI)b).Mostrar());

        readonly Label texto = new Label { HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center };

        public TankSpreaderUI()
        {
            Content = texto;
            Mostrar();
        }

        /// <summary>The quantity in the tank.</summary>
        public double TankCurrent
        {
            get => (double)GetValue(TankCurrentProperty);
            set => SetValue(TankCurrentProperty, value);
        }

        /// <summary>The tank's capacity.</summary>
        public double TankSize
        {
            get => (double)GetValue(TankSizeProperty);
            set => SetValue(TankSizeProperty, value);
        }

        void Mostrar() =>
            texto.Text = string.Format(CultureInfo.CurrentCulture, "Tanque: {0:0.##} / {1:0.##}", TankCurrent, TankSize);
    }
}
