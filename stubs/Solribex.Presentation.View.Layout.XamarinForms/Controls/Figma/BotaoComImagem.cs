// Stand-in for the maker's layout library: a button with an image and a text (replacement,
// plain Xamarin.Forms views); a tap runs Comando.
using System.Windows.Input;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesComImagem
{
    public class BotaoComImagem : Frame
    {
        public static readonly BindableProperty ComandoProperty =
            BindableProperty.Create(nameof(Comando), typeof(ICommand), typeof(BotaoComImagem), null,
                propertyChanged: (b, o, n) => ((BotaoComImagem)b).toque.Command = (ICommand)n);

        public static readonly BindableProperty ImagemProperty =
            BindableProperty.Create(nameof(Imagem), typeof(string), typeof(BotaoComImagem), null,
                propertyChanged: (b, o, n) => ((BotaoComImagem)b).imagem.Source = (string)n);

        public static readonly BindableProperty TextoProperty =
            BindableProperty.Create(nameof(Texto), typeof(string), typeof(BotaoComImagem), null,
                propertyChanged: (b, o, n) => ((BotaoComImagem)b).texto.Text = (string)n);

        public static readonly BindableProperty CorTextoProperty =
            BindableProperty.Create(nameof(CorTexto), typeof(Color), typeof(BotaoComImagem), Color.Default,
                propertyChanged: (b, o, n) => ((BotaoComImagem)b).texto.TextColor = (Color)n);

        public static readonly BindableProperty TamanhoTextoProperty =
            BindableProperty.Create(nameof(TamanhoTexto), typeof(float), typeof(BotaoComImagem), 14f,
                propertyChanged: (b, o, n) => ((BotaoComImagem)b).texto.FontSize = (float)n);

        readonly TapGestureRecognizer toque = new TapGestureRecognizer();
        readonly ImageSolribex imagem = new ImageSolribex();
        readonly Label texto = new Label { HorizontalTextAlignment = TextAlignment.Center };

        public BotaoComImagem()
        {
            Padding = 0;
            Content = new StackLayout { Spacing = 0, Children = { imagem, texto } };
            GestureRecognizers.Add(toque);
        }

        public ICommand Comando
        {
            get => (ICommand)GetValue(ComandoProperty);
            set => SetValue(ComandoProperty, value);
        }

        public string Imagem
        {
            get => (string)GetValue(ImagemProperty);
            set => SetValue(ImagemProperty, value);
        }

        public string Texto
        {
            get => (string)GetValue(TextoProperty);
            set => SetValue(TextoProperty, value);
        }

        public Color CorTexto
        {
            get => (Color)GetValue(CorTextoProperty);
            set => SetValue(CorTextoProperty, value);
        }

        public float TamanhoTexto
        {
            get => (float)GetValue(TamanhoTextoProperty);
            set => SetValue(TamanhoTextoProperty, value);
        }
    }
}
