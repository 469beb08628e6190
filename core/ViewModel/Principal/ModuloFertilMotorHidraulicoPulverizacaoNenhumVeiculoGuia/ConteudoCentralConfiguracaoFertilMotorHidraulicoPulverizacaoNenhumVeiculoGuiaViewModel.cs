using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia
{
    // SHELL: compile-only placeholder, to be replaced by the real view model.
    public class ConteudoCentralConfiguracaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaViewModel : PresentationModelBase<Void, Void>
    {
        public System.Windows.Input.ICommand ComandoConfiguracao { get; set; }

        public System.Windows.Input.ICommand ComandoConfiguracaoBarraDeLuz { get; set; }

        public System.Windows.Input.ICommand ComandoConfiguracaoDeSecao { get; set; }

        public System.Windows.Input.ICommand ComandoConfiguracaoDeslocamentoDeAntena { get; set; }

        public System.Windows.Input.ICommand ComandoConfiguracaoProduto { get; set; }

        public System.Windows.Input.ICommand ComandoConfigurarAntena { get; set; }

        public System.Windows.Input.ICommand ComandoConfigurarGuia { get; set; }

        public System.Windows.Input.ICommand ComandoConfigurarImplemento { get; set; }

        public System.Windows.Input.ICommand ComandoInformacaoDoDispositivo { get; set; }

        public System.Windows.Input.ICommand ComandoInformacaoGps { get; set; }

        public bool Esperar { get; set; }

        public Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.MenusInterativosDoPopUp MenusInterativosDoPopUp { get; set; }
    }
}
