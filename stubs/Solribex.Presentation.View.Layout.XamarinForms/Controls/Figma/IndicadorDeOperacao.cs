// Stand-in for the maker's layout library: a floating reading of the operation (replacement,
// plain Xamarin.Forms views): a label with the reading's name, value and unit.
using System.Globalization;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.IndicadoresFlutuantes
{
    /// <summary>What a reading shows.</summary>
    public enum EnumTipoIndicador
    {
        Velocidade
    }

    public class IndicadorDeOperacao : ContentView
    {
        public static readonly BindableProperty ValorProperty =
            BindableProperty.Create(nameof(Valor), typeof(object), typeof(IndicadorDeOperacao), null,
                propertyChanged: (b, o, n) => ((IndicadorDeOperacao)b).Mostrar());

        public static readonly BindableProperty TipoIndicadorProperty =
            BindableProperty.Create(nameof(TipoIndicador), typeof(EnumTipoIndicador), typeof(IndicadorDeOperacao), EnumTipoIndicador.Velocidade,
                propertyChanged: (b, o, n) => ((IndicadorDeOperacao)b).Mostrar());

        public static readonly BindableProperty CorDeFundoTituloProperty =
            BindableProperty.Create(nameof(CorDeFundoTitulo), typeof(Color), typeof(IndicadorDeOperacao), Color.Default);

        readonly Label texto = new Label();

        public IndicadorDeOperacao()
        {
            Content = texto;
            Mostrar();
        }

        /// <summary>The reading: a number, or a text when it cannot be read.</summary>
        public object Valor
        {
            get => GetValue(ValorProperty);
            set => SetValue(ValorProperty, value);
        }

        public EnumTipoIndicador TipoIndicador
        {
            get => (EnumTipoIndicador)GetValue(TipoIndicadorProperty);
            set => SetValue(TipoIndicadorProperty, value);
        }

        public Color CorDeFundoTitulo
        {
            get => (Color)GetValue(CorDeFundoTituloProperty);
            set => SetValue(CorDeFundoTituloProperty, value);
        }

        void Mostrar()
        {
            var valor = Valor is float numero ? numero.ToString("0.0", CultureInfo.CurrentCulture) : Valor?.ToString() ?? "-";
            texto.Text = $"Velocidade: {valor} km/h";
        }
    }
}
