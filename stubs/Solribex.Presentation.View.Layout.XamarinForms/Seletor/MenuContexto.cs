// Stand-in for the maker's layout library: the context menu popup (replacement, plain
// Xamarin.Forms views): the menu's title and one tappable row per item. An item with a submenu
// shows that submenu in the same popup; any other item closes the popup and then acts.
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Solribex.Presentation.View.Components.Application;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Seletor
{
    /// <summary>Where the menu opens, beside its anchor.</summary>
    public enum PosicaoMenuContexto
    {
        /// <summary>Below the anchor, from its left edge.</summary>
        Inferior,

        /// <summary>Above the anchor, from its left edge.</summary>
        Superior,

        /// <summary>Below the anchor and at least as wide.</summary>
        ComMenuMaior,

        /// <summary>Below the anchor and as wide, so centred under it.</summary>
        AbaixoCentralizada,

        /// <summary>To the right of the anchor, from its top.</summary>
        Direita
    }

    /// <summary>Text alignment; both values centre the text.</summary>
    public enum AlinhamentoTexto
    {
        Centro,
        Centralizado
    }

    public class MenuContexto : PopupPage
    {
        readonly VisualElement ancora;
        readonly PosicaoMenuContexto posicao;
        readonly Frame moldura = new Frame { Padding = 0, HasShadow = false, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center };
        readonly StackLayout pilha = new StackLayout { Spacing = 0 };
        ModeloApresentacaoMenuContexto atual;

        AlinhamentoTexto alinhamentoTitulo, alinhamentoItens;
        double tamanhoFonteTitulo = 14, tamanhoFonteItem = 14, larguraBorda;
        float? raioBorda;
        Color corBorda = Color.Default, corFundoTitulo = Color.Default;
        Thickness margemDosItens, margemDoTitulo;

        public MenuContexto(ModeloApresentacaoMenuContexto modelo, VisualElement ancora, PosicaoMenuContexto posicao)
        {
            this.ancora = ancora;
            this.posicao = posicao;
            moldura.Content = pilha;
            Content = moldura;
            Mostrar(modelo);
        }

        public AlinhamentoTexto AlinhamentoTitulo { get => alinhamentoTitulo; set { alinhamentoTitulo = value; Mostrar(atual); } }

        public AlinhamentoTexto AlinhamentoItens { get => alinhamentoItens; set { alinhamentoItens = value; Mostrar(atual); } }

        public double TamanhoFonteTitulo { get => tamanhoFonteTitulo; set { tamanhoFonteTitulo = value; Mostrar(atual); } }

        public double TamanhoFonteItem { get => tamanhoFonteItem; set { tamanhoFonteItem = value; Mostrar(atual); } }

        public double LarguraBorda { get => larguraBorda; set { larguraBorda = value; Mostrar(atual); } }

        public float? RaioBorda { get => raioBorda; set { raioBorda = value; Mostrar(atual); } }

        public Color CorBorda { get => corBorda; set { corBorda = value; Mostrar(atual); } }

        public Color CorFundoTitulo { get => corFundoTitulo; set { corFundoTitulo = value; Mostrar(atual); } }

        /// <summary>The space around each item's text.</summary>
        public Thickness MargemDosItens { get => margemDosItens; set { margemDosItens = value; Mostrar(atual); } }

        /// <summary>The space around the title's text.</summary>
        public Thickness MargemDoTitulo { get => margemDoTitulo; set { margemDoTitulo = value; Mostrar(atual); } }

        // The looks a menu tile hands on from its own settings.
        internal Color CorTitulo { get; set; } = Color.Default;
        internal Color CorItem { get; set; } = Color.Default;
        internal Color CorFundoItem { get; set; } = Color.Default;
        internal FontAttributes AtributosTitulo { get; set; }
        internal FontAttributes AtributosItens { get; set; }

        internal void Aplicar() => Mostrar(atual);

        void Mostrar(ModeloApresentacaoMenuContexto menu)
        {
            atual = menu;
            moldura.BackgroundColor = CorBorda;
            moldura.BorderColor = CorBorda;
            moldura.Padding = LarguraBorda;
            moldura.CornerRadius = RaioBorda ?? -1f;
            pilha.BackgroundColor = CorFundoItem;
            pilha.Children.Clear();
            if (menu == null)
                return;
            pilha.Children.Add(new Label
            {
                Text = menu.Titulo,
                FontSize = TamanhoFonteTitulo,
                FontAttributes = AtributosTitulo,
                TextColor = CorTitulo,
                BackgroundColor = CorFundoTitulo,
                Padding = MargemDoTitulo,
                HorizontalTextAlignment = TextAlignment.Center
            });
            foreach (var item in menu.Itens)
            {
                var linha = new Label
                {
                    Text = item.Texto,
                    FontSize = TamanhoFonteItem,
                    FontAttributes = AtributosItens,
                    TextColor = CorItem,
                    BackgroundColor = CorFundoItem,
                    Padding = MargemDosItens,
                    HorizontalTextAlignment = TextAlignment.Center
                };
                linha.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(async () => await Tocar(item)) });
                pilha.Children.Add(linha);
            }
        }

        async Task Tocar(IModeloApresentacaoItemMenu item)
        {
            if (item.Submenu != null)
            {
                Mostrar(item.Submenu);
                return;
            }
            await PopupNavigation.Instance.RemovePageAsync(this);
            item.Acionar();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            Posicionar();
        }

        /// <summary>Places the menu beside its anchor, once the anchor has been laid out.</summary>
        void Posicionar()
        {
            if (ancora == null || ancora.Width <= 0 || ancora.Height <= 0)
                return;
            double x = 0, y = 0;
            for (Element e = ancora; e is VisualElement v; e = e.Parent)
            {
                x += v.X;
                y += v.Y;
            }
            moldura.HorizontalOptions = LayoutOptions.Start;
            moldura.VerticalOptions = LayoutOptions.Start;
            switch (posicao)
            {
                case PosicaoMenuContexto.Superior when Height > 0:
                    moldura.VerticalOptions = LayoutOptions.End;
                    moldura.Margin = new Thickness(x, 0, 0, Height - y);
                    break;
                case PosicaoMenuContexto.Direita:
                    moldura.Margin = new Thickness(x + ancora.Width, y, 0, 0);
                    break;
                case PosicaoMenuContexto.AbaixoCentralizada:
                    moldura.WidthRequest = ancora.Width;
                    moldura.Margin = new Thickness(x, y + ancora.Height, 0, 0);
                    break;
                case PosicaoMenuContexto.ComMenuMaior:
                    moldura.MinimumWidthRequest = ancora.Width;
                    moldura.Margin = new Thickness(x, y + ancora.Height, 0, 0);
                    break;
                default:
                    moldura.Margin = new Thickness(x, y + ancora.Height, 0, 0);
                    break;
            }
        }
    }
}
