using System.Collections.Generic;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel;
using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Controladores.ModeloAplicacao;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.InversaoDependencia
{
    /// <summary>The machine and the view models, one instance each.</summary>
    public class FertilCoreContainerBuilder : ImmutableContainerBuilder
    {
        public FertilCoreContainerBuilder() : base(Registros())
        {
        }

        static IEnumerable<ContainerRegistration> Registros()
        {
            yield return CreateSingleton<Dispositivo>();
            yield return CreateSingleton<ModeloApresentacaoPrincipal>();

            // Modules: selectors and their central contents.

            // Settings screens.

            // Information and electronics address screens.

            // Tests and calibration checks.

            // Pop-ups.

            // Main menu reached from sign-in.
        }
    }
}
