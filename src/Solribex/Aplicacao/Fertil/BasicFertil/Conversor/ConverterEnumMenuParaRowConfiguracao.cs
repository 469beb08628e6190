/*
 * Turns a ListaTipoControlador value coming from a binding into a two-row RowDefinitionCollection,
 * so a Xamarin.Forms Grid can change its row split per menu. Each call with an enum value builds a
 * new collection, keeps it in a private property and returns it. Configuracao, and any value
 * without its own case, gets two equal star rows. The listed menus give the first row all the star
 * space. Input that is not a ListaTipoControlador returns whatever the last successful call
 * stored, and ConvertBack passes the value through unchanged.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Enums;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Conversor
{


    public class ConverterEnumMenuParaRowConfiguracao : IValueConverter
    {
        /// <summary>
        /// Holds the last collection Convert built; it is read back only when the input is not a
        /// ListaTipoControlador, and is null until the first enum value arrives.
        /// </summary>
        RowDefinitionCollection RowDefinitionMenuInferior { get; set; }

        /// <summary>
        /// Every switch branch adds exactly two rows sized in star units, so the receiving Grid
        /// always sees two rows split by proportion.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null or any other type skips the switch entirely, so no new collection is made.
            if (value is ListaTipoControlador escolhaMenu)
            {

                // A fresh collection per call keeps rows from earlier calls from piling up;
                // reusing the stored one would grow it by two rows on every binding update.
                RowDefinitionMenuInferior = new RowDefinitionCollection();

                switch (escolhaMenu)
                {
                    // Two 1* rows split the height evenly: each row gets 1/(1+1), half.
                    case ListaTipoControlador.Configuracao:
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
                        return RowDefinitionMenuInferior;
                    // With weights 264 and 0 the first row gets 264/264 of the star space and the
                    // second row gets none.
                    case ListaTipoControlador.Armazenagem:
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(264, GridUnitType.Star) });
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(0, GridUnitType.Star) });
                        return RowDefinitionMenuInferior;
                    case ListaTipoControlador.Menu1:
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(264, GridUnitType.Star) });
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(0, GridUnitType.Star) });
                        return RowDefinitionMenuInferior;
                    case ListaTipoControlador.Menu2:
                        // 312 here gives the same split as 264, since against a weight of 0 any
                        // positive first weight still takes the whole height; the number only
                        // matters if the second weight becomes non-zero.
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(312, GridUnitType.Star) });
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(0, GridUnitType.Star) });
                        return RowDefinitionMenuInferior;
                    case ListaTipoControlador.Menu3:
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(264, GridUnitType.Star) });
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(0, GridUnitType.Star) });
                        return RowDefinitionMenuInferior;

                    case ListaTipoControlador.Menu4:
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(264, GridUnitType.Star) });
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(0, GridUnitType.Star) });
                        return RowDefinitionMenuInferior;

                    case ListaTipoControlador.Menu5:
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(264, GridUnitType.Star) });
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(0, GridUnitType.Star) });
                        return RowDefinitionMenuInferior;
                    case ListaTipoControlador.Menu6:
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(264, GridUnitType.Star) });
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(0, GridUnitType.Star) });
                        return RowDefinitionMenuInferior;
                    case ListaTipoControlador.Menu7:
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(264, GridUnitType.Star) });
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(0, GridUnitType.Star) });
                        return RowDefinitionMenuInferior;
                    case ListaTipoControlador.Menu8:
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(312, GridUnitType.Star) });
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(0, GridUnitType.Star) });
                        return RowDefinitionMenuInferior;
                    case ListaTipoControlador.Menu9:
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(264, GridUnitType.Star) });
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(0, GridUnitType.Star) });
                        return RowDefinitionMenuInferior;
                    case ListaTipoControlador.Menu10:
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(264, GridUnitType.Star) });
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(0, GridUnitType.Star) });
                        return RowDefinitionMenuInferior;
                    case ListaTipoControlador.Menu11:
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(264, GridUnitType.Star) });
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(0, GridUnitType.Star) });
                        return RowDefinitionMenuInferior;
                    // Enum members without a case fall back to the same equal split as
                    // Configuracao, and so do integers cast to the enum outside its declared
                    // members.
                    default:
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
                        RowDefinitionMenuInferior.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
                        return RowDefinitionMenuInferior;
                }
            }
            // Reached only when value is not a ListaTipoControlador; returns the same instance
            // handed out earlier rather than a copy, or null if no enum value has been converted
            // yet.
            return RowDefinitionMenuInferior;
        }

        /// <summary>
        /// The row layout is one-way; whatever the target sends back is returned as is, with no
        /// mapping to an enum.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }



    }
}
