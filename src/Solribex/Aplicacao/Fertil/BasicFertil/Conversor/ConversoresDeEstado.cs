/*
 * Converters that turn an EstadosDoBotao value into a button's background colour, its label text
 * or a pressed flag for XAML bindings, with ConverterNodoBranco reusing the colour mapping on a
 * white base. Each Convert casts with as EstadosDoBotao?, so null or a value of another type falls
 * to the default case and gives the normal colour or text, and the bool converter gives false.
 */
using System;
using System.Globalization;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Estados;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Conversor
{
    /// <summary>Colour of a frame by its button state; Ativo shows as pressed and Alerta as error.</summary>
    public class EstadosDoBotaoToBgColorConverter : IValueConverter
    {
        /// <summary>
        /// Defaults, each replaceable by a setter in XAML; ConverterNodoBranco replaces only this
        /// one.
        /// </summary>
        public Color CorEstadoNormal { get; set; } = Color.FromHex("#FAFAFA");

        public Color CorEstadoPressionado { get; set; } = Color.FromHex("#F6A500");

        public Color CorEstadoDesabilitado { get; set; } = Color.FromHex("#BDBDBD");

        public Color CorEstadoErro { get; set; } = Color.FromHex("#D32F2F");

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value as EstadosDoBotao?)
            {
                case EstadosDoBotao.Pressionado:
                case EstadosDoBotao.Ativo:
                    return CorEstadoPressionado;
                case EstadosDoBotao.Desabilitado:
                    return CorEstadoDesabilitado;
                case EstadosDoBotao.Erro:
                case EstadosDoBotao.Alerta:
                    return CorEstadoErro;
                default:
                    return CorEstadoNormal;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }

    /// <summary>The text of a button by its state: a running test shows its stop text.</summary>
    public class EstadosDoBotaoToStringConverter : IValueConverter
    {
        public string TextoEstadoNormal { get; set; }

        public string TextoEstadoPressionado { get; set; }

        public string TextoEstadoDesabilitado { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Ativo, Erro and Alerta have no text of their own and show TextoEstadoNormal.
            switch (value as EstadosDoBotao?)
            {
                case EstadosDoBotao.Pressionado:
                    return TextoEstadoPressionado;
                // The calibration and maximum RPM screens set Desabilitado while their test runs,
                // and the weight test sets Pressionado, so the text shown during a run depends on
                // which of these a screen sets.
                case EstadosDoBotao.Desabilitado:
                    return TextoEstadoDesabilitado;
                default:
                    return TextoEstadoNormal;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }

    /// <summary>True when the button is pressed.</summary>
    public class EstadosDoBotaoToBoolean : IValueConverter
    {
        /// <summary>
        /// Only Pressionado gives true; Ativo, though coloured as pressed, gives false.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is EstadosDoBotao estado && estado == EstadosDoBotao.Pressionado;

        /// <summary>
        /// The round trip keeps only Pressionado: any other state comes back as Normal, e.g.
        /// Desabilitado gives false, which gives Normal.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is bool pressionado && pressionado ? EstadosDoBotao.Pressionado : EstadosDoBotao.Normal;
    }

    /// <summary>Background of a white node on the main menu by its state.</summary>
    public class ConverterNodoBranco : EstadosDoBotaoToBgColorConverter
    {
        /// <summary>
        /// Only the idle colour changes; the other states keep the inherited colours, which stay
        /// settable.
        /// </summary>
        public ConverterNodoBranco() => CorEstadoNormal = Color.White;
    }
}
