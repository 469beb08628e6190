/*
 * Value converters for XAML bindings: two map a bool to one of two configured values (a colour or
 * a text), one negates a bool, and one appends a unit to a value. Anything but a true bool takes
 * the false branch, so null or a non-bool value gives ColorWhenFalse or TextWhenFalse, and the
 * negation gives true.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Conversor
{
    public class BooleanToColorConverter : IValueConverter
    {
        public Color ColorWhenTrue { get; set; }

        public Color ColorWhenFalse { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is bool verdadeiro && verdadeiro ? ColorWhenTrue : ColorWhenFalse;

        /// <summary>
        /// Only a colour equal to ColorWhenTrue gives true; any other colour, or a value that is
        /// not a colour, gives false.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is Color cor && cor == ColorWhenTrue;
    }

    public class BooleanToStringConverter : IValueConverter
    {
        public string TextWhenTrue { get; set; }

        public string TextWhenFalse { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is bool verdadeiro && verdadeiro ? TextWhenTrue : TextWhenFalse;

        /// <summary>
        /// Object equality, so only the same text as TextWhenTrue gives true; null gives true only
        /// when TextWhenTrue is null too.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            Equals(value, TextWhenTrue);
    }

    public class ConverteInverteBool : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            !(value is bool verdadeiro && verdadeiro);

        /// <summary>
        /// Negation is its own inverse, so back-conversion reuses Convert: true gives false, and
        /// null gives true.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            Convert(value, targetType, parameter, culture);
    }

    /// <summary>A value followed by the unit the parameter names, e.g. 200 and "kg/ha" give "200 kg/ha".</summary>
    public class ConverterTipoDeUnidade : IValueConverter
    {
        /// <summary>
        /// With no parameter only the value's text comes back, and null stays null; with one, the
        /// binding's culture formats the value, e.g. 2.5 with pt-BR and "kg" gives "2,5 kg".
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            parameter == null ? value?.ToString() : string.Format(culture, "{0} {1}", value, parameter);

        /// <summary>
        /// One-way only: a binding that writes back through this converter throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }
}
