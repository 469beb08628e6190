// Stand-in for the maker's layout library: the settings of the selector's side bars, given as
// attached properties on the Seletor (replacement; the values are kept for a renderer).
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Seletor
{
    public enum ModoExibicaoBarra
    {
        Visivel,
        Expandido,
        ImagemTexto
    }

    public enum OrdenacaoBotoesBarraBotoesInterativos
    {
        Decrescente,
        Invertida,
        PontoMedioLimite
    }

    public static class ConfiguracaoBarraBotoesInterativosDireita
    {
        public static readonly BindableProperty AtributoFonteTituloBotoesProperty = Criar("AtributoFonteTituloBotoes", typeof(FontAttributes), FontAttributes.None);
        public static readonly BindableProperty AtributoFonteTituloBotoesBiFasicosProperty = Criar("AtributoFonteTituloBotoesBiFasicos", typeof(FontAttributes), FontAttributes.None);
        public static readonly BindableProperty CorBordaBotoesProperty = Criar("CorBordaBotoes", typeof(Color), Color.Default);
        public static readonly BindableProperty CorBordaBotoesBiFasicosProperty = Criar("CorBordaBotoesBiFasicos", typeof(Color), Color.Default);
        public static readonly BindableProperty CorFundoBotoesProperty = Criar("CorFundoBotoes", typeof(Color), Color.Default);
        public static readonly BindableProperty CorFundoBotoesBiFasicosProperty = Criar("CorFundoBotoesBiFasicos", typeof(Color), Color.Default);
        public static readonly BindableProperty CorFundoBotoesBiFasicosSelecionadoProperty = Criar("CorFundoBotoesBiFasicosSelecionado", typeof(Color), Color.Default);
        public static readonly BindableProperty CorFundoPressionadoProperty = Criar("CorFundoPressionado", typeof(Color), Color.Default);
        public static readonly BindableProperty CorFundoPrimariaProperty = Criar("CorFundoPrimaria", typeof(Color), Color.Default);
        public static readonly BindableProperty CorFundoSecundariaProperty = Criar("CorFundoSecundaria", typeof(Color), Color.Default);
        public static readonly BindableProperty CorTituloBotoesProperty = Criar("CorTituloBotoes", typeof(Color), Color.Default);
        public static readonly BindableProperty CorTituloBotoesBiFasicosProperty = Criar("CorTituloBotoesBiFasicos", typeof(Color), Color.Default);
        public static readonly BindableProperty ModoExibicaoBarraProperty = Criar("ModoExibicaoBarra", typeof(ModoExibicaoBarra), ModoExibicaoBarra.Visivel);
        public static readonly BindableProperty OrdenacaoBotoesBarraBotoesInterativosProperty = Criar("OrdenacaoBotoesBarraBotoesInterativos", typeof(OrdenacaoBotoesBarraBotoesInterativos), OrdenacaoBotoesBarraBotoesInterativos.Decrescente);
        public static readonly BindableProperty PosicaoInicialBotoesBarraProperty = Criar("PosicaoInicialBotoesBarra", typeof(int), 0);
        public static readonly BindableProperty QuantidadeMaximaBotoesBarraProperty = Criar("QuantidadeMaximaBotoesBarra", typeof(int), 7);
        public static readonly BindableProperty RaioBordaBotoesProperty = Criar("RaioBordaBotoes", typeof(float), 0f);
        public static readonly BindableProperty RaioBordaBotoesBiFasicosProperty = Criar("RaioBordaBotoesBiFasicos", typeof(float), 0f);

        public static FontAttributes GetAtributoFonteTituloBotoes(BindableObject b) => (FontAttributes)b.GetValue(AtributoFonteTituloBotoesProperty);
        public static void SetAtributoFonteTituloBotoes(BindableObject b, FontAttributes v) => b.SetValue(AtributoFonteTituloBotoesProperty, v);
        public static FontAttributes GetAtributoFonteTituloBotoesBiFasicos(BindableObject b) => (FontAttributes)b.GetValue(AtributoFonteTituloBotoesBiFasicosProperty);
        public static void SetAtributoFonteTituloBotoesBiFasicos(BindableObject b, FontAttributes v) => b.SetValue(AtributoFonteTituloBotoesBiFasicosProperty, v);
        public static Color GetCorBordaBotoes(BindableObject b) => (Color)b.GetValue(CorBordaBotoesProperty);
        public static void SetCorBordaBotoes(BindableObject b, Color v) => b.SetValue(CorBordaBotoesProperty, v);
        public static Color GetCorBordaBotoesBiFasicos(BindableObject b) => (Color)b.GetValue(CorBordaBotoesBiFasicosProperty);
        public static void SetCorBordaBotoesBiFasicos(BindableObject b, Color v) => b.SetValue(CorBordaBotoesBiFasicosProperty, v);
        public static Color GetCorFundoBotoes(BindableObject b) => (Color)b.GetValue(CorFundoBotoesProperty);
        public static void SetCorFundoBotoes(BindableObject b, Color v) => b.SetValue(CorFundoBotoesProperty, v);
        public static Color GetCorFundoBotoesBiFasicos(BindableObject b) => (Color)b.GetValue(CorFundoBotoesBiFasicosProperty);
        public static void SetCorFundoBotoesBiFasicos(BindableObject b, Color v) => b.SetValue(CorFundoBotoesBiFasicosProperty, v);
        public static Color GetCorFundoBotoesBiFasicosSelecionado(BindableObject b) => (Color)b.GetValue(CorFundoBotoesBiFasicosSelecionadoProperty);
        public static void SetCorFundoBotoesBiFasicosSelecionado(BindableObject b, Color v) => b.SetValue(CorFundoBotoesBiFasicosSelecionadoProperty, v);
        public static Color GetCorFundoPressionado(BindableObject b) => (Color)b.GetValue(CorFundoPressionadoProperty);
        public static void SetCorFundoPressionado(BindableObject b, Color v) => b.SetValue(CorFundoPressionadoProperty, v);
        public static Color GetCorFundoPrimaria(BindableObject b) => (Color)b.GetValue(CorFundoPrimariaProperty);
        public static void SetCorFundoPrimaria(BindableObject b, Color v) => b.SetValue(CorFundoPrimariaProperty, v);
        public static Color GetCorFundoSecundaria(BindableObject b) => (Color)b.GetValue(CorFundoSecundariaProperty);
        public static void SetCorFundoSecundaria(BindableObject b, Color v) => b.SetValue(CorFundoSecundariaProperty, v);
        public static Color GetCorTituloBotoes(BindableObject b) => (Color)b.GetValue(CorTituloBotoesProperty);
        public static void SetCorTituloBotoes(BindableObject b, Color v) => b.SetValue(CorTituloBotoesProperty, v);
        public static Color GetCorTituloBotoesBiFasicos(BindableObject b) => (Color)b.GetValue(CorTituloBotoesBiFasicosProperty);
        public static void SetCorTituloBotoesBiFasicos(BindableObject b, Color v) => b.SetValue(CorTituloBotoesBiFasicosProperty, v);
        public static ModoExibicaoBarra GetModoExibicaoBarra(BindableObject b) => (ModoExibicaoBarra)b.GetValue(ModoExibicaoBarraProperty);
        public static void SetModoExibicaoBarra(BindableObject b, ModoExibicaoBarra v) => b.SetValue(ModoExibicaoBarraProperty, v);
        public static OrdenacaoBotoesBarraBotoesInterativos GetOrdenacaoBotoesBarraBotoesInterativos(BindableObject b) => (OrdenacaoBotoesBarraBotoesInterativos)b.GetValue(OrdenacaoBotoesBarraBotoesInterativosProperty);
        public static void SetOrdenacaoBotoesBarraBotoesInterativos(BindableObject b, OrdenacaoBotoesBarraBotoesInterativos v) => b.SetValue(OrdenacaoBotoesBarraBotoesInterativosProperty, v);
        public static int GetPosicaoInicialBotoesBarra(BindableObject b) => (int)b.GetValue(PosicaoInicialBotoesBarraProperty);
        public static void SetPosicaoInicialBotoesBarra(BindableObject b, int v) => b.SetValue(PosicaoInicialBotoesBarraProperty, v);
        public static int GetQuantidadeMaximaBotoesBarra(BindableObject b) => (int)b.GetValue(QuantidadeMaximaBotoesBarraProperty);
        public static void SetQuantidadeMaximaBotoesBarra(BindableObject b, int v) => b.SetValue(QuantidadeMaximaBotoesBarraProperty, v);
        public static float GetRaioBordaBotoes(BindableObject b) => (float)b.GetValue(RaioBordaBotoesProperty);
        public static void SetRaioBordaBotoes(BindableObject b, float v) => b.SetValue(RaioBordaBotoesProperty, v);
        public static float GetRaioBordaBotoesBiFasicos(BindableObject b) => (float)b.GetValue(RaioBordaBotoesBiFasicosProperty);
        public static void SetRaioBordaBotoesBiFasicos(BindableObject b, float v) => b.SetValue(RaioBordaBotoesBiFasicosProperty, v);

        static BindableProperty Criar(string nome, System.Type tipo, object padrao) =>
            BindableProperty.CreateAttached(nome, tipo, typeof(ConfiguracaoBarraBotoesInterativosDireita), padrao);
    }

    public static class ConfiguracaoBarraBotoesInterativosEsquerda
    {
        public static readonly BindableProperty CorFundoBotoesBiFasicosProperty = Criar("CorFundoBotoesBiFasicos", typeof(Color), Color.Default);
        public static readonly BindableProperty CorFundoBotoesBiFasicosSelecionadoProperty = Criar("CorFundoBotoesBiFasicosSelecionado", typeof(Color), Color.Default);
        public static readonly BindableProperty CorFundoPressionadoProperty = Criar("CorFundoPressionado", typeof(Color), Color.Default);
        public static readonly BindableProperty CorTituloBotoesBiFasicosProperty = Criar("CorTituloBotoesBiFasicos", typeof(Color), Color.Default);
        public static readonly BindableProperty CorTituloBotoesBiFasicosSelecionadoProperty = Criar("CorTituloBotoesBiFasicosSelecionado", typeof(Color), Color.Default);
        public static readonly BindableProperty OrdenacaoBotoesBarraBotoesInterativosProperty = Criar("OrdenacaoBotoesBarraBotoesInterativos", typeof(OrdenacaoBotoesBarraBotoesInterativos), OrdenacaoBotoesBarraBotoesInterativos.Decrescente);
        public static readonly BindableProperty PosicaoInicialBotoesBarraProperty = Criar("PosicaoInicialBotoesBarra", typeof(int), 0);
        public static readonly BindableProperty QuantidadeMaximaBotoesBarraProperty = Criar("QuantidadeMaximaBotoesBarra", typeof(int), 7);

        public static Color GetCorFundoBotoesBiFasicos(BindableObject b) => (Color)b.GetValue(CorFundoBotoesBiFasicosProperty);
        public static void SetCorFundoBotoesBiFasicos(BindableObject b, Color v) => b.SetValue(CorFundoBotoesBiFasicosProperty, v);
        public static Color GetCorFundoBotoesBiFasicosSelecionado(BindableObject b) => (Color)b.GetValue(CorFundoBotoesBiFasicosSelecionadoProperty);
        public static void SetCorFundoBotoesBiFasicosSelecionado(BindableObject b, Color v) => b.SetValue(CorFundoBotoesBiFasicosSelecionadoProperty, v);
        public static Color GetCorFundoPressionado(BindableObject b) => (Color)b.GetValue(CorFundoPressionadoProperty);
        public static void SetCorFundoPressionado(BindableObject b, Color v) => b.SetValue(CorFundoPressionadoProperty, v);
        public static Color GetCorTituloBotoesBiFasicos(BindableObject b) => (Color)b.GetValue(CorTituloBotoesBiFasicosProperty);
        public static void SetCorTituloBotoesBiFasicos(BindableObject b, Color v) => b.SetValue(CorTituloBotoesBiFasicosProperty, v);
        public static Color GetCorTituloBotoesBiFasicosSelecionado(BindableObject b) => (Color)b.GetValue(CorTituloBotoesBiFasicosSelecionadoProperty);
        public static void SetCorTituloBotoesBiFasicosSelecionado(BindableObject b, Color v) => b.SetValue(CorTituloBotoesBiFasicosSelecionadoProperty, v);
        public static OrdenacaoBotoesBarraBotoesInterativos GetOrdenacaoBotoesBarraBotoesInterativos(BindableObject b) => (OrdenacaoBotoesBarraBotoesInterativos)b.GetValue(OrdenacaoBotoesBarraBotoesInterativosProperty);
        public static void SetOrdenacaoBotoesBarraBotoesInterativos(BindableObject b, OrdenacaoBotoesBarraBotoesInterativos v) => b.SetValue(OrdenacaoBotoesBarraBotoesInterativosProperty, v);
        public static int GetPosicaoInicialBotoesBarra(BindableObject b) => (int)b.GetValue(PosicaoInicialBotoesBarraProperty);
        public static void SetPosicaoInicialBotoesBarra(BindableObject b, int v) => b.SetValue(PosicaoInicialBotoesBarraProperty, v);
        public static int GetQuantidadeMaximaBotoesBarra(BindableObject b) => (int)b.GetValue(QuantidadeMaximaBotoesBarraProperty);
        public static void SetQuantidadeMaximaBotoesBarra(BindableObject b, int v) => b.SetValue(QuantidadeMaximaBotoesBarraProperty, v);

        static BindableProperty Criar(string nome, System.Type tipo, object padrao) =>
            BindableProperty.CreateAttached(nome, tipo, typeof(ConfiguracaoBarraBotoesInterativosEsquerda), padrao);
    }
}
