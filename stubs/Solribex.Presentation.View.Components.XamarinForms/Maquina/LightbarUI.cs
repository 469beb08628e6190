// Stand-in for the maker's drawing components: the light bar (plain Xamarin.Forms views), which
// tells how far the machine is from its guide line, as text.
using System.Globalization;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Components.XamarinForms
{
    public class LightbarUI : ContentView
    {
        public static readonly BindableProperty DistanceProperty = Criar(nameof(Distance), typeof(double), 0d);
        public static readonly BindableProperty LineProperty = Criar(nameof(Line), typeof(int), 0);
        public static readonly BindableProperty PositionProperty = Criar(nameof(Position), typeof(int), 0);
        public static readonly BindableProperty ArrowSpacingProperty = Criar(nameof(ArrowSpacing), typeof(int), 0);
        public static readonly BindableProperty UseMeterProperty = Criar(nameof(UseMeter), typeof(bool), false);

        readonly Label texto = new Label();

        public LightbarUI()
        {
            Content = texto;
            Mostrar();
        }

        /// <summary>Distance to the guide line, metres.</summary>
        public double Distance { get => (double)GetValue(DistanceProperty); set => SetValue(DistanceProperty, value); }

        public int Line { get => (int)GetValue(LineProperty); set => SetValue(LineProperty, value); }

        /// <summary>Which arrow is lit: negative left, positive right.</summary>
        public int Position { get => (int)GetValue(PositionProperty); set => SetValue(PositionProperty, value); }

        public int ArrowSpacing { get => (int)GetValue(ArrowSpacingProperty); set => SetValue(ArrowSpacingProperty, value); }

        public bool UseMeter { get => (bool)GetValue(UseMeterProperty); set => SetValue(UseMeterProperty, value); }

        static BindableProperty Criar(string nome, System.Type tipo, object padrao) =>
            BindableProperty.Create(nome, tipo, typeof(LightbarUI), padrao, propertyChanged: (b, o, n) => ((LightbarUI)b).Mostrar());

        void Mostrar()
        {
            var distancia = UseMeter ? Distance.ToString("0.00", CultureInfo.CurrentCulture) + " m" : (Distance * 100).ToString("0", CultureInfo.CurrentCulture) + " cm";
            var seta = Position < 0 ? "←" : Position > 0 ? "→" : "·";
            texto.Text = $"Barra de luz: linha {Line}, {distancia} {seta}";
        }
    }
}
