// Replacement for the maker's mathematics library: a map read from a shapefile.
using System.Collections.Generic;
using System.Linq;

namespace Solribex.Mathematics.Model.GeoMapping
{
    /// <summary>One shape of a map: its outline points and its attribute values.</summary>
    public class ShapeFeature
    {
        public ShapeFeature(IReadOnlyList<Geographic.Position2D> pontos, IReadOnlyDictionary<string, object> atributos)
        {
            Pontos = pontos;
            Atributos = atributos;
        }

        public IReadOnlyList<Geographic.Position2D> Pontos { get; }

        public IReadOnlyDictionary<string, object> Atributos { get; }
    }

    /// <summary>The shapes of a map and the box that holds them all.</summary>
    public class ShapeMap
    {
        public ShapeMap(IReadOnlyList<ShapeFeature> shapes)
        {
            Shapes = shapes;
            var pontos = shapes.SelectMany(s => s.Pontos).ToList();
            if (pontos.Count == 0)
                return;
            MinX = pontos.Min(p => p.X);
            MinY = pontos.Min(p => p.Y);
            MaxX = pontos.Max(p => p.X);
            MaxY = pontos.Max(p => p.Y);
        }

        public IReadOnlyList<ShapeFeature> Shapes { get; }

        public double MinX { get; }
        public double MinY { get; }
        public double MaxX { get; }
        public double MaxY { get; }
    }
}
