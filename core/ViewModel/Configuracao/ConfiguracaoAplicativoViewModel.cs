using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao
{
    // SHELL: compile-only placeholder, to be replaced by the real view model.
    public class ConfiguracaoAplicativoViewModel : PresentationModelBase<Void, Void>
    {
        public System.Windows.Input.ICommand BtnConfigurarTanque { get; set; }

        public System.Windows.Input.ICommand BtnConfigurarVelocidade { get; set; }

        public System.Windows.Input.ICommand BtnVoltar { get; set; }
    }
}
