// Stand-in for the maker's layout library: the interactive buttons (replacement, plain
// Xamarin.Forms views): a frame showing the model's title whose tap calls the model's Acionar().
using System.ComponentModel;
using Solribex.Presentation.View.Components;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Seletor
{
    /// <summary>
    /// The frame, title label and tap the buttons share. The button follows its model: title and
    /// Habilitado (a disabled button does not act).
    /// </summary>
    public abstract class BotaoInterativoBase : Controls.ProportionalFrame
    {
        public static readonly BindableProperty CorFundoProperty = Criar(nameof(CorFundo), typeof(Color), Color.Default);
        public static readonly BindableProperty CorTituloProperty = Criar(nameof(CorTitulo), typeof(Color), Color.Default);
        public static readonly BindableProperty TamanhoFonteTituloProperty = Criar(nameof(TamanhoFonteTitulo), typeof(double), 14d);

        protected readonly StackLayout Pilha = new StackLayout { Spacing = 0 };
        readonly Label titulo = new Label { HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center };
        readonly Command acionar;

        protected BotaoInterativoBase()
        {
            acionar = new Command(() => Modelo?.Acionar(), () => Modelo?.Habilitado ?? false);
            Pilha.Children.Add(titulo);
            Content = Pilha;
            GestureRecognizers.Add(new TapGestureRecognizer { Command = acionar });
            Atualizar();
        }

        public Color CorFundo
        {
            get => (Color)GetValue(CorFundoProperty);
            set => SetValue(CorFundoProperty, value);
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

        protected abstract ModeloApresentacaoBotaoInterativo Modelo { get; }

        protected static BindableProperty Criar(string nome, System.Type tipo, object padrao, System.Type dono = null) =>
            BindableProperty.Create(nome, tipo, dono ?? typeof(BotaoInterativoBase), padrao,
                propertyChanged: (b, o, n) => ((BotaoInterativoBase)b).AoMudarPropriedade(o, n));

        void AoMudarPropriedade(object antigo, object novo)
        {
            if (antigo is ModeloApresentacaoBotaoInterativo a)
                a.PropertyChanged -= AoMudarModelo;
            if (novo is ModeloApresentacaoBotaoInterativo n)
                n.PropertyChanged += AoMudarModelo;
            Atualizar();
        }

        void AoMudarModelo(object sender, PropertyChangedEventArgs e) => Atualizar();

        protected virtual void Atualizar()
        {
            BackgroundColor = CorFundo;
            titulo.Text = Modelo?.Titulo;
            titulo.TextColor = CorTitulo;
            titulo.FontSize = TamanhoFonteTitulo;
            IsEnabled = Modelo?.Habilitado ?? false;
            acionar.ChangeCanExecute();
        }
    }

    public class BotaoInterativo : BotaoInterativoBase
    {
        public static readonly BindableProperty ModeloApresentacaoBotaoInterativoProperty =
            Criar(nameof(ModeloApresentacaoBotaoInterativo), typeof(ModeloApresentacaoBotaoInterativo), null, typeof(BotaoInterativo));

        public ModeloApresentacaoBotaoInterativo ModeloApresentacaoBotaoInterativo
        {
            get => (ModeloApresentacaoBotaoInterativo)GetValue(ModeloApresentacaoBotaoInterativoProperty);
            set => SetValue(ModeloApresentacaoBotaoInterativoProperty, value);
        }

        protected override ModeloApresentacaoBotaoInterativo Modelo => ModeloApresentacaoBotaoInterativo;
    }

    /// <summary>The selectable buttons' model and selected colour.</summary>
    public abstract class BotaoInterativoSelecionavelBase : BotaoInterativoBase
    {
        public static readonly BindableProperty ModeloApresentacaoBotaoInterativoSelecionavelProperty =
            Criar(nameof(ModeloApresentacaoBotaoInterativoSelecionavel), typeof(ModeloApresentacaoBotaoInterativoSelecionavel), null, typeof(BotaoInterativoSelecionavelBase));

        public static readonly BindableProperty CorFundoSelecionadoProperty =
            Criar(nameof(CorFundoSelecionado), typeof(Color), Color.Default, typeof(BotaoInterativoSelecionavelBase));

        public ModeloApresentacaoBotaoInterativoSelecionavel ModeloApresentacaoBotaoInterativoSelecionavel
        {
            get => (ModeloApresentacaoBotaoInterativoSelecionavel)GetValue(ModeloApresentacaoBotaoInterativoSelecionavelProperty);
            set => SetValue(ModeloApresentacaoBotaoInterativoSelecionavelProperty, value);
        }

        public Color CorFundoSelecionado
        {
            get => (Color)GetValue(CorFundoSelecionadoProperty);
            set => SetValue(CorFundoSelecionadoProperty, value);
        }
    }

    /// <summary>
    /// A button that stays selected: while its model is Selecionado it shows "Selecionado" under
    /// the title on CorFundoSelecionado.
    /// </summary>
    public class BotaoInterativoSelecionavel : BotaoInterativoSelecionavelBase
    {
        Label selecionado;

        protected override ModeloApresentacaoBotaoInterativo Modelo => ModeloApresentacaoBotaoInterativoSelecionavel;

        protected override void Atualizar()
        {
            base.Atualizar();
            if (selecionado == null)
            {
                selecionado = new Label { Text = "Selecionado", HorizontalTextAlignment = TextAlignment.Center };
                Pilha.Children.Add(selecionado);
            }
            var ativo = ModeloApresentacaoBotaoInterativoSelecionavel?.Selecionado ?? false;
            selecionado.IsVisible = ativo;
            selecionado.TextColor = CorTitulo;
            if (ativo)
                BackgroundColor = CorFundoSelecionado;
        }
    }
}
