// Stand-in for the maker's layout library: a table of items (replacement, plain Xamarin.Forms
// views): a header row with the column headers, then one row per item whose cells are Labels with
// the item's property values, or the column's CellTemplate with the item as BindingContext.
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls.DataGrid
{
    using View = Xamarin.Forms.View;

    public class DataGridColumn : BindableObject
    {
        public static readonly BindableProperty HeaderProperty =
            BindableProperty.Create(nameof(Header), typeof(string), typeof(DataGridColumn), null);

        public static readonly BindableProperty PropertyNameProperty =
            BindableProperty.Create(nameof(PropertyName), typeof(string), typeof(DataGridColumn), null);

        public static readonly BindableProperty ContentFontSizeProperty =
            BindableProperty.Create(nameof(ContentFontSize), typeof(double), typeof(DataGridColumn), 14d);

        public static readonly BindableProperty HorizontalContentAlignmentProperty =
            BindableProperty.Create(nameof(HorizontalContentAlignment), typeof(LayoutOptions), typeof(DataGridColumn), LayoutOptions.Center);

        public static readonly BindableProperty VerticalContentAlignmentProperty =
            BindableProperty.Create(nameof(VerticalContentAlignment), typeof(LayoutOptions), typeof(DataGridColumn), LayoutOptions.Center);

        public static readonly BindableProperty CellTemplateProperty =
            BindableProperty.Create(nameof(CellTemplate), typeof(DataTemplate), typeof(DataGridColumn), null);

        public string Header
        {
            get => (string)GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        /// <summary>The item property whose value the cell shows.</summary>
        public string PropertyName
        {
            get => (string)GetValue(PropertyNameProperty);
            set => SetValue(PropertyNameProperty, value);
        }

        public double ContentFontSize
        {
            get => (double)GetValue(ContentFontSizeProperty);
            set => SetValue(ContentFontSizeProperty, value);
        }

        public LayoutOptions HorizontalContentAlignment
        {
            get => (LayoutOptions)GetValue(HorizontalContentAlignmentProperty);
            set => SetValue(HorizontalContentAlignmentProperty, value);
        }

        public LayoutOptions VerticalContentAlignment
        {
            get => (LayoutOptions)GetValue(VerticalContentAlignmentProperty);
            set => SetValue(VerticalContentAlignmentProperty, value);
        }

        /// <summary>When set, each cell is this template's content, bound to the row's item.</summary>
        public DataTemplate CellTemplate
        {
            get => (DataTemplate)GetValue(CellTemplateProperty);
            set => SetValue(CellTemplateProperty, value);
        }
    }

    /// <summary>
    /// The table is rebuilt when ItemsSource is replaced or raises CollectionChanged, and when a
    /// column is added, removed or changed. A header font size of 0 hides the header row.
    /// </summary>
    public class DataGrid : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(DataGrid), null,
                propertyChanged: (b, o, n) => ((DataGrid)b).TrocarItens((IEnumerable)o, (IEnumerable)n));

        public static readonly BindableProperty ActiveRowColorProperty = Criar(nameof(ActiveRowColor), typeof(Color), Color.Default);
        public static readonly BindableProperty CellBackgroundColorProperty = Criar(nameof(CellBackgroundColor), typeof(Color), Color.Default);
        public static readonly BindableProperty HeaderBackgroundColorProperty = Criar(nameof(HeaderBackgroundColor), typeof(Color), Color.Default);
        public static readonly BindableProperty HeaderTextColorProperty = Criar(nameof(HeaderTextColor), typeof(Color), Color.Default);
        public static readonly BindableProperty HeaderFontSizeProperty = Criar(nameof(HeaderFontSize), typeof(double), 14d);
        public static readonly BindableProperty BorderColorProperty = Criar(nameof(BorderColor), typeof(Color), Color.Default);
        public static readonly BindableProperty BorderThicknessProperty = Criar(nameof(BorderThickness), typeof(double), 0d);

        readonly Grid grade = new Grid();

        public DataGrid()
        {
            Columns.CollectionChanged += AoMudarColunas;
            Content = grade;
            Montar();
        }

        public ObservableCollection<DataGridColumn> Columns { get; } = new ObservableCollection<DataGridColumn>();

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        /// <summary>The colour of the active row; kept for a renderer, as no row here is selected.</summary>
        public Color ActiveRowColor
        {
            get => (Color)GetValue(ActiveRowColorProperty);
            set => SetValue(ActiveRowColorProperty, value);
        }

        public Color CellBackgroundColor
        {
            get => (Color)GetValue(CellBackgroundColorProperty);
            set => SetValue(CellBackgroundColorProperty, value);
        }

        public Color HeaderBackgroundColor
        {
            get => (Color)GetValue(HeaderBackgroundColorProperty);
            set => SetValue(HeaderBackgroundColorProperty, value);
        }

        public Color HeaderTextColor
        {
            get => (Color)GetValue(HeaderTextColorProperty);
            set => SetValue(HeaderTextColorProperty, value);
        }

        public double HeaderFontSize
        {
            get => (double)GetValue(HeaderFontSizeProperty);
            set => SetValue(HeaderFontSizeProperty, value);
        }

        /// <summary>The colour of the lines between and around the cells.</summary>
        public Color BorderColor
        {
            get => (Color)GetValue(BorderColorProperty);
            set => SetValue(BorderColorProperty, value);
        }

        /// <summary>The width of the lines between and around the cells.</summary>
        public double BorderThickness
        {
            get => (double)GetValue(BorderThicknessProperty);
            set => SetValue(BorderThicknessProperty, value);
        }

        static BindableProperty Criar(string nome, System.Type tipo, object padrao) =>
            BindableProperty.Create(nome, tipo, typeof(DataGrid), padrao,
                propertyChanged: (b, o, n) => ((DataGrid)b).Montar());

        void TrocarItens(IEnumerable antigos, IEnumerable novos)
        {
            Controls.Colecoes.Seguir(antigos, novos, AoMudarItens);
            Montar();
        }

        void AoMudarItens(object sender, NotifyCollectionChangedEventArgs e) => Montar();

        void AoMudarColunas(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (var coluna in e.OldItems?.Cast<DataGridColumn>() ?? Enumerable.Empty<DataGridColumn>())
                coluna.PropertyChanged -= AoMudarColuna;
            foreach (var coluna in e.NewItems?.Cast<DataGridColumn>() ?? Enumerable.Empty<DataGridColumn>())
                coluna.PropertyChanged += AoMudarColuna;
            Montar();
        }

        void AoMudarColuna(object sender, System.ComponentModel.PropertyChangedEventArgs e) => Montar();

        void Montar()
        {
            grade.Children.Clear();
            grade.RowDefinitions.Clear();
            grade.ColumnDefinitions.Clear();
            grade.BackgroundColor = BorderColor;
            grade.Padding = BorderThickness;
            grade.RowSpacing = grade.ColumnSpacing = BorderThickness;
            foreach (var _ in Columns)
                grade.ColumnDefinitions.Add(new ColumnDefinition());

            var linha = 0;
            if (HeaderFontSize > 0)
            {
                grade.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                for (var c = 0; c < Columns.Count; c++)
                    grade.Children.Add(new Label
                    {
                        Text = Columns[c].Header,
                        FontSize = HeaderFontSize,
                        TextColor = HeaderTextColor,
                        BackgroundColor = HeaderBackgroundColor,
                        HorizontalTextAlignment = TextAlignment.Center,
                        VerticalTextAlignment = TextAlignment.Center
                    }, c, linha);
                linha++;
            }

            foreach (var item in ItemsSource ?? Enumerable.Empty<object>())
            {
                grade.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                for (var c = 0; c < Columns.Count; c++)
                    grade.Children.Add(Celula(Columns[c], item), c, linha);
                linha++;
            }
        }

        View Celula(DataGridColumn coluna, object item)
        {
            if (coluna.CellTemplate != null)
            {
                var celula = (View)coluna.CellTemplate.CreateContent();
                celula.BindingContext = item;
                return celula;
            }
            var valor = string.IsNullOrEmpty(coluna.PropertyName)
                ? item
                : item?.GetType().GetProperty(coluna.PropertyName)?.GetValue(item);
            return new Label
            {
                Text = valor?.ToString(),
                FontSize = coluna.ContentFontSize,
                HorizontalOptions = coluna.HorizontalContentAlignment,
                VerticalOptions = coluna.VerticalContentAlignment,
                BackgroundColor = CellBackgroundColor
            };
        }
    }
}
