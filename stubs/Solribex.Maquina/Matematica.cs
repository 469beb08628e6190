// Replacement for the maker's mathematics library: the drawing and geographic values the app
// passes around.
using System;
namespace Solribex.Mathematics.Model.Drawing
{
    public readonly struct Color
    {
        public Color(byte r, byte g, byte b)
        {
            R = r;
            G = g;
            B = b;
        }

        public byte R { get; }
        public byte G { get; }
        public byte B { get; }

        public override string ToString() => $"#{R:X2}{G:X2}{B:X2}";
    }

    public static class Colors
    {
        public static Color Black { get; } = new Color(0, 0, 0);
        public static Color YellowGreen { get; } = new Color(154, 205, 50);
        public static Color DarkGreen { get; } = new Color(0, 100, 0);
    }

    /// <summary>How an outline is drawn.</summary>
    public class Paint
    {
        public Paint(float strokeWidth, Color color, bool isAntialias)
        {
            StrokeWidth = strokeWidth;
            Color = color;
            IsAntialias = isAntialias;
        }

        public float StrokeWidth { get; }
        public Color Color { get; }
        public bool IsAntialias { get; }
    }
}

namespace Solribex.Mathematics.Model.Geographic
{
    /// <summary>A point on the field, in metres east and north of the origin.</summary>
    public readonly struct Position2D
    {
        public Position2D(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; }
        public double Y { get; }

        public override string ToString() => FormattableString.Invariant($"({X:0.##}; {Y:0.##})");
    }
}

namespace Solribex.Mathematics.Model.Dimensions.Speed
{
    public readonly struct KilometrePerHour
    {
        public KilometrePerHour(float value)
        {
            Value = value;
        }

        public float Value { get; }

        public override string ToString() => Value.ToString("0.0", System.Globalization.CultureInfo.CurrentCulture);
    }
}
