// Stand-in for the maker's layout library: the module shell (replacement, plain Xamarin.Forms
// views): the status bar's title on top, the screen-group bar on the left, the current content in
// the centre and the screen bar on the right, all following their models.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Globalization;
using Solribex.Presentation.View.Components;
using Solribex.Presentation.View.Components.Seletor;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Seletor
{
    using View = Xamarin.Forms.View;

    public class Seletor : ContentView
    {
        public static readonly BindableProperty ModeloApresentacaoSeletorProperty =
            BindableProperty.Create(nameof(ModeloApresentacaoSeletor), typeof(IModeloApresentacaoSeletor), typeof(Seletor), null,
                propertyChanged: (b, o, n) => ((Seletor)b).TrocarModelo((IModeloApresentacaoSeletor)o, (IModeloApresentacaoSeletor)n));

        /// <summary>Turns ConteudoAtual into the View shown in the centre.</summary>
        public static readonly BindableProperty AplicacaoConverterProperty =
            BindableProperty.Create(nameof(AplicacaoConverter), typeof(IValueConverter), typeof(Seletor), null,
                propertyChanged: (b, o, n) => ((Seletor)b).MostrarConteudo());

        public static readonly BindableProperty CorFundoPrimariaBarraStatusProperty = CriarCorStatus(nameof(CorFundoPrimariaBarraStatus));
        public static readonly BindableProperty CorFundoSecundariaBarraStatusProperty = CriarCorStatus(nameof(CorFundoSecundariaBarraStatus));
        public static readonly BindableProperty CorTextoBarraStatusProperty = CriarCorStatus(nameof(CorTextoBarraStatus));

        readonly Label status = new Label { HorizontalTextAlignment = TextAlignment.Center, FontAttributes = FontAttributes.Bold };
        readonly ContentView barraStatus = new ContentView();
        readonly BarraLateral esquerda = new BarraLateral();
        readonly BarraLateral direita = new BarraLateral();
        readonly ContentView centro = new ContentView();
        ModeloApresentacaoBarraStatus modeloStatus;

        public Seletor()
        {
            barraStatus.Content = status;
            var grade = new Grid { RowSpacing = 0, ColumnSpacing = 0 };
            grade.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grade.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            grade.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grade.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grade.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grade.Children.Add(barraStatus, 0, 3, 0, 1);
            grade.Children.Add(esquerda, 0, 1);
            grade.Children.Add(centro, 1, 1);
            grade.Children.Add(direita, 2, 1);
            Content = grade;
            MostrarBarraStatus();
        }

        public IModeloApresentacaoSeletor ModeloApresentacaoSeletor
        {
            get => (IModeloApresentacaoSeletor)GetValue(ModeloApresentacaoSeletorProperty);
            set => SetValue(ModeloApresentacaoSeletorProperty, value);
        }

        public IValueConverter AplicacaoConverter
        {
            get => (IValueConverter)GetValue(AplicacaoConverterProperty);
            set => SetValue(AplicacaoConverterProperty, value);
        }

        /// <summary>The background of the status bar's title.</summary>
        public Color CorFundoPrimariaBarraStatus
        {
            get => (Color)GetValue(CorFundoPrimariaBarraStatusProperty);
            set => SetValue(CorFundoPrimariaBarraStatusProperty, value);
        }

        /// <summary>The background of the rest of the status bar.</summary>
        public Color CorFundoSecundariaBarraStatus
        {
            get => (Color)GetValue(CorFundoSecundariaBarraStatusProperty);
            set => SetValue(CorFundoSecundariaBarraStatusProperty, value);
        }

        public Color CorTextoBarraStatus
        {
            get => (Color)GetValue(CorTextoBarraStatusProperty);
            set => SetValue(CorTextoBarraStatusProperty, value);
        }

        static BindableProperty CriarCorStatus(string nome) =>
            BindableProperty.Create(nome, typeof(Color), typeof(Seletor), Color.Default,
                propertyChanged: (b, o, n) => ((Seletor)b).MostrarBarraStatus());

        void TrocarModelo(IModeloApresentacaoSeletor antigo, IModeloApresentacaoSeletor novo)
        {
            if (antigo != null)
                antigo.PropertyChanged -= AoMudarModelo;
            if (novo != null)
                novo.PropertyChanged += AoMudarModelo;
            AoMudarModelo(novo, new PropertyChangedEventArgs(null));
        }

        void AoMudarModelo(object sender, PropertyChangedEventArgs e)
        {
            var modelo = ModeloApresentacaoSeletor;
            var todas = string.IsNullOrEmpty(e.PropertyName);
            if (todas || e.PropertyName == nameof(IModeloApresentacaoSeletor.BarraStatus))
                LigarBarraStatus(modelo?.BarraStatus);
            if (todas || e.PropertyName == nameof(IModeloApresentacaoSeletor.BarraGrupoTelas))
                esquerda.Ligar(modelo?.BarraGrupoTelas);
            if (todas || e.PropertyName == nameof(IModeloApresentacaoSeletor.BarraTelas))
                direita.Ligar(modelo?.BarraTelas);
            if (todas || e.PropertyName == nameof(IModeloApresentacaoSeletor.ConteudoAtual))
                MostrarConteudo();
            if (todas || e.PropertyName == nameof(IModeloApresentacaoSeletor.BarrasLateraisVisiveis))
                esquerda.IsVisible = direita.IsVisible = modelo?.BarrasLateraisVisiveis ?? false;
        }

        void LigarBarraStatus(ModeloApresentacaoBarraStatus novo)
        {
            if (modeloStatus != null)
                modeloStatus.PropertyChanged -= AoMudarBarraStatus;
            modeloStatus = novo;
            if (modeloStatus != null)
                modeloStatus.PropertyChanged += AoMudarBarraStatus;
            MostrarBarraStatus();
        }

        void AoMudarBarraStatus(object sender, PropertyChangedEventArgs e) => MostrarBarraStatus();

        void MostrarBarraStatus()
        {
            status.Text = modeloStatus?.Titulo;
            status.TextColor = CorTextoBarraStatus;
            status.BackgroundColor = CorFundoPrimariaBarraStatus;
            barraStatus.BackgroundColor = CorFundoSecundariaBarraStatus;
            barraStatus.IsVisible = modeloStatus != null;
        }

        void MostrarConteudo()
        {
            var atual = ModeloApresentacaoSeletor?.ConteudoAtual;
            centro.Content = atual == null || AplicacaoConverter == null
                ? null
                : AplicacaoConverter.Convert(atual, typeof(View), null, CultureInfo.CurrentCulture) as View;
        }

        /// <summary>A side bar: one tappable cell per button of its model, in order, skipping empty slots.</summary>
        sealed class BarraLateral : ContentView
        {
            readonly StackLayout pilha = new StackLayout { Spacing = 0 };
            readonly List<CelulaBotao> celulas = new List<CelulaBotao>();
            ModeloApresentacaoBarraBotoesInterativos barra;
            INotifyCollectionChanged botoes;

            public BarraLateral()
            {
                Content = pilha;
            }

            public void Ligar(ModeloApresentacaoBarraBotoesInterativos nova)
            {
                if (barra != null)
                    barra.PropertyChanged -= AoMudarBarra;
                barra = nova;
                if (barra != null)
                    barra.PropertyChanged += AoMudarBarra;
                Montar();
            }

            void AoMudarBarra(object sender, PropertyChangedEventArgs e)
            {
                if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == nameof(barra.BotoesInterativos))
                    Montar();
            }

            void AoMudarBotoes(object sender, NotifyCollectionChangedEventArgs e) => Montar();

            void Montar()
            {
                Controls.Colecoes.Seguir(botoes, barra?.BotoesInterativos, AoMudarBotoes);
                botoes = barra?.BotoesInterativos;

                foreach (var celula in celulas)
                    celula.Desligar();
                celulas.Clear();
                pilha.Children.Clear();
                foreach (var botao in barra?.BotoesInterativos?.Where(b => b != null) ?? Enumerable.Empty<ModeloApresentacaoBotaoInterativo>())
                {
                    var celula = new CelulaBotao(botao);
                    celulas.Add(celula);
                    pilha.Children.Add(celula);
                }
            }
        }

        /// <summary>
        /// A bar button: its title, "Selecionado" while a selectable or two-phase button is
        /// selected, "Ligado"/"Desligado" for the power button; disabled while not Habilitado.
        /// </summary>
        sealed class CelulaBotao : Frame
        {
            readonly ModeloApresentacaoBotaoInterativo botao;
            readonly Label titulo = new Label { HorizontalTextAlignment = TextAlignment.Center };
            readonly Label estado = new Label { HorizontalTextAlignment = TextAlignment.Center };
            readonly Command acionar;

            public CelulaBotao(ModeloApresentacaoBotaoInterativo botao)
            {
                this.botao = botao;
                Padding = 5;
                HasShadow = false;
                Content = new StackLayout { Spacing = 0, Children = { titulo, estado } };
                acionar = new Command(botao.Acionar, () => botao.Habilitado);
                GestureRecognizers.Add(new TapGestureRecognizer { Command = acionar });
                botao.PropertyChanged += AoMudarBotao;
                Atualizar();
            }

            public void Desligar() => botao.PropertyChanged -= AoMudarBotao;

            void AoMudarBotao(object sender, PropertyChangedEventArgs e) => Atualizar();

            void Atualizar()
            {
                titulo.Text = botao.Titulo;
                IsEnabled = botao.Habilitado;
                acionar.ChangeCanExecute();
                switch (botao)
                {
                    case ModeloApresentacaoBotaoPower power:
                        estado.Text = power.Selecionado ? "Ligado" : "Desligado";
                        estado.IsVisible = true;
                        break;
                    case ModeloApresentacaoBotaoInterativoSelecionavel selecionavel:
                        estado.Text = "Selecionado";
                        estado.IsVisible = selecionavel.Selecionado;
                        break;
                    case ModeloApresentacaoBotaoInterativoBiFasico biFasico:
                        estado.Text = "Selecionado";
                        estado.IsVisible = biFasico.Selecionado;
                        break;
                    default:
                        estado.IsVisible = false;
                        break;
                }
            }
        }
    }
}
