/*
 * Edits the product tank's capacity and its alarm level. Both are read from the controller's
 * current parameters when the screen opens and, on Confirm, written to its editable parameters
 * before the parameter-change command runs.
 */
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao
{
    /// <summary>The product tank: its capacity and the level at which it alarms.</summary>
    public class ConfigurarTanqueProdutoViewModel : ModeloApresentacaoDeConfiguracao
    {
        readonly ModeloAplicacaoControladorFertil controlador;

        public ConfigurarTanqueProdutoViewModel(Dispositivo dispositivo)
        {
            controlador = dispositivo.ControladorFertil;
        }

        public float? NumCapacidadeDoTanque { get; set; }

        public float? NumProdutoNivelDeAlarme { get; set; }

        protected override void Carregar()
        {
            // Both values come from the first product's parameters and are copied as they are,
            // null included.
            NumCapacidadeDoTanque = controlador.Parametros.CapacidadeDoTanqueP1;
            NumProdutoNivelDeAlarme = controlador.Parametros.NivelDeAlarmeP1;
        }

        protected override void Salvar()
        {
            // Both fields are written before the command is executed, so they are already in place
            // when it runs.
            controlador.ParametrosEditavel.CapacidadeDoTanqueP1 = NumCapacidadeDoTanque;
            controlador.ParametrosEditavel.NivelDeAlarmeP1 = NumProdutoNivelDeAlarme;
            controlador.ComandoAlteraParametro.Execute(null);
        }
    }
}
