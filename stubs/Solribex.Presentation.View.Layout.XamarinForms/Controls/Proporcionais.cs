// Stand-in for the maker's layout library: the grid, frame, label and entry the views lay out with
// (replacement, plain Xamarin.Forms views; no proportional scaling happens here).
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls
{
    public class ProportionalGrid : Grid
    {
    }

    /// <summary>A frame; the pressed effect, border and shadow are kept for a renderer to draw.</summary>
    public class ProportionalFrame : Frame
    {
        public static readonly BindableProperty PressedColorProperty =
            BindableProperty.Create(nameof(PressedColor), typeof(Color), typeof(ProportionalFrame), Color.Default);

        public static readonly BindableProperty BorderThicknessProperty =
            BindableProperty.Create(nameof(BorderThickness), typeof(double), typeof(ProportionalFrame), 1d);

        public static readonly BindableProperty PressedEffectIntervalProperty =
            BindableProperty.Create(nameof(PressedEffectInterval), typeof(double), typeof(ProportionalFrame), 0d);

        public static readonly BindableProperty ShadowColorProperty =
            BindableProperty.Create(nameof(ShadowColor), typeof(Color), typeof(ProportionalFrame), Color.Default);

        public static readonly BindableProperty ShadowThicknessProperty =
            BindableProperty.Create(nameof(ShadowThickness), typeof(float), typeof(ProportionalFrame), 0f);

        public double PressedEffectInterval
        {
            get => (double)GetValue(PressedEffectIntervalProperty);
            set => SetValue(PressedEffectIntervalProperty, value);
        }

        public Color ShadowColor
        {
            get => (Color)GetValue(ShadowColorProperty);
            set => SetValue(ShadowColorProperty, value);
        }

        public float ShadowThickness
        {
            get => (float)GetValue(ShadowThicknessProperty);
            set => SetValue(ShadowThicknessProperty, value);
        }

        public Color PressedColor
        {
            get => (Color)GetValue(PressedColorProperty);
            set => SetValue(PressedColorProperty, value);
        }

        public double BorderThickness
        {
            get => (double)GetValue(BorderThicknessProperty);
            set => SetValue(BorderThicknessProperty, value);
        }
    }

    public class ProportionalLabel : Label
    {
    }

    public class ProportionalEntry : Entry
    {
    }
}
