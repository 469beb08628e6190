/*
 * Darkens a color for XAML bindings. A Color or a "#RRGGBB" or "#AARRGGBB" string has its red,
 * green and blue channels multiplied by a factor taken from the binding parameter, which defaults
 * to 0.7. Any other value is returned unchanged, and ConvertBack passes values straight through.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Conversor
{
    public class ColorToBlurColorConverter : IValueConverter
    {
        /// <summary>
        /// A fixed culture makes a parameter such as "0.5" parse with a dot as the decimal
        /// separator on any device culture.
        /// </summary>
        static CultureInfo usCulture = new CultureInfo("en-US");

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double blurAmount = 0.7;

            // If the parameter string is not a number, TryParse sets blurAmount to 0, so every
            // scaled channel becomes 0.
            if (parameter is string stringParameter) 
                double.TryParse(stringParameter, NumberStyles.Float, usCulture, out blurAmount);

            if (value is string stringValue)
			{
				if (stringValue.StartsWith("#", StringComparison.OrdinalIgnoreCase))
				{
					stringValue = stringValue.Replace("#", string.Empty, StringComparison.OrdinalIgnoreCase);

					// Eight digits are read as AARRGGBB. Unlike the Color branch below, this
					// branch scales alpha as well.
					if (stringValue.Length == 8)

					{
						double a = (int.Parse(stringValue.Substring(0, 2), NumberStyles.HexNumber, CultureInfo.CurrentCulture) / 255f) * blurAmount;
						double r = (int.Parse(stringValue.Substring(2, 2), NumberStyles.HexNumber, CultureInfo.CurrentCulture) / 255f) * blurAmount;
						double g = (int.Parse(stringValue.Substring(4, 2), NumberStyles.HexNumber, CultureInfo.CurrentCulture) / 255f) * blurAmount;
						double b = (int.Parse(stringValue.Substring(6, 2), NumberStyles.HexNumber, CultureInfo.CurrentCulture) / 255f) * blurAmount;
						return new Color(r, g, b, a);
					}

					// For example, at 0.7 "#FF8000" gives r = 255/255*0.7 = 0.7, g = 128/255*0.7 ≈
					// 0.351 and b = 0. Bad hex digits make int.Parse throw.
					if (stringValue.Length == 6)
					{
						double r = (int.Parse(stringValue.Substring(0, 2), NumberStyles.HexNumber, CultureInfo.CurrentCulture) / 255f) * blurAmount;
						double g = (int.Parse(stringValue.Substring(2, 2), NumberStyles.HexNumber, CultureInfo.CurrentCulture) / 255f) * blurAmount;
						double b = (int.Parse(stringValue.Substring(4, 2), NumberStyles.HexNumber, CultureInfo.CurrentCulture) / 255f) * blurAmount;
						return new Color(r, g, b);
					}
				}
			}

			if (value is Color colorValue)
			{
				return Color.FromRgba(colorValue.R * blurAmount,
					colorValue.G * blurAmount,
					colorValue.B * blurAmount,
					colorValue.A);
			}

			// Strings without "#" or with another digit count end up here.
			return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
