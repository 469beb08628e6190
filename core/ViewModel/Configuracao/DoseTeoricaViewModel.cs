using Solribex.Maquina.Controladores.ModeloAplicacao;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao
{
    /// <summary>
    /// The theoretical doses of the product; with variable-rate control the screen also shows the
    /// prescription map, which the view imports, zooms and centres.
    /// </summary>
    public class DoseTeoricaViewModel : ModeloApresentacaoDeConfiguracao
    {
        readonly Dispositivo dispositivo;

        public DoseTeoricaViewModel(Dispositivo dispositivo)
        {
            this.dispositivo = dispositivo;
        }

        /// <summary>Dose 1, kg/ha.</summary>
        public float? NumDoseTeorica { get; set; }

        /// <summary>Dose 2, kg/ha.</summary>
        public float? NumDoseTeorica2 { get; set; }

        /// <summary>The machine has variable-rate control (set on the installation screen).</summary>
        public bool TaxaVariadaBoleano { get; set; }

        protected override void Carregar()
        {
            var parametros = dispositivo.ControladorFertil.Parametros;
            NumDoseTeorica = parametros.Dose1;
            NumDoseTeorica2 = parametros.Dose2;
            TaxaVariadaBoleano = parametros.ControleTaxaVariada;
        }

        protected override void Salvar()
        {
            var controlador = dispositivo.ControladorFertil;
            controlador.ParametrosEditavel.Dose1 = NumDoseTeorica;
            controlador.ParametrosEditavel.Dose2 = NumDoseTeorica2;
            controlador.ComandoAlteraParametro.Execute(null);
        }
    }
}
