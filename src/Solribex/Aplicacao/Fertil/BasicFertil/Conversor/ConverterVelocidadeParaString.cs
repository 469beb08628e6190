/*
 * Formats the Value of a KilometrePerHour for display, with ConvertBack returning its input as is.
 */
using System;
using System.Globalization;
using Solribex.Mathematics.Model.Dimensions.Speed;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Conversor
{
    /// <summary>
    /// Transforma de KilometrePerHour para string
    /// </summary>
    public class ConverterVelocidadeParaString : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The culture argument given to Convert is not passed to ToString.
            if (value is KilometrePerHour velocidade)
                return velocidade.Value.ToString();

            // Null or any input that is not a KilometrePerHour shows the literal "Erro".
            return "Erro";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

    }
}
