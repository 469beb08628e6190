using System;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Conversor
{
    /// <summary>
    /// Turns a module's central content (a view model named ConteudoCentral...ViewModel) into its
    /// view (ConteudoCentral...View or ConteudoCentral...), the one instance the container holds.
    /// </summary>
    public class PaginaSeletorConteudoCentralConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return null;
            var nome = value.GetType().Name;
            nome = nome.Substring(0, nome.Length - "ViewModel".Length);
            var tipoDaView = typeof(App).Assembly.GetTypes()
                .FirstOrDefault(t => typeof(Xamarin.Forms.View).IsAssignableFrom(t) && (t.Name == nome + "View" || t.Name == nome));
            return tipoDaView == null ? null : ((App)Application.Current).Servicos.GetService(tipoDaView);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }
}
