// Replacement for the maker's presentation library: the colour scale of a map legend.
using Solribex.Mathematics.Model.Drawing;

namespace Solribex.Presentation.View.Components.Relatorio.Strategies
{
    /// <summary>Colours a value by where it falls between min (colorMin) and max (colorMax).</summary>
    public class LegendaAscendingCustomStrategy
    {
        public LegendaAscendingCustomStrategy(Color colorMin, Color colorMax, float min, float max, Paint contorno)
        {
            ColorMin = colorMin;
            ColorMax = colorMax;
            Min = min;
            Max = max;
            Contorno = contorno;
        }

        public Color ColorMin { get; }
        public Color ColorMax { get; }
        public float Min { get; }
        public float Max { get; }
        public Paint Contorno { get; }

        public Color CorDe(float valor)
        {
            var t = Max > Min ? (valor - Min) / (Max - Min) : 0f;
            t = t < 0 ? 0 : t > 1 ? 1 : t;
            byte Mistura(byte a, byte b) => (byte)(a + (b - a) * t);
            return new Color(Mistura(ColorMin.R, ColorMax.R), Mistura(ColorMin.G, ColorMax.G), Mistura(ColorMin.B, ColorMax.B));
        }
    }
}
