// Stand-in for the maker's layout library: a progress bar with its legend (replacement, plain
// Xamarin.Forms views): a coloured BoxView as wide as the share done and a Label such as "40%".
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls
{
    public enum TipoLegendaBarraProgresso
    {
        /// <summary>"40%".</summary>
        Percentual,

        /// <summary>"40%", as Percentual.</summary>
        Porcentagem,

        /// <summary>"40 de 100".</summary>
        Texto,

        /// <summary>No legend.</summary>
        Nenhuma
    }

    public class BarraProgresso : ContentView
    {
        public static readonly BindableProperty ValorAtualProperty = Criar(nameof(ValorAtual), typeof(double), 0d);
        public static readonly BindableProperty CorProperty = Criar(nameof(Cor), typeof(Color), Color.Default);
        public static readonly BindableProperty CorFundoProperty = Criar(nameof(CorFundo), typeof(Color), Color.Default);
        public static readonly BindableProperty LarguraBordaProperty = Criar(nameof(LarguraBorda), typeof(double), 0d);
        public static readonly BindableProperty TamanhoFonteLegendaProperty = Criar(nameof(TamanhoFonteLegenda), typeof(double), 14d);
        public static readonly BindableProperty TipoLegendaProperty = Criar(nameof(TipoLegenda), typeof(TipoLegendaBarraProgresso), TipoLegendaBarraProgresso.Percentual);
        public static readonly BindableProperty ValorMaximoProperty = Criar(nameof(ValorMaximo), typeof(double), 100d);
        public static readonly BindableProperty RaioBordaProperty = Criar(nameof(RaioBorda), typeof(float), 0f);

        readonly Grid grade = new Grid { ColumnSpacing = 0, RowSpacing = 0 };
        readonly BoxView barra = new BoxView();
        readonly Label legenda = new Label { HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center };

        public BarraProgresso()
        {
            grade.ColumnDefinitions.Add(new ColumnDefinition());
            grade.ColumnDefinitions.Add(new ColumnDefinition());
            grade.Children.Add(barra, 0, 0);
            grade.Children.Add(legenda, 0, 2, 0, 1);
            Content = grade;
            Atualizar();
        }

        /// <summary>The value at which the bar is full.</summary>
        public double ValorMaximo
        {
            get => (double)GetValue(ValorMaximoProperty);
            set => SetValue(ValorMaximoProperty, value);
        }

        public float RaioBorda
        {
            get => (float)GetValue(RaioBordaProperty);
            set => SetValue(RaioBordaProperty, value);
        }

        /// <summary>Progress, 0 to ValorMaximo (100 unless set: percent).</summary>
        public double ValorAtual
        {
            get => (double)GetValue(ValorAtualProperty);
            set => SetValue(ValorAtualProperty, value);
        }

        public Color Cor
        {
            get => (Color)GetValue(CorProperty);
            set => SetValue(CorProperty, value);
        }

        public Color CorFundo
        {
            get => (Color)GetValue(CorFundoProperty);
            set => SetValue(CorFundoProperty, value);
        }

        public double LarguraBorda
        {
            get => (double)GetValue(LarguraBordaProperty);
            set => SetValue(LarguraBordaProperty, value);
        }

        public double TamanhoFonteLegenda
        {
            get => (double)GetValue(TamanhoFonteLegendaProperty);
            set => SetValue(TamanhoFonteLegendaProperty, value);
        }

        public TipoLegendaBarraProgresso TipoLegenda
        {
            get => (TipoLegendaBarraProgresso)GetValue(TipoLegendaProperty);
            set => SetValue(TipoLegendaProperty, value);
        }

        static BindableProperty Criar(string nome, Type tipo, object padrao) =>
            BindableProperty.Create(nome, tipo, typeof(BarraProgresso), padrao,
                propertyChanged: (b, o, n) => ((BarraProgresso)b).Atualizar());

        void Atualizar()
        {
            var feito = ValorMaximo > 0 ? Math.Max(0, Math.Min(100, ValorAtual * 100 / ValorMaximo)) : 0;
            grade.ColumnDefinitions[0].Width = new GridLength(feito, GridUnitType.Star);
            grade.ColumnDefinitions[1].Width = new GridLength(100 - feito, GridUnitType.Star);
            grade.BackgroundColor = CorFundo;
            grade.Padding = LarguraBorda;
            barra.Color = Cor;
            barra.IsVisible = feito > 0;
            legenda.FontSize = TamanhoFonteLegenda;
            legenda.Text = TipoLegenda == TipoLegendaBarraProgresso.Nenhuma ? null
                : TipoLegenda == TipoLegendaBarraProgresso.Texto ? $"{ValorAtual.ToString("0.#", CultureInfo.CurrentCulture)} de {ValorMaximo.ToString("0.#", CultureInfo.CurrentCulture)}"
                : $"{feito.ToString("0.#", CultureInfo.CurrentCulture)}%";
        }
    }
}
