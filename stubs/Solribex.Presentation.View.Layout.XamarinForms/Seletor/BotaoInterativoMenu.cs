// Stand-in for the maker's layout library: the tiles of a module's configuration screen
// (replacement, plain Xamarin.Forms views): the model's title and readings ("Valor Unidade"); a
// tap opens the model's context menu below the tile, styled by the tile's menu settings.
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Solribex.Presentation.View.Components.Application;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Seletor
{
    /// <summary>How much a tile shows: Simples shows only the title, the others also the readings.</summary>
    public enum ModoExibicaoBotaoInterativoMenu
    {
        Completo,
        Expandido,
        Lista,
        Simples,
        Compacto,
        Resumido
    }

    public enum AtributoTexto
    {
        Normal,
        Negrito
    }

    public abstract class BotaoInterativoMenuBase : Frame
    {
        public static readonly BindableProperty ModeloApresentacaoBotaoInterativoMenuProperty =
            BindableProperty.Create(nameof(ModeloApresentacaoBotaoInterativoMenu), typeof(ModeloApresentacaoBotaoInterativoMenu), typeof(BotaoInterativoMenuBase), null,
                propertyChanged: (b, o, n) => ((BotaoInterativoMenuBase)b).TrocarModelo((ModeloApresentacaoBotaoInterativoMenu)o, (ModeloApresentacaoBotaoInterativoMenu)n));

        public static readonly BindableProperty ModoExibicaoBotaoInterativoMenuProperty = Criar(nameof(ModoExibicaoBotaoInterativoMenu), typeof(ModoExibicaoBotaoInterativoMenu), ModoExibicaoBotaoInterativoMenu.Completo);
        public static readonly BindableProperty CorTituloProperty = Criar(nameof(CorTitulo), typeof(Color), Color.Default);
        public static readonly BindableProperty TamanhoFonteTituloProperty = Criar(nameof(TamanhoFonteTitulo), typeof(double), 14d);
        public static readonly BindableProperty AlinhamentoTituloMenuProperty = Criar(nameof(AlinhamentoTituloMenu), typeof(AlinhamentoTexto), AlinhamentoTexto.Centro);
        public static readonly BindableProperty AlinhamentoItensMenuProperty = Criar(nameof(AlinhamentoItensMenu), typeof(AlinhamentoTexto), AlinhamentoTexto.Centro);
        public static readonly BindableProperty AtributoTituloMenuProperty = Criar(nameof(AtributoTituloMenu), typeof(AtributoTexto), AtributoTexto.Normal);
        public static readonly BindableProperty AtributoItemMenuProperty = Criar(nameof(AtributoItemMenu), typeof(AtributoTexto), AtributoTexto.Normal);
        public static readonly BindableProperty CorTituloMenuProperty = Criar(nameof(CorTituloMenu), typeof(Color), Color.Default);
        public static readonly BindableProperty CorFundoTituloMenuProperty = Criar(nameof(CorFundoTituloMenu), typeof(Color), Color.Default);
        public static readonly BindableProperty CorFundoItemMenuProperty = Criar(nameof(CorFundoItemMenu), typeof(Color), Color.Default);
        public static readonly BindableProperty MargemDosItensMenuProperty = Criar(nameof(MargemDosItensMenu), typeof(Thickness), default(Thickness));
        public static readonly BindableProperty TamanhoFonteTituloMenuProperty = Criar(nameof(TamanhoFonteTituloMenu), typeof(double), 14d);
        public static readonly BindableProperty TamanhoFonteItemMenuProperty = Criar(nameof(TamanhoFonteItemMenu), typeof(double), 14d);

        readonly StackLayout pilha = new StackLayout { Spacing = 0 };

        protected BotaoInterativoMenuBase()
        {
            Content = pilha;
            GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(async () => await AbrirMenu()) });
            Atualizar();
        }

        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoBotaoInterativoMenu
        {
            get => (ModeloApresentacaoBotaoInterativoMenu)GetValue(ModeloApresentacaoBotaoInterativoMenuProperty);
            set => SetValue(ModeloApresentacaoBotaoInterativoMenuProperty, value);
        }

        public ModoExibicaoBotaoInterativoMenu ModoExibicaoBotaoInterativoMenu
        {
            get => (ModoExibicaoBotaoInterativoMenu)GetValue(ModoExibicaoBotaoInterativoMenuProperty);
            set => SetValue(ModoExibicaoBotaoInterativoMenuProperty, value);
        }

        public Color CorTitulo
        {
            get => (Color)GetValue(CorTituloProperty);
            set => SetValue(CorTituloProperty, value);
        }

        public double TamanhoFonteTitulo
        {
            get => (double)GetValue(TamanhoFonteTituloProperty);
            set => SetValue(TamanhoFonteTituloProperty, value);
        }

        public AlinhamentoTexto AlinhamentoTituloMenu
        {
            get => (AlinhamentoTexto)GetValue(AlinhamentoTituloMenuProperty);
            set => SetValue(AlinhamentoTituloMenuProperty, value);
        }

        public AlinhamentoTexto AlinhamentoItensMenu
        {
            get => (AlinhamentoTexto)GetValue(AlinhamentoItensMenuProperty);
            set => SetValue(AlinhamentoItensMenuProperty, value);
        }

        public AtributoTexto AtributoTituloMenu
        {
            get => (AtributoTexto)GetValue(AtributoTituloMenuProperty);
            set => SetValue(AtributoTituloMenuProperty, value);
        }

        public AtributoTexto AtributoItemMenu
        {
            get => (AtributoTexto)GetValue(AtributoItemMenuProperty);
            set => SetValue(AtributoItemMenuProperty, value);
        }

        public Color CorTituloMenu
        {
            get => (Color)GetValue(CorTituloMenuProperty);
            set => SetValue(CorTituloMenuProperty, value);
        }

        public Color CorFundoTituloMenu
        {
            get => (Color)GetValue(CorFundoTituloMenuProperty);
            set => SetValue(CorFundoTituloMenuProperty, value);
        }

        public Color CorFundoItemMenu
        {
            get => (Color)GetValue(CorFundoItemMenuProperty);
            set => SetValue(CorFundoItemMenuProperty, value);
        }

        public Thickness MargemDosItensMenu
        {
            get => (Thickness)GetValue(MargemDosItensMenuProperty);
            set => SetValue(MargemDosItensMenuProperty, value);
        }

        public double TamanhoFonteTituloMenu
        {
            get => (double)GetValue(TamanhoFonteTituloMenuProperty);
            set => SetValue(TamanhoFonteTituloMenuProperty, value);
        }

        public double TamanhoFonteItemMenu
        {
            get => (double)GetValue(TamanhoFonteItemMenuProperty);
            set => SetValue(TamanhoFonteItemMenuProperty, value);
        }

        /// <summary>The colour of the menu's item texts.</summary>
        protected virtual Color CorDosItensMenu => Color.Default;

        protected static BindableProperty Criar(string nome, System.Type tipo, object padrao, System.Type dono = null) =>
            BindableProperty.Create(nome, tipo, dono ?? typeof(BotaoInterativoMenuBase), padrao,
                propertyChanged: (b, o, n) => ((BotaoInterativoMenuBase)b).Atualizar());

        void TrocarModelo(ModeloApresentacaoBotaoInterativoMenu antigo, ModeloApresentacaoBotaoInterativoMenu novo)
        {
            if (antigo != null)
                antigo.PropertyChanged -= AoMudarModelo;
            if (novo != null)
                novo.PropertyChanged += AoMudarModelo;
            Controls.Colecoes.Seguir(antigo?.Dados, novo?.Dados, AoMudarDados);
            Atualizar();
        }

        void AoMudarModelo(object sender, PropertyChangedEventArgs e) => Atualizar();

        void AoMudarDados(object sender, NotifyCollectionChangedEventArgs e) => Atualizar();

        protected virtual void Atualizar()
        {
            pilha.Children.Clear();
            var modelo = ModeloApresentacaoBotaoInterativoMenu;
            if (modelo == null)
                return;
            pilha.Children.Add(new Label
            {
                Text = modelo.Titulo,
                TextColor = CorTitulo,
                FontSize = TamanhoFonteTitulo,
                FontAttributes = FontAttributes.Bold,
                HorizontalTextAlignment = TextAlignment.Center
            });
            if (ModoExibicaoBotaoInterativoMenu == ModoExibicaoBotaoInterativoMenu.Simples)
                return;
            foreach (var dado in modelo.Dados ?? Enumerable.Empty<IModeloApresentacaoDadoBotaoInterativoMenu>())
                pilha.Children.Add(new Label
                {
                    Text = $"{dado.Valor} {dado.Unidade}".Trim(),
                    TextColor = CorTitulo,
                    FontSize = TamanhoFonteTitulo,
                    HorizontalTextAlignment = TextAlignment.Center
                });
        }

        async Task AbrirMenu()
        {
            var modelo = ModeloApresentacaoBotaoInterativoMenu?.MenuContexto;
            if (modelo == null)
                return;
            var menu = new MenuContexto(modelo, this, PosicaoMenuContexto.Inferior)
            {
                AlinhamentoTitulo = AlinhamentoTituloMenu,
                AlinhamentoItens = AlinhamentoItensMenu,
                TamanhoFonteTitulo = TamanhoFonteTituloMenu,
                TamanhoFonteItem = TamanhoFonteItemMenu,
                CorFundoTitulo = CorFundoTituloMenu,
                MargemDosItens = MargemDosItensMenu,
                CorTitulo = CorTituloMenu,
                CorItem = CorDosItensMenu,
                CorFundoItem = CorFundoItemMenu,
                AtributosTitulo = Fonte(AtributoTituloMenu),
                AtributosItens = Fonte(AtributoItemMenu)
            };
            menu.Aplicar();
            await PopupNavigation.Instance.PushAsync(menu);
        }

        static FontAttributes Fonte(AtributoTexto atributo) =>
            atributo == AtributoTexto.Negrito ? FontAttributes.Bold : FontAttributes.None;
    }

    /// <summary>A module tile (system, GPS, motor...), on CorFundoBotao.</summary>
    public class BotaoInterativoModulo : BotaoInterativoMenuBase
    {
        public static readonly BindableProperty CorFundoBotaoProperty = Criar(nameof(CorFundoBotao), typeof(Color), Color.Default, typeof(BotaoInterativoModulo));
        public static readonly BindableProperty CorItemMenuProperty = Criar(nameof(CorItemMenu), typeof(Color), Color.Default, typeof(BotaoInterativoModulo));

        public Color CorFundoBotao
        {
            get => (Color)GetValue(CorFundoBotaoProperty);
            set => SetValue(CorFundoBotaoProperty, value);
        }

        public Color CorItemMenu
        {
            get => (Color)GetValue(CorItemMenuProperty);
            set => SetValue(CorItemMenuProperty, value);
        }

        protected override Color CorDosItensMenu => CorItemMenu;

        protected override void Atualizar()
        {
            base.Atualizar();
            BackgroundColor = CorFundoBotao;
        }
    }

    /// <summary>The controller's tile.</summary>
    public class BotaoInterativoControlador : BotaoInterativoMenuBase
    {
    }
}
