/*
 * Builds in code the visual tree of a data template for configuring two theoretical doses: a
 * bordered frame holding a proportional grid with a title row and two dose rows. Each dose row has
 * a radio button, a label and a float entry. Each entry's Number is bound to a property under
 * ModeloApresentacao on the element named "DoseTeoricaView", which BuscarPorNome looks up among
 * parentValues. LoadDataTemplate returns the outer frame as the template's root.
 */
using System.Linq;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Fertil.BasicFertil.SeletorDeTemplate;
using Solribex.Aplicacao.Fertil.BasicFertil.Traducao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.NumericEntry.Float;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Configuracao {
    public partial class DoseTeorica : ContentPage, PresenterBase<DoseTeoricaViewModel, Void, Void>
    {
        private sealed partial class TemplateDoses {
            /// <summary>
            /// Builds a fresh tree on each call, and the bindings are created here. So the element
            /// named "DoseTeoricaView" must already be findable through parentValues when the
            /// template loads.
            /// </summary>
            internal object LoadDataTemplate() {
                var moldura = new ProportionalFrame {
                    Margin = new Thickness(0.0),
                    Padding = new Thickness(0.0),
                    BackgroundColor = Color.FromRgb(250, 250, 250),
                    BorderColor = Color.FromRgb(113, 113, 113),
                    CornerRadius = 5.0f,
                    HasShadow = false
                };
                var grade = new ProportionalGrid();
                // Star weights are relative, so they need not sum to 1. Here they sum to 0.929,
                // which gives the entry column (index 5) about 0.280/0.929 ≈ 30% of the width.
                // Columns 0, 2, 4 and 6 are thin gaps between the radio (1), label (3) and entry
                // (5) columns.
                grade.SetValue(
                    Grid.ColumnDefinitionsProperty,
                    new ColumnDefinitionCollectionTypeConverter()
                        .ConvertFromInvariantString(
                            "0.017*, 0.050*, 0.017*, 0.450*, 0.098*, 0.280*, 0.017*"));
                // Row 0 holds the title and rows 2 and 4 hold the two doses. Rows 1, 3 and 5 are
                // spacers.
                grade.SetValue(
                    Grid.RowDefinitionsProperty,
                    new RowDefinitionCollectionTypeConverter()
                        .ConvertFromInvariantString(
                            "0.250*, 0.063*, 0.250*, 0.125*, 0.250*, 0.063*"));

                var titulo = new ProportionalLabel {
                    Margin = new Thickness(0.0),
                    Padding = new Thickness(0.0),
                    BackgroundColor = Color.FromRgb(50, 50, 50),
                    FontSize = 24.0,
                    HorizontalTextAlignment = TextAlignment.Center,
                    Text = ListaTextos.DoseTeoricaConfiguracao,
                    TextColor = Color.FromRgb(250, 250, 250),
                    VerticalTextAlignment = TextAlignment.Center
                };
                Grid.SetRow(titulo, 0);
                Grid.SetColumn(titulo, 0);
                // Spanning all seven columns lets the title run across the full width of the grid.
                Grid.SetColumnSpan(titulo, 7);
                grade.Children.Add(titulo);

                var opcaoDose1 = new RadioButton();
                Grid.SetRow(opcaoDose1, 2);
                Grid.SetColumn(opcaoDose1, 1);
                grade.Children.Add(opcaoDose1);

                var rotuloDose1 = new ProportionalLabel {
                    Margin = new Thickness(0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 28.0,
                    Text = ListaTextos.DoseTeoricaDose1,
                    VerticalOptions = LayoutOptions.Center
                };
                Grid.SetRow(rotuloDose1, 2);
                Grid.SetColumn(rotuloDose1, 3);
                grade.Children.Add(rotuloDose1);

                var molduraDose1 = new ProportionalFrame {
                    Margin = new Thickness(0.0),
                    Padding = new Thickness(0.0),
                    BorderColor = Color.FromRgb(101, 101, 101),
                    CornerRadius = 5.0f
                };
                Grid.SetRow(molduraDose1, 2);
                Grid.SetColumn(molduraDose1, 5);
                var entradaDose1 = new ProportionalFloatEntry {
                    FontAttributes = FontAttributes.Bold,
                    FontSize = 15.0
                };
                // The path reaches through the found element's ModeloApresentacao to
                // NumDoseTeorica, so the entry edits the first dose on that element rather than on
                // the template's own binding context.
                entradaDose1.SetBinding(
                    FloatEntry.NumberProperty,
                    new Binding(
                        "ModeloApresentacao.NumDoseTeorica",
                        source: BuscarPorNome("DoseTeoricaView")));
                // The placeholder reuses the label text, so an empty entry still shows which dose
                // it is for.
                entradaDose1.Placeholder = ListaTextos.DoseTeoricaDose1;
                entradaDose1.TextColor = Color.FromRgb(50, 50, 50);
                molduraDose1.Content = entradaDose1;
                // The frame is added to the grid, not the entry, because the entry is the frame's
                // content and takes its grid position from it.
                grade.Children.Add(molduraDose1);

                var opcaoDose2 = new RadioButton();
                Grid.SetRow(opcaoDose2, 4);
                Grid.SetColumn(opcaoDose2, 1);
                grade.Children.Add(opcaoDose2);

                var rotuloDose2 = new ProportionalLabel {
                    Margin = new Thickness(0.0),
                    Padding = new Thickness(0.0),
                    FontSize = 28.0,
                    Text = ListaTextos.DoseTeoricaDose2,
                    VerticalOptions = LayoutOptions.Center
                };
                Grid.SetRow(rotuloDose2, 4);
                Grid.SetColumn(rotuloDose2, 3);
                grade.Children.Add(rotuloDose2);

                var molduraDose2 = new ProportionalFrame {
                    Margin = new Thickness(0.0),
                    Padding = new Thickness(0.0),
                    BorderColor = Color.FromRgb(101, 101, 101),
                    CornerRadius = 5.0f
                };
                Grid.SetRow(molduraDose2, 4);
                Grid.SetColumn(molduraDose2, 5);
                var entradaDose2 = new ProportionalFloatEntry {
                    FontAttributes = FontAttributes.Bold,
                    FontSize = 15.0
                };
                // Same source lookup as the first entry, bound to NumDoseTeorica2 instead.
                entradaDose2.SetBinding(
                    FloatEntry.NumberProperty,
                    new Binding(
                        "ModeloApresentacao.NumDoseTeorica2",
                        source: BuscarPorNome("DoseTeoricaView")));
                entradaDose2.Placeholder = ListaTextos.DoseTeoricaDose2;
                entradaDose2.TextColor = Color.FromRgb(50, 50, 50);
                molduraDose2.Content = entradaDose2;
                grade.Children.Add(molduraDose2);

                moldura.Content = grade;
                return moldura;
            }

            private object BuscarPorNome(string nome) {
                // Values that are not Elements are skipped. Elements are searched in order, and
                // the first one whose name scope resolves the name wins.
                foreach (var elemento in parentValues.OfType<Element>()) {
                    var encontrado = elemento.FindByName(nome);
                    if (encontrado != null) {
                        return encontrado;
                    }
                }
                // Returned when no element finds the name, and this null is then passed as the
                // binding source.
                return null;
            }
        }
    }
}
