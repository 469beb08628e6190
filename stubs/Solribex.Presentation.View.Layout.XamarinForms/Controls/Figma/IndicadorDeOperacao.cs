// Stand-in for the maker's layout library: a floating reading of the operation (replacement,
// plain Xamarin.Forms views): its kind and its value, as text.
using System.Globalization;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.IndicadoresFlutuantes
{
    public enum EnumTipoIndicador
    {
        Velocidade,
        AreaAplicada,
        Dose
    }

    public class IndicadorDeOperacao : ContentView
    {
        public static readonly BindableProperty TipoIndicadorProperty =
            BindableProperty.Create(nameof(TipoIndicador), typeof(EnumTipoIndicador), typeof(IndicadorDeOperacao), EnumTipoIndicador.Velocidade,
                propertyChanged: (b, o, n) => ((IndicadorDeOperacao)b).Mostrar());

        public static readonly BindableProperty ValorProperty =
            BindableProperty.Create(nameof(Valor), typeof(object), typeof(IndicadorDeOperacao), null,
                propertyChanged: (b, o, n) => ((IndicadorDeOperacao)b).Mostrar());

        public static readonly BindableProperty CorDeFundoTituloProperty =
            BindableProperty.Create(nameof(CorDeFundoTitulo), typeof(Color), typeof(IndicadorDeOperacao), Color.Default);

        readonly Label texto = new Label();

        public IndicadorDeOperacao()
        {
            Content = texto;
            Mostrar();
        }

        public EnumTipoIndicador TipoIndicador
        {
            get => (EnumTipoIndicador)GetValue(TipoIndicadorProperty);
            set => SetValue(TipoIndicadorProperty, value);
        }

        public object Valor
        {
            get => GetValue(ValorProperty);
            set => SetValue(ValorProperty, value);
        }

        public Color CorDeFundoTitulo
        {
            get => (Color)GetValue(CorDeFundoTituloProperty);
            set => SetValue(CorDeFundoTituloProperty, value);
        }

        void Mostrar()
        {
            var unidade = TipoIndicador == EnumTipoIndicador.Velocidade ? "km/h" : TipoIndicador == EnumTipoIndicador.AreaAplicada ? "ha" : "kg/ha";
            texto.Text = string.Format(CultureInfo.CurrentCulture, "{0}: {1:0.0} {2}", TipoIndicador, Valor ?? 0f, unidade);
        }
    }
}
