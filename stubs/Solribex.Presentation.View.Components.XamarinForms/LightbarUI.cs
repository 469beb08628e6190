// Stand-in for the maker's drawing components: the light bar of the guidance (plain
// Xamarin.Forms views). It shows as text the guide line followed, the distance to it and the
// side the arrow points to.
using System.Globalization;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Components.XamarinForms
{
    public class LightbarUI : ContentView
    {
        public static readonly BindableProperty DistanceProperty = Criar(nameof(Distance), typeof(double), 0d);
        public static readonly BindableProperty LineProperty = Criar(nameof(Line), typeof(int), 0);
        public static readonly BindableProperty PositionProperty = Criar(nameof(Position), typeof(bool), false);
        public static readonly BindableProperty ArrowSpacingProperty = Criar(nameof(ArrowSpacing), typeof(int), 0);
        public static readonly BindableProperty UseMeterProperty = Criar(nameof(UseMeter), typeof(bool), false);

        readonly Label texto = new Label();

        public LightbarUI()
        {
            Content = texto;
            Mostrar();
        }

        /// <summary>Distance from the machine to the guide line, metres (negative: to the left).</summary>
        public double Distance
        {
            get => (double)GetValue(DistanceProperty);
            set => SetValue(DistanceProperty, value);
        }

        /// <summary>Number of the guide line followed.</summary>
        public int Line
        {
            get => (int)GetValue(LineProperty);
            set => SetValue(LineProperty, value);
        }

        /// <summary>True shows the arrow towards the line.</summary>
        public bool Position
        {
            get => (bool)GetValue(PositionProperty);
            set => SetValue(PositionProperty, value);
        }

        /// <summary>Space between the bar's lights, for a renderer.</summary>
        public int ArrowSpacing
        {
            get => (int)GetValue(ArrowSpacingProperty);
            set => SetValue(ArrowSpacingProperty, value);
        }

        /// <summary>True shows the distance in metres, false in centimetres.</summary>
        public bool UseMeter
        {
            get => (bool)GetValue(UseMeterProperty);
            set => SetValue(UseMeterProperty, value);
        }

        static BindableProperty Criar(string nome, System.Type tipo, object padrao) =>
            BindableProperty.Create(nome, tipo, typeof(LightbarUI), padrao,
                propertyChanged: (b, o, n) => ((LightbarUI)b).Mostrar());

        void Mostrar()
        {
            var distancia = UseMeter
                ? System.Math.Abs(Distance).ToString("0.00", CultureInfo.CurrentCulture) + " m"
                : (System.Math.Abs(Distance) * 100).ToString("0", CultureInfo.CurrentCulture) + " cm";
            var seta = !Position || Distance == 0 ? string.Empty : Distance < 0 ? " ←" : " →";
            texto.Text = $"Barra de luz: linha {Line}, {distancia}{seta}";
        }
    }
}
