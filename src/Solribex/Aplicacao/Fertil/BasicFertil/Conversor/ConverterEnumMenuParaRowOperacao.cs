/*
 * Maps a ListaTipoControlador value from a binding to a two-row RowDefinitionCollection of
 * star-sized rows for a Xamarin.Forms Grid. Configuracao and the default case split the height
 * evenly. For every other case the two weights add up to 472, so each menu decides how much of a
 * fixed whole the lower row receives, from nothing up to 134 parts. Each enum input gets a new
 * collection that is also kept in a property, and any other input returns the last kept one.
 * ConvertBack returns its input.
 */
using System;
using System.Globalization;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Enums;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Conversor
{
    public class ConverterEnumMenuParaRowOperacao : IValueConverter
    {
        /// <summary>
        /// Last collection built by Convert; returned again when the input is not an enum value,
        /// and null before the first one.
        /// </summary>
        RowDefinitionCollection RowDefinitionMenuInferior { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is ListaTipoControlador escolhaMenu)
            {

                // Built anew on every enum input so the two rows added below are the only ones;
                // appending to a stored collection would add rows on each binding update.
                RowDefinitionMenuInferior = new RowDefinitionCollection();
                switch (escolhaMenu)
                {
                    // 1* and 1* give each row half the height.
                    case ListaTipoControlador.Configuracao:
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
                        return RowDefinitionMenuInferior;
                    // 472 against 0 leaves the whole height to the first row; the lower row gets
                    // no star space.
                    case ListaTipoControlador.Armazenagem:
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(472, GridUnitType.Star) });
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(0, GridUnitType.Star) });
                        return RowDefinitionMenuInferior;
                    // Weights 422 and 50 share 472 parts: the first row gets 422/472, about 89.4%,
                    // and the lower row 50/472, about 10.6%.
                    case ListaTipoControlador.Menu1:
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(422, GridUnitType.Star) });
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(50, GridUnitType.Star) });

                        return RowDefinitionMenuInferior;
                    case ListaTipoControlador.Menu2:
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(422, GridUnitType.Star) });
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(50, GridUnitType.Star) });
                        return RowDefinitionMenuInferior;
                    // 388/472 is about 82.2% for the first row and 84/472 about 17.8% for the
                    // lower one.
                    case ListaTipoControlador.Menu3:
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(388, GridUnitType.Star) });
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(84, GridUnitType.Star) });
                        return RowDefinitionMenuInferior;
                    case ListaTipoControlador.Menu4:
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(472, GridUnitType.Star) });
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(0, GridUnitType.Star) });
                        return RowDefinitionMenuInferior;
                    case ListaTipoControlador.Menu5:
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(472, GridUnitType.Star) });
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(0, GridUnitType.Star) });
                        return RowDefinitionMenuInferior;


                    case ListaTipoControlador.Menu6:
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(422, GridUnitType.Star) });
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(50, GridUnitType.Star) });
                        return RowDefinitionMenuInferior;
                    case ListaTipoControlador.Menu7:
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(422, GridUnitType.Star) });
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(50, GridUnitType.Star) });
                        return RowDefinitionMenuInferior;

                    // The largest lower share in this table: 338/472 is about 71.6% and 134/472
                    // about 28.4%.
                    case ListaTipoControlador.Menu8:
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(338, GridUnitType.Star) });
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(134, GridUnitType.Star) });
                        return RowDefinitionMenuInferior;

                    case ListaTipoControlador.Menu9:
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(472, GridUnitType.Star) });
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(0, GridUnitType.Star) });
                        return RowDefinitionMenuInferior;
                    case ListaTipoControlador.Menu10:
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(472, GridUnitType.Star) });
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(0, GridUnitType.Star) });
                        return RowDefinitionMenuInferior;
                    case ListaTipoControlador.Menu11:
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(472, GridUnitType.Star) });
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(0, GridUnitType.Star) });
                        return RowDefinitionMenuInferior;
                    default:
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
                        return RowDefinitionMenuInferior;
                }
            }
            // Reached for null or non-enum input; hands back the previously built instance itself,
            // or null if none was built.
            return RowDefinitionMenuInferior;
        }


        /// <summary>
        /// One-way converter; the incoming value is returned untouched.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
