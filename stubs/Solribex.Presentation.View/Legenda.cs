// Replacement for the maker's presentation library: the colour scale of a map legend.
using Solribex.Mathematics.Model.Drawing;

namespace Solribex.Presentation.View.Components.Relatorio.Strategies
{
    /// <summary>A scale from min (colorMin) to max (colorMax), with the outline of the shapes; kept for a renderer.</summary>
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
    }
}
