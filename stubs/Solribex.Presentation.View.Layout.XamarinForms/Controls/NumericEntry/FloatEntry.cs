// Stand-in for the maker's layout library: entries for a decimal number (replacement, plain
// Xamarin.Forms Entry). Number follows the text typed, and the text follows Number.
using System.Globalization;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls.NumericEntry.Float
{
    /// <summary>
    /// An entry whose Number is the value typed: empty text is null, text that is no number leaves
    /// Number as it was; both "," and "." are read as the decimal separator.
    /// </summary>
    public class FloatEntry : Entry
    {
        public static readonly BindableProperty NumberProperty =
            BindableProperty.Create(nameof(Number), typeof(float?), typeof(FloatEntry), null, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((FloatEntry)b).MostrarNumero(),
                coerceValue: (b, n) => ((FloatEntry)b).MostrarDeNovo((float?)n));

        public FloatEntry()
        {
            Keyboard = Keyboard.Numeric;
            TextChanged += (s, e) => LerTexto();
        }

        public float? Number
        {
            get => (float?)GetValue(NumberProperty);
            set => SetValue(NumberProperty, value);
        }

        void LerTexto()
        {
            if (string.IsNullOrWhiteSpace(Text))
                Number = null;
            else if (Ler(Text, out var valor))
                Number = valor;
        }

        /// <summary>Shows Number in the current culture, unless the text already reads as it.</summary>
        void MostrarNumero()
        {
            if (Number == null ? string.IsNullOrWhiteSpace(Text) : Ler(Text, out var atual) && atual == Number)
                return;
            Text = Number?.ToString(CultureInfo.CurrentCulture) ?? string.Empty;
        }

        /// <summary>Number set again to the value it holds, as a screen that opens sets it, is shown again too.</summary>
        object MostrarDeNovo(float? numero)
        {
            if (numero == Number)
                MostrarNumero();
            return numero;
        }

        static bool Ler(string texto, out float valor) =>
            float.TryParse((texto ?? string.Empty).Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out valor);
    }

    public class ProportionalFloatEntry : FloatEntry
    {
    }

    public class OutlinedFloatEntry : FloatEntry
    {
    }
}
