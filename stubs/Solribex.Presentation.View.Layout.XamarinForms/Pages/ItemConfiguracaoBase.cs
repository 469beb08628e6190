// Stand-in for the maker's layout library: one row of a settings table (replacement, plain
// Xamarin.Forms views): its title Label beside its content.
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Pages.Configuracao
{
    using View = Xamarin.Forms.View;

    [ContentProperty(nameof(Conteudo))]
    public class ItemConfiguracaoBase : ContentView
    {
        public static readonly BindableProperty ConteudoProperty = Criar(nameof(Conteudo), typeof(View), null);
        public static readonly BindableProperty TituloProperty = Criar(nameof(Titulo), typeof(string), null);
        public static readonly BindableProperty CorFundoProperty = Criar(nameof(CorFundo), typeof(Color), Color.Default);
        public static readonly BindableProperty CorTextoBordaProperty = Criar(nameof(CorTextoBorda), typeof(Color), Color.Default);
        public static readonly BindableProperty TamanhoFonteTituloProperty = Criar(nameof(TamanhoFonteTitulo), typeof(double), 14d);
        public static readonly BindableProperty LarguraTituloProperty = Criar(nameof(LarguraTitulo), typeof(double), -1d);
        public static readonly BindableProperty LarguraConteudoProperty = Criar(nameof(LarguraConteudo), typeof(double), -1d);
        public static readonly BindableProperty MargemTituloProperty = Criar(nameof(MargemTitulo), typeof(Thickness), default(Thickness));
        public static readonly BindableProperty MargemConteudoProperty = Criar(nameof(MargemConteudo), typeof(Thickness), default(Thickness));

        readonly Grid grade = new Grid { ColumnSpacing = 0, RowSpacing = 0 };
        readonly Label titulo = new Label { VerticalTextAlignment = TextAlignment.Center };
        readonly ContentView conteudo = new ContentView();

        public ItemConfiguracaoBase()
        {
            grade.ColumnDefinitions.Add(new ColumnDefinition());
            grade.ColumnDefinitions.Add(new ColumnDefinition());
            grade.Children.Add(titulo, 0, 0);
            grade.Children.Add(conteudo, 1, 0);
            Content = grade;
            Atualizar();
        }

        public View Conteudo
        {
            get => (View)GetValue(ConteudoProperty);
            set => SetValue(ConteudoProperty, value);
        }

        public string Titulo
        {
            get => (string)GetValue(TituloProperty);
            set => SetValue(TituloProperty, value);
        }

        public Color CorFundo
        {
            get => (Color)GetValue(CorFundoProperty);
            set => SetValue(CorFundoProperty, value);
        }

        /// <summary>The colour of the title text.</summary>
        public Color CorTextoBorda
        {
            get => (Color)GetValue(CorTextoBordaProperty);
            set => SetValue(CorTextoBordaProperty, value);
        }

        public double TamanhoFonteTitulo
        {
            get => (double)GetValue(TamanhoFonteTituloProperty);
            set => SetValue(TamanhoFonteTituloProperty, value);
        }

        /// <summary>The title's width; unset, the title takes the width it needs.</summary>
        public double LarguraTitulo
        {
            get => (double)GetValue(LarguraTituloProperty);
            set => SetValue(LarguraTituloProperty, value);
        }

        /// <summary>The content's width; unset, the content takes the rest of the row.</summary>
        public double LarguraConteudo
        {
            get => (double)GetValue(LarguraConteudoProperty);
            set => SetValue(LarguraConteudoProperty, value);
        }

        public Thickness MargemTitulo
        {
            get => (Thickness)GetValue(MargemTituloProperty);
            set => SetValue(MargemTituloProperty, value);
        }

        public Thickness MargemConteudo
        {
            get => (Thickness)GetValue(MargemConteudoProperty);
            set => SetValue(MargemConteudoProperty, value);
        }

        static BindableProperty Criar(string nome, System.Type tipo, object padrao) =>
            BindableProperty.Create(nome, tipo, typeof(ItemConfiguracaoBase), padrao,
                propertyChanged: (b, o, n) => ((ItemConfiguracaoBase)b).Atualizar());

        void Atualizar()
        {
            grade.BackgroundColor = CorFundo;
            grade.ColumnDefinitions[0].Width = LarguraTitulo > 0 ? new GridLength(LarguraTitulo) : GridLength.Auto;
            grade.ColumnDefinitions[1].Width = LarguraConteudo > 0 ? new GridLength(LarguraConteudo) : GridLength.Star;
            titulo.Text = Titulo;
            titulo.IsVisible = !string.IsNullOrEmpty(Titulo);
            titulo.TextColor = CorTextoBorda;
            titulo.FontSize = TamanhoFonteTitulo;
            titulo.Margin = MargemTitulo;
            conteudo.Margin = MargemConteudo;
            conteudo.Content = Conteudo;
        }
    }
}
