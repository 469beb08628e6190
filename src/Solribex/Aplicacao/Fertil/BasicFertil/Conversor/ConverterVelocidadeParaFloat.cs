/*
 * Exposes the numeric Value of a KilometrePerHour for a binding, and returns the input unchanged
 * on ConvertBack.
 */
using System;
using System.Globalization;
using Solribex.Mathematics.Model.Dimensions.Speed;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Conversor
{
    public class ConverterVelocidadeParaFloat : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is KilometrePerHour velocidade)
                return velocidade.Value;

            // Null or any other type yields the string "Erro" instead of a number.
            return "Erro";
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

    }
}
