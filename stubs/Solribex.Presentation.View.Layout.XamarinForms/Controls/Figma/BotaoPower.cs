// Stand-in for the maker's layout library: the power button (replacement, plain Xamarin.Forms
// views): a frame showing "Power" whose tap runs Comando.
using System.Windows.Input;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesPower
{
    public class BotaoPower : Frame
    {
        public static readonly BindableProperty ComandoProperty =
            BindableProperty.Create(nameof(Comando), typeof(ICommand), typeof(BotaoPower), null,
                propertyChanged: (b, o, n) => ((BotaoPower)b).toque.Command = (ICommand)n);

        readonly TapGestureRecognizer toque = new TapGestureRecognizer();

        public BotaoPower()
        {
            Content = new Label { Text = "Power", HorizontalTextAlignment = TextAlignment.Center };
            GestureRecognizers.Add(toque);
        }

        public ICommand Comando
        {
            get => (ICommand)GetValue(ComandoProperty);
            set => SetValue(ComandoProperty, value);
        }
    }
}
