// Stand-in for the maker's layout library: a bordered selection list (replacement, plain
// Xamarin.Forms views): a Picker over ListaItens whose choice is ItemSelecionado, with an optional
// filter Entry above it.
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Pages.ListaSelecao
{
    /// <summary>Where the list's arrow points; kept for a renderer.</summary>
    public enum DirecaoSetaListaSelecao
    {
        Baixo
    }

    public class ListaSelecaoBorda : ContentView
    {
        public static readonly BindableProperty ListaItensProperty =
            BindableProperty.Create(nameof(ListaItens), typeof(IEnumerable), typeof(ListaSelecaoBorda), null,
                propertyChanged: (b, o, n) => ((ListaSelecaoBorda)b).TrocarItens((IEnumerable)o, (IEnumerable)n));

        public static readonly BindableProperty ItemSelecionadoProperty =
            BindableProperty.Create(nameof(ItemSelecionado), typeof(object), typeof(ListaSelecaoBorda), null, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((ListaSelecaoBorda)b).MostrarSelecao());

        public static readonly BindableProperty AtributosFonteProperty = Criar(nameof(AtributosFonte), typeof(FontAttributes), FontAttributes.None);
        public static readonly BindableProperty TamanhoFonteProperty = Criar(nameof(TamanhoFonte), typeof(double), 14d);
        public static readonly BindableProperty DirecaoSetaProperty = Criar(nameof(DirecaoSeta), typeof(DirecaoSetaListaSelecao), DirecaoSetaListaSelecao.Baixo);
        public static readonly BindableProperty ExibirBarraFiltroProperty = Criar(nameof(ExibirBarraFiltro), typeof(bool), false);

        readonly Picker picker = new Picker();
        readonly Entry filtro = new Entry { Placeholder = "Filtrar" };
        bool mostrando;

        public ListaSelecaoBorda()
        {
            picker.SelectedIndexChanged += (s, e) =>
            {
                if (!mostrando)
                    ItemSelecionado = picker.SelectedItem;
            };
            filtro.TextChanged += (s, e) => MostrarItens();
            Content = new Frame
            {
                Padding = 0,
                HasShadow = false,
                Content = new StackLayout { Spacing = 0, Children = { filtro, picker } }
            };
            Atualizar();
        }

        public IEnumerable ListaItens
        {
            get => (IEnumerable)GetValue(ListaItensProperty);
            set => SetValue(ListaItensProperty, value);
        }

        public object ItemSelecionado
        {
            get => GetValue(ItemSelecionadoProperty);
            set => SetValue(ItemSelecionadoProperty, value);
        }

        public FontAttributes AtributosFonte
        {
            get => (FontAttributes)GetValue(AtributosFonteProperty);
            set => SetValue(AtributosFonteProperty, value);
        }

        public double TamanhoFonte
        {
            get => (double)GetValue(TamanhoFonteProperty);
            set => SetValue(TamanhoFonteProperty, value);
        }

        public DirecaoSetaListaSelecao DirecaoSeta
        {
            get => (DirecaoSetaListaSelecao)GetValue(DirecaoSetaProperty);
            set => SetValue(DirecaoSetaProperty, value);
        }

        /// <summary>Shows an entry above the list that keeps only the items containing its text.</summary>
        public bool ExibirBarraFiltro
        {
            get => (bool)GetValue(ExibirBarraFiltroProperty);
            set => SetValue(ExibirBarraFiltroProperty, value);
        }

        /// <summary>A disabled list can't be picked from.</summary>
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == IsEnabledProperty.PropertyName)
                picker.IsEnabled = filtro.IsEnabled = IsEnabled;
        }

        static BindableProperty Criar(string nome, System.Type tipo, object padrao) =>
            BindableProperty.Create(nome, tipo, typeof(ListaSelecaoBorda), padrao,
                propertyChanged: (b, o, n) => ((ListaSelecaoBorda)b).Atualizar());

        void Atualizar()
        {
            picker.FontAttributes = AtributosFonte;
            picker.FontSize = TamanhoFonte;
            filtro.IsVisible = ExibirBarraFiltro;
            MostrarItens();
        }

        void TrocarItens(IEnumerable antigos, IEnumerable novos)
        {
            Controls.Colecoes.Seguir(antigos, novos, AoMudarItens);
            MostrarItens();
        }

        void AoMudarItens(object sender, NotifyCollectionChangedEventArgs e) => MostrarItens();

        /// <summary>Gives the picker the items that pass the filter, keeping ItemSelecionado.</summary>
        void MostrarItens()
        {
            var texto = ExibirBarraFiltro ? filtro.Text : null;
            var itens = (ListaItens ?? new object[0]).Cast<object>()
                .Where(i => string.IsNullOrEmpty(texto) || (i?.ToString() ?? "").IndexOf(texto, System.StringComparison.OrdinalIgnoreCase) >= 0)
                .ToList();
            mostrando = true;
            picker.ItemsSource = itens;
            mostrando = false;
            MostrarSelecao();
        }

        void MostrarSelecao()
        {
            mostrando = true;
            picker.SelectedItem = ItemSelecionado;
            mostrando = false;
        }
    }
}
