/*
 * Edits the working speed by reading it from the controller's parameters when the screen opens
 * and, on Confirm, writing it to the editable parameters and then running the parameter-change
 * command.
 */
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao
{
    /// <summary>The speed the application assumes while working, km/h.</summary>
    public class ConfigurarVelocidadeDeTrabalhoViewModel : ModeloApresentacaoDeConfiguracao
    {
        readonly ModeloAplicacaoControladorFertil controlador;

        public ConfigurarVelocidadeDeTrabalhoViewModel(Dispositivo dispositivo)
        {
            controlador = dispositivo.ControladorFertil;
        }

        public float? NumVelocidadeTeoricaDeTrabalho { get; set; }

        protected override void Carregar() =>
            NumVelocidadeTeoricaDeTrabalho = controlador.Parametros.VelocidadeTeoricaDeTrabalho;

        protected override void Salvar()
        {
            // The field may be null; it is written as it stands, and only then is the command
            // executed.
            controlador.ParametrosEditavel.VelocidadeTeoricaDeTrabalho = NumVelocidadeTeoricaDeTrabalho;
            controlador.ComandoAlteraParametro.Execute(null);
        }
    }
}
