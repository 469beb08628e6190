// Stand-in for the maker's drawing components: the shapefile map (plain Xamarin.Forms views). It
// keeps the maps loaded, its zoom and its centre, and shows them as text.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Solribex.Mathematics.Model.GeoMapping;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Components.XamarinForms
{
    public class ShapefileMapUI : ContentView
    {
        readonly List<ShapeMap> mapas = new List<ShapeMap>();
        readonly Label texto = new Label();
        int nivelZoom;
        (double X, double Y)? centro;

        public ShapefileMapUI()
        {
            Content = texto;
            Mostrar();
        }

        /// <summary>Removes every map and goes back to zoom 1x, not centred.</summary>
        public void Clear()
        {
            mapas.Clear();
            nivelZoom = 0;
            centro = null;
            Mostrar();
        }

        public void LoadShapefile(ShapeMap mapa)
        {
            if (mapa != null)
                mapas.Add(mapa);
            Mostrar();
        }

        /// <summary>Frames every loaded map: centre of their box, zoom 1x.</summary>
        public void Centralize()
        {
            var comFormas = mapas.Where(m => m.Shapes.Any(s => s.Pontos.Count > 0)).ToList();
            if (comFormas.Count > 0)
            {
                centro = ((comFormas.Min(m => m.MinX) + comFormas.Max(m => m.MaxX)) / 2,
                          (comFormas.Min(m => m.MinY) + comFormas.Max(m => m.MaxY)) / 2);
                nivelZoom = 0;
            }
            Mostrar();
        }

        /// <summary>Doubles the zoom.</summary>
        public void ZoomIn()
        {
            nivelZoom++;
            Mostrar();
        }

        /// <summary>Halves the zoom.</summary>
        public void ZoomOut()
        {
            nivelZoom--;
            Mostrar();
        }

        void Mostrar()
        {
            var formas = mapas.Sum(m => m.Shapes.Count);
            var mapa = mapas.Count == 0
                ? "vazio"
                : $"{mapas.Count} {(mapas.Count == 1 ? "arquivo" : "arquivos")}, {formas} {(formas == 1 ? "forma" : "formas")}";
            var zoom = System.Math.Pow(2, nivelZoom).ToString("0.###", CultureInfo.CurrentCulture);
            var posicao = centro is (double x, double y)
                ? string.Format(CultureInfo.CurrentCulture, "centralizado em ({0:0.##}; {1:0.##})", x, y)
                : "não centralizado";
            texto.Text = $"Mapa: {mapa} · zoom {zoom}x · {posicao}";
        }
    }
}
