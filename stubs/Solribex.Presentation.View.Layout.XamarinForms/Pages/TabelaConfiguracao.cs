// Stand-in for the maker's layout library: a settings table and its rows (replacement, plain
// Xamarin.Forms views): a title Label over the items, each View shown as is and any other item as
// a Label with its text.
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Pages.Configuracao
{
    using View = Xamarin.Forms.View;

    /// <summary>How wide the items are; kept for a renderer, the items here fill the table.</summary>
    public enum TipoLarguraItens
    {
        Ajustavel,
        Largura70Porcento,
        Proporcional
    }

    public class TabelaConfiguracao : ContentView
    {
        public static readonly BindableProperty ListaItensProperty =
            BindableProperty.Create(nameof(ListaItens), typeof(IList), typeof(TabelaConfiguracao), null,
                propertyChanged: (b, o, n) => ((TabelaConfiguracao)b).TrocarItens((IList)o, (IList)n));

        public static readonly BindableProperty TituloProperty = Criar(nameof(Titulo), typeof(string), null);
        public static readonly BindableProperty CorTituloProperty = Criar(nameof(CorTitulo), typeof(Color), Color.Default);
        public static readonly BindableProperty CorFundoTituloProperty = Criar(nameof(CorFundoTitulo), typeof(Color), Color.Default);
        public static readonly BindableProperty CorFundoItemProperty = Criar(nameof(CorFundoItem), typeof(Color), Color.Default);
        public static readonly BindableProperty TamanhoFonteTituloProperty = Criar(nameof(TamanhoFonteTitulo), typeof(double), 14d);
        public static readonly BindableProperty RaioBordaProperty = Criar(nameof(RaioBorda), typeof(float), 0f);
        public static readonly BindableProperty TipoLarguraItensProperty = Criar(nameof(TipoLarguraItens), typeof(TipoLarguraItens), TipoLarguraItens.Ajustavel);

        readonly Frame moldura = new Frame { Padding = 0, HasShadow = false, IsClippedToBounds = true };
        readonly StackLayout pilha = new StackLayout { Spacing = 0 };
        readonly Label titulo = new Label { HorizontalTextAlignment = TextAlignment.Center, FontAttributes = FontAttributes.Bold };

        public TabelaConfiguracao()
        {
            moldura.Content = pilha;
            Content = moldura;
            // The list the XAML fills item by item when ListaItens is given as a property element.
            ListaItens = new ObservableCollection<object>();
        }

        /// <summary>The items: Views given in XAML, or a bound collection of data items.</summary>
        public IList ListaItens
        {
            get => (IList)GetValue(ListaItensProperty);
            set => SetValue(ListaItensProperty, value);
        }

        public string Titulo
        {
            get => (string)GetValue(TituloProperty);
            set => SetValue(TituloProperty, value);
        }

        public Color CorTitulo
        {
            get => (Color)GetValue(CorTituloProperty);
            set => SetValue(CorTituloProperty, value);
        }

        public Color CorFundoTitulo
        {
            get => (Color)GetValue(CorFundoTituloProperty);
            set => SetValue(CorFundoTituloProperty, value);
        }

        public Color CorFundoItem
        {
            get => (Color)GetValue(CorFundoItemProperty);
            set => SetValue(CorFundoItemProperty, value);
        }

        public double TamanhoFonteTitulo
        {
            get => (double)GetValue(TamanhoFonteTituloProperty);
            set => SetValue(TamanhoFonteTituloProperty, value);
        }

        public float RaioBorda
        {
            get => (float)GetValue(RaioBordaProperty);
            set => SetValue(RaioBordaProperty, value);
        }

        public TipoLarguraItens TipoLarguraItens
        {
            get => (TipoLarguraItens)GetValue(TipoLarguraItensProperty);
            set => SetValue(TipoLarguraItensProperty, value);
        }

        static BindableProperty Criar(string nome, System.Type tipo, object padrao) =>
            BindableProperty.Create(nome, tipo, typeof(TabelaConfiguracao), padrao,
                propertyChanged: (b, o, n) => ((TabelaConfiguracao)b).Montar());

        void TrocarItens(IList antigos, IList novos)
        {
            Controls.Colecoes.Seguir(antigos, novos, AoMudarItens);
            Montar();
        }

        void AoMudarItens(object sender, NotifyCollectionChangedEventArgs e) => Montar();

        void Montar()
        {
            pilha.Children.Clear();
            moldura.CornerRadius = RaioBorda;
            moldura.BackgroundColor = CorFundoItem;
            titulo.Text = Titulo;
            titulo.TextColor = CorTitulo;
            titulo.BackgroundColor = CorFundoTitulo;
            titulo.FontSize = TamanhoFonteTitulo;
            titulo.IsVisible = !string.IsNullOrEmpty(Titulo);
            pilha.Children.Add(titulo);
            foreach (var item in ListaItens ?? new object[0])
                pilha.Children.Add(item as View ?? new Label { Text = item?.ToString(), BackgroundColor = CorFundoItem });
        }
    }
}
