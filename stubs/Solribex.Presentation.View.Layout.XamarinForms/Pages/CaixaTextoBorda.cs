// Stand-in for the maker's layout library: a bordered text box (replacement, plain Xamarin.Forms
// views): an Entry whose text is Texto.
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Pages.CaixaTexto
{
    public enum TipoTeclado
    {
        Texto,
        Numerico
    }

    public class CaixaTextoBorda : ContentView
    {
        public static readonly BindableProperty TextoProperty =
            BindableProperty.Create(nameof(Texto), typeof(string), typeof(CaixaTextoBorda), null, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((CaixaTextoBorda)b).entrada.Text = (string)n);

        public static readonly BindableProperty TamanhoFonteTextoProperty =
            BindableProperty.Create(nameof(TamanhoFonteTexto), typeof(double), typeof(CaixaTextoBorda), 14d,
                propertyChanged: (b, o, n) => ((CaixaTextoBorda)b).entrada.FontSize = (double)n);

        public static readonly BindableProperty TipoTecladoProperty =
            BindableProperty.Create(nameof(TipoTeclado), typeof(TipoTeclado), typeof(CaixaTextoBorda), TipoTeclado.Texto,
                propertyChanged: (b, o, n) => ((CaixaTextoBorda)b).entrada.Keyboard =
                    (TipoTeclado)n == TipoTeclado.Numerico ? Keyboard.Numeric : Keyboard.Default);

        readonly Entry entrada = new Entry { FontSize = 14 };

        public CaixaTextoBorda()
        {
            entrada.TextChanged += (s, e) => Texto = entrada.Text;
            Content = new Frame { Padding = 0, HasShadow = false, Content = entrada };
        }

        public string Texto
        {
            get => (string)GetValue(TextoProperty);
            set => SetValue(TextoProperty, value);
        }

        public double TamanhoFonteTexto
        {
            get => (double)GetValue(TamanhoFonteTextoProperty);
            set => SetValue(TamanhoFonteTextoProperty, value);
        }

        public TipoTeclado TipoTeclado
        {
            get => (TipoTeclado)GetValue(TipoTecladoProperty);
            set => SetValue(TipoTecladoProperty, value);
        }
    }
}
