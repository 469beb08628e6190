using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia
{
    // SHELL: compile-only placeholder, to be replaced by the real view model.
    public class ConteudoCentralRelatorioFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaViewModel : PresentationModelBase<Void, Void>
    {
        public bool MenuVistaAbre { get; set; }

        public bool MenuVistaFecha { get; set; }
    }
}
