// Replacement for the maker's mathematics library: reads a shapefile (.shp with its .dbf) into a
// map, handing on to NetTopologySuite.IO.Esri.Shapefile.
using System.IO;
using System.Linq;
using Solribex.Mathematics.Model.Geographic;
using Solribex.Mathematics.Model.GeoMapping;

namespace Solribex.Mathematics.Infrastructure.Shapefile
{
    public static class ShapefileParser
    {
        /// <summary>Reads the whole map, then closes both streams (the caller hands them over).</summary>
        public static ShapeMap ReadShapeFile(Stream shp, Stream dbf)
        {
            using (shp)
            using (dbf)
            {
                var formas = NetTopologySuite.IO.Esri.Shapefile.ReadAllFeatures(shp, dbf, null)
                    .Select(f => new ShapeFeature(
                        f.Geometry.Coordinates.Select(c => new Position2D(c.X, c.Y)).ToList(),
                        f.Attributes.GetNames().ToDictionary(n => n, n => f.Attributes[n])))
                    .ToList();
                return new ShapeMap(formas);
            }
        }
    }
}
