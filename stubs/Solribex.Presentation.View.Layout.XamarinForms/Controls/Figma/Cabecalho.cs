// Stand-in for the maker's layout library: the page header (replacement, plain Xamarin.Forms
// views): the centre text and the buttons "Voltar", "Cancelar" and "Confirmar", each shown when its
// command is set and running it when tapped.
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.Cabecalhos
{
    [TypeConverter(typeof(EnumTipoHeaderConverter))]
    public enum EnumTipoHeader
    {
        Padrao,
        Voltar,
        VoltarComTitulo,
        Configuracao,
        CancelarConfirmar,
        BtnVoltarETextoCentral,

        /// <summary>A header without the confirm (save) button.</summary>
        SemBotoaoSalvar
    }

    /// <summary>Reads a header type from XAML by its name or by its number ("2").</summary>
    public class EnumTipoHeaderConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value) =>
            Enum.Parse(typeof(EnumTipoHeader), value.Trim());
    }

    public class Cabecalho : ContentView
    {
        public static readonly BindableProperty ComandoVoltarProperty = Criar(nameof(ComandoVoltar), typeof(ICommand), null);
        public static readonly BindableProperty ComandoCancelarProperty = Criar(nameof(ComandoCancelar), typeof(ICommand), null);
        public static readonly BindableProperty ComandoConfirmarProperty = Criar(nameof(ComandoConfirmar), typeof(ICommand), null);
        public static readonly BindableProperty TextoCentralProperty = Criar(nameof(TextoCentral), typeof(string), null);
        public static readonly BindableProperty TipoCabecalhoProperty = Criar(nameof(TipoCabecalho), typeof(EnumTipoHeader), EnumTipoHeader.Padrao);

        readonly Button voltar = new Button { Text = "Voltar" };
        readonly Button cancelar = new Button { Text = "Cancelar" };
        readonly Button confirmar = new Button { Text = "Confirmar" };
        readonly Label texto = new Label
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            VerticalTextAlignment = TextAlignment.Center,
            FontAttributes = FontAttributes.Bold
        };

        public Cabecalho()
        {
            Content = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children = { voltar, cancelar, texto, confirmar }
            };
            Atualizar();
        }

        public ICommand ComandoVoltar
        {
            get => (ICommand)GetValue(ComandoVoltarProperty);
            set => SetValue(ComandoVoltarProperty, value);
        }

        public ICommand ComandoCancelar
        {
            get => (ICommand)GetValue(ComandoCancelarProperty);
            set => SetValue(ComandoCancelarProperty, value);
        }

        public ICommand ComandoConfirmar
        {
            get => (ICommand)GetValue(ComandoConfirmarProperty);
            set => SetValue(ComandoConfirmarProperty, value);
        }

        public string TextoCentral
        {
            get => (string)GetValue(TextoCentralProperty);
            set => SetValue(TextoCentralProperty, value);
        }

        public EnumTipoHeader TipoCabecalho
        {
            get => (EnumTipoHeader)GetValue(TipoCabecalhoProperty);
            set => SetValue(TipoCabecalhoProperty, value);
        }

        static BindableProperty Criar(string nome, Type tipo, object padrao) =>
            BindableProperty.Create(nome, tipo, typeof(Cabecalho), padrao,
                propertyChanged: (b, o, n) => ((Cabecalho)b).Atualizar());

        void Atualizar()
        {
            voltar.Command = ComandoVoltar;
            voltar.IsVisible = ComandoVoltar != null;
            cancelar.Command = ComandoCancelar;
            cancelar.IsVisible = ComandoCancelar != null;
            confirmar.Command = ComandoConfirmar;
            confirmar.IsVisible = ComandoConfirmar != null && TipoCabecalho != EnumTipoHeader.SemBotoaoSalvar;
            texto.Text = TextoCentral;
            texto.IsVisible = !string.IsNullOrEmpty(TextoCentral);
        }
    }
}
