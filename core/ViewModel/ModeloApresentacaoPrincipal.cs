using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel
{
    /// <summary>The main page: it opens the work module; back leaves the app.</summary>
    public class ModeloApresentacaoPrincipal : PresentationModelBase<Void, Void>
    {
        readonly Dispositivo dispositivo;

        public ModeloApresentacaoPrincipal(Dispositivo dispositivo)
        {
            this.dispositivo = dispositivo;
            BtnVoltar = new SynchronizedCommand(() => Finish(Void.Value));
        }

        public SynchronizedCommand BtnVoltar { get; }

        /// <summary>"Fertil+Guia": opens the module that fits the machine.</summary>
        public SynchronizedCommand ComandoConfiguracao4 { get; }
    }
}
