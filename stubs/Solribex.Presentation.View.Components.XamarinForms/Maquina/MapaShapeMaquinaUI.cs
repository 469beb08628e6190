// Stand-in for the maker's drawing components: the field map around the machine (plain
// Xamarin.Forms views). It keeps what it holds and how it is viewed (zoom, 2D/3D, navigation,
// aerial view, lines, polygons and points, images shown) and shows that as text.
using System.Collections;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Components.XamarinForms.Maquina.Components
{
    public class MapaShapeMaquinaUI : MapaShapeUI
    {
        public static readonly BindableProperty ColecaoDeInformacaoShapeLinhaMutableProperty = CriarColecao(nameof(ColecaoDeInformacaoShapeLinhaMutable));
        public static readonly BindableProperty ColecaoDeInformacaoShapePoligonoMutableProperty = CriarColecao(nameof(ColecaoDeInformacaoShapePoligonoMutable));
        public static readonly BindableProperty ColecaoDeInformacaoShapePontoMutableProperty = CriarColecao(nameof(ColecaoDeInformacaoShapePontoMutable));
        public static readonly BindableProperty ColecaoDeColecaoTelemetriaContinuaProperty = CriarColecao(nameof(ColecaoDeColecaoTelemetriaContinua));
        public static readonly BindableProperty ImplementsProperty = CriarColecao(nameof(Implements));
        public static readonly BindableProperty VeiculosProperty = CriarColecao(nameof(Veiculos));
        public static readonly BindableProperty SelectedVehicleProperty =
            BindableProperty.Create(nameof(SelectedVehicle), typeof(object), typeof(MapaShapeMaquinaUI), null,
                propertyChanged: (b, o, n) => ((MapaShapeMaquinaUI)b).Mostrar());

        readonly Label texto = new Label();
        bool vistaAerea, centralizado, imagensOcultas;
        int nivelZoom;

        public MapaShapeMaquinaUI()
        {
            Content = texto;
            Mostrar();
        }

        /// <summary>The lines drawn on the map (guide lines, borders).</summary>
        public IEnumerable ColecaoDeInformacaoShapeLinhaMutable
        {
            get => (IEnumerable)GetValue(ColecaoDeInformacaoShapeLinhaMutableProperty);
            set => SetValue(ColecaoDeInformacaoShapeLinhaMutableProperty, value);
        }

        /// <summary>The polygons drawn on the map (applied areas, fields).</summary>
        public IEnumerable ColecaoDeInformacaoShapePoligonoMutable
        {
            get => (IEnumerable)GetValue(ColecaoDeInformacaoShapePoligonoMutableProperty);
            set => SetValue(ColecaoDeInformacaoShapePoligonoMutableProperty, value);
        }

        /// <summary>The points drawn on the map (flags, marks).</summary>
        public IEnumerable ColecaoDeInformacaoShapePontoMutable
        {
            get => (IEnumerable)GetValue(ColecaoDeInformacaoShapePontoMutableProperty);
            set => SetValue(ColecaoDeInformacaoShapePontoMutableProperty, value);
        }

        /// <summary>The recorded trails of the machine.</summary>
        public IEnumerable ColecaoDeColecaoTelemetriaContinua
        {
            get => (IEnumerable)GetValue(ColecaoDeColecaoTelemetriaContinuaProperty);
            set => SetValue(ColecaoDeColecaoTelemetriaContinuaProperty, value);
        }

        /// <summary>The implements drawn behind the vehicles.</summary>
        public IEnumerable Implements
        {
            get => (IEnumerable)GetValue(ImplementsProperty);
            set => SetValue(ImplementsProperty, value);
        }

        public IEnumerable Veiculos
        {
            get => (IEnumerable)GetValue(VeiculosProperty);
            set => SetValue(VeiculosProperty, value);
        }

        /// <summary>The vehicle the map follows.</summary>
        public object SelectedVehicle
        {
            get => GetValue(SelectedVehicleProperty);
            set => SetValue(SelectedVehicleProperty, value);
        }

        /// <summary>Navigation or perspective ends the aerial view.</summary>
        protected override void AoMudarVista()
        {
            vistaAerea &= !NavigationMode && !PerspectiveMode;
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

        /// <summary>Centres the map on the machine.</summary>
        public void Centralize()
        {
            centralizado = true;
            Mostrar();
        }

        /// <summary>Looks at the field from high above, until navigation or perspective is turned on.</summary>
        public void VistaAerea()
        {
            vistaAerea = true;
            Mostrar();
        }

        /// <summary>True hides the images of the points (flags); false shows them.</summary>
        public void HideShowAllImages(bool ocultar)
        {
            imagensOcultas = ocultar;
            Mostrar();
        }

        static BindableProperty CriarColecao(string nome) =>
            BindableProperty.Create(nome, typeof(IEnumerable), typeof(MapaShapeMaquinaUI), null,
                propertyChanged: (b, o, n) => ((MapaShapeMaquinaUI)b).TrocarColecao(o, n));

        void TrocarColecao(object antiga, object nova)
        {
            if (antiga is INotifyCollectionChanged a)
                a.CollectionChanged -= AoMudarColecao;
            if (nova is INotifyCollectionChanged n)
                n.CollectionChanged += AoMudarColecao;
            Mostrar();
        }

        void AoMudarColecao(object sender, NotifyCollectionChangedEventArgs e) => Mostrar();

        static int Contar(IEnumerable colecao) => colecao?.Cast<object>().Count() ?? 0;

        void Mostrar()
        {
            var zoom = System.Math.Pow(2, nivelZoom).ToString("0.###", CultureInfo.CurrentCulture);
            var partes = new[]
            {
                $"zoom {zoom}x",
                PerspectiveMode ? "3D" : "2D",
                NavigationMode ? "navegação ligada" : "navegação desligada",
                vistaAerea ? "vista aérea" : null,
                centralizado ? "centralizado" : null,
                $"{Contar(ColecaoDeInformacaoShapeLinhaMutable)} linhas, {Contar(ColecaoDeInformacaoShapePoligonoMutable)} polígonos, {Contar(ColecaoDeInformacaoShapePontoMutable)} pontos",
                imagensOcultas ? "imagens ocultas" : "imagens visíveis",
                Veiculos == null ? null : $"{Contar(Veiculos)} veículos, {Contar(Implements)} implementos, {Contar(ColecaoDeColecaoTelemetriaContinua)} trilhas",
                SelectedVehicle == null ? null : $"segue {SelectedVehicle}"
            };
            texto.Text = "Mapa: " + string.Join(" · ", partes.Where(p => p != null));
        }
    }
}
