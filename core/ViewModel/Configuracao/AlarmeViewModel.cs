/*
 * Shows the guide module's alarms by handing the view that module's selector as its
 * ConfiguracaoFertil. The back button finishes the screen with no result.
 */
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao
{
    /// <summary>The alarm history of the guide module (its "Alarme" button): the critical alarms.</summary>
    public class AlarmeViewModel : PresentationModelBase<Void, Void>
    {
        /// <summary>
        /// The selector is a container singleton, so this is the guide module's own instance and
        /// not a separate one.
        /// </summary>
        public AlarmeViewModel(SeletorFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia modulo)
        {
            ConfiguracaoFertil = modulo;
            BtnVoltar = new SynchronizedCommand(() => Finish(Void.Value));
        }

        public SynchronizedCommand BtnVoltar { get; }

        public ConfiguracaoFertil ConfiguracaoFertil { get; }
    }
}
