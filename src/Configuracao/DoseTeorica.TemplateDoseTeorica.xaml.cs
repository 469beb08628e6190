/*
 * Builds, in code, a rounded light frame holding a proportional grid that lays out a dark title
 * bar and two option rows, each with a radio button, a text label and a value. The first row's
 * value is a float entry two-way linked through a binding to ModeloApresentacao.NumDoseTeorica on
 * the element named DoseTeoricaView. The second row shows fixed text in a borderless frame. All
 * visible strings except that fixed value come from ListaTextos.
 */
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Fertil.BasicFertil.Traducao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.NumericEntry.Float;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Configuracao
{
    public partial class DoseTeorica : ContentPage, PresenterBase<DoseTeoricaViewModel, Void, Void>
    {
        /// <summary>
        /// Each call creates a fresh, independent view tree and returns its outer frame typed as
        /// object, so the caller must cast it back to use it as a view.
        /// </summary>
        private object CarregarTemplateDoseTeorica()
        {
            var moldura = new ProportionalFrame
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                BackgroundColor = Color.FromRgb(250, 250, 250),
                BorderColor = Color.FromRgb(113, 113, 113),
                CornerRadius = 5,
                HasShadow = false
            };

            // Star sizes are relative shares, not percentages. The columns sum to 0.929, so the
            // label column gets 0.450/0.929, about 48% of the width. Columns 0, 2, 4 and 6 and
            // rows 1, 3 and 5 stay empty and act as gutters and spacers.
            var grade = new ProportionalGrid
            {
                ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter()
                    .ConvertFromInvariantString("0.017*, 0.050*, 0.017*, 0.450*, 0.098*, 0.280*, 0.017*"),
                RowDefinitions = (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter()
                    .ConvertFromInvariantString("0.250*, 0.063*, 0.250*, 0.125*, 0.250*, 0.063*")
            };

            var titulo = new ProportionalLabel
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                BackgroundColor = Color.FromRgb(50, 50, 50),
                FontSize = 24,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = ListaTextos.DoseTeoricaConfiguracao,
                TextColor = Color.FromRgb(250, 250, 250),
                VerticalTextAlignment = TextAlignment.Center
            };
            // The title sits in row 0 and spans all seven columns, so it fills the full width
            // above the gutters.
            Grid.SetRow(titulo, 0);
            Grid.SetColumn(titulo, 0);
            Grid.SetColumnSpan(titulo, 7);
            grade.Children.Add(titulo);

            // Option rows share one column plan: radio button in column 1, label in column 3,
            // value in column 5.
            var opcaoTaxaFixa = new RadioButton();
            Grid.SetRow(opcaoTaxaFixa, 2);
            Grid.SetColumn(opcaoTaxaFixa, 1);
            grade.Children.Add(opcaoTaxaFixa);

            var rotuloTaxaFixa = new ProportionalLabel
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                FontSize = 28,
                Text = ListaTextos.DoseTeoricaTaxaFixa,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(rotuloTaxaFixa, 2);
            Grid.SetColumn(rotuloTaxaFixa, 3);
            grade.Children.Add(rotuloTaxaFixa);

            var molduraTaxaFixa = new ProportionalFrame
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                BorderColor = Color.FromRgb(101, 101, 101),
                CornerRadius = 5
            };
            Grid.SetRow(molduraTaxaFixa, 2);
            Grid.SetColumn(molduraTaxaFixa, 5);

            var entradaDose = new ProportionalFloatEntry
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 15
            };
            // The binding source is whatever FindByName returns at the moment this runs, so the
            // path is resolved against that element and not against the entry's own
            // BindingContext.
            entradaDose.SetBinding(FloatEntry.NumberProperty,
                new Binding("ModeloApresentacao.NumDoseTeorica", source: FindByName("DoseTeoricaView")));
            entradaDose.Placeholder = ListaTextos.DoseTeoricaTaxaFixa;
            entradaDose.TextColor = Color.FromRgb(50, 50, 50);
            molduraTaxaFixa.Content = entradaDose;
            // The frame is added only after its content is set; its row and column were attached
            // before the add, so the grid places it on insertion.
            grade.Children.Add(molduraTaxaFixa);

            // Row 4 mirrors row 2 for the varied-rate option.
            var opcaoTaxaVariada = new RadioButton();
            Grid.SetRow(opcaoTaxaVariada, 4);
            Grid.SetColumn(opcaoTaxaVariada, 1);
            grade.Children.Add(opcaoTaxaVariada);

            var rotuloTaxaVariada = new ProportionalLabel
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                FontSize = 28,
                Text = ListaTextos.DoseTeoricaTaxaVariada,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(rotuloTaxaVariada, 4);
            Grid.SetColumn(rotuloTaxaVariada, 3);
            grade.Children.Add(rotuloTaxaVariada);

            var molduraTaxaVariada = new ProportionalFrame
            {
                BackgroundColor = Color.Transparent,
                HasShadow = false
            };
            Grid.SetRow(molduraTaxaVariada, 4);
            Grid.SetColumn(molduraTaxaVariada, 5);

            // This value is literal text and has no binding, so it never reflects the view model.
            var valorTaxaVariada = new ProportionalLabel
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                FontAttributes = FontAttributes.Bold,
                FontSize = 28,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = "400,00"
            };
            // The text colour follows the resource keyed "Chumbo" through dynamic lookup, so
            // replacing that resource recolours the label without rebuilding the view.
            valorTaxaVariada.SetDynamicResource(Label.TextColorProperty, "Chumbo");
            valorTaxaVariada.VerticalOptions = LayoutOptions.FillAndExpand;
            valorTaxaVariada.VerticalTextAlignment = TextAlignment.Center;
            molduraTaxaVariada.Content = valorTaxaVariada;
            grade.Children.Add(molduraTaxaVariada);

            // The grid becomes the outer frame's only content, and that frame is what the caller
            // receives.
            moldura.Content = grade;
            return moldura;
        }
    }
}
