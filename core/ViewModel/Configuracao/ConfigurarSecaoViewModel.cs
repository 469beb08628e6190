using System.Globalization;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao
{
    /// <summary>
    /// The implement's sections: their width and the distance from the GPS to the application,
    /// each entered on its own screen, which hands the value back here.
    /// </summary>
    public class ConfigurarSecaoViewModel : ModeloApresentacaoDeConfiguracao
    {
        readonly Dispositivo dispositivo;

        public ConfigurarSecaoViewModel(Dispositivo dispositivo)
        {
            this.dispositivo = dispositivo;
            BtnTamanhoDasSecoes = new SynchronizedCommand(async () =>
                NumTamanhoSecoes = Ler(await Contexto.RunAsync<TamanhoDasSecoesViewModel<object, object>, object, object>(NumTamanhoSecoes).WithSync()) ?? NumTamanhoSecoes);
            BtnDistanciaEntreGpsAplicacao = new SynchronizedCommand(async () =>
                NumDistanciaGps = Ler(await Contexto.RunAsync<DistanciaEntreGpsAplicacaoViewModel<object, object>, object, object>(NumDistanciaGps).WithSync()) ?? NumDistanciaGps);
        }

        /// <summary>Width of each section, m.</summary>
        public float? NumTamanhoSecoes { get; set; }

        public SynchronizedCommand BtnTamanhoDasSecoes { get; }

        /// <summary>Distance from the GPS to the application, m.</summary>
        public float? NumDistanciaGps { get; set; }

        public SynchronizedCommand BtnDistanciaEntreGpsAplicacao { get; }

        protected override void Carregar()
        {
            var parametros = dispositivo.ControladorFertil.Parametros;
            NumTamanhoSecoes = parametros.TamanhoDasSecoes;
            NumDistanciaGps = parametros.DistanciaEntreGpsAplicacao;
        }

        protected override void Salvar()
        {
            var controlador = dispositivo.ControladorFertil;
            controlador.ParametrosEditavel.TamanhoDasSecoes = NumTamanhoSecoes;
            controlador.ParametrosEditavel.DistanciaEntreGpsAplicacao = NumDistanciaGps;
            controlador.ComandoAlteraParametro.Execute(null);
        }

        /// <summary>The number typed on a child screen ("," or "." as decimal separator); null when it gave none.</summary>
        internal static float? Ler(object valor) =>
            float.TryParse((valor as string)?.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out var numero)
                ? numero
                : (float?)null;
    }
}
