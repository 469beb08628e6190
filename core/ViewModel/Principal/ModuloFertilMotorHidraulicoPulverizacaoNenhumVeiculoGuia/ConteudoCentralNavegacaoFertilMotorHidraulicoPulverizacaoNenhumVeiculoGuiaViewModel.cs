using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia
{
    // SHELL: compile-only placeholder, to be replaced by the real view model.
    public class ConteudoCentralNavegacaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaViewModel : PresentationModelBase<Void, Void>
    {
        public System.Windows.Input.ICommand ComandoCancelarBussola { get; set; }

        public System.Windows.Input.ICommand ComandoConfirmarBussola { get; set; }

        public System.Windows.Input.ICommand ComandoOcultarExibirBandeira { get; set; }

        public bool MenuBussola { get; set; }

        public bool MenuVistaAbre { get; set; }

        public bool MenuVistaFecha { get; set; }

        public Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.ModeloAplicacaoControladorVeiculoGuia ModeloAplicacaoControladorVeiculoGuia { get; set; }

        public System.Threading.Timer TimerRealinhar { get; set; }
    }
}
