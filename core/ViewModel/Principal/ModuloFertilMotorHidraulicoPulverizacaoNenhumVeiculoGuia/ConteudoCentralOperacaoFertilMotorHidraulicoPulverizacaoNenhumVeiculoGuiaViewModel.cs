using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia
{
    // SHELL: compile-only placeholder, to be replaced by the real view model.
    public class ConteudoCentralOperacaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaViewModel : PresentationModelBase<Void, Void>
    {
        public Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ConfiguracaoFertil ConfiguracaoFertil { get; set; }

        public Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.MenusInterativosDoPopUp MenusInterativosDoPopUp { get; set; }

        public Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.ModeloAplicacaoControladorFertilMotorHidraulico ModeloAplicacaoControladorFertilMotorHidraulico { get; set; }
    }
}
