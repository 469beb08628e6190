using System.Collections.Generic;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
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
            yield return CreateSingleton<ConfiguracaoAplicativoViewModel>();
            yield return CreateSingleton<ConfigurarTanqueProdutoViewModel>();
            yield return CreateSingleton<ConfigurarVelocidadeDeTrabalhoViewModel>();
            yield return CreateSingleton<FaixaDeErroDaDoseViewModel>();
            yield return CreateSingleton<InerciaDoCorteDeSecaoViewModel>();
            yield return CreateSingleton<ConfiguracaoDePulsosViewModel>();
            yield return CreateSingleton<ConfiguracaoDeControleViewModel>();
            yield return CreateSingleton<ConfiguracaoDeEnderecoViewModel>();
            yield return CreateSingleton<ConfiguracaoEnderecoDiscoViewModel>();
            yield return CreateSingleton<ConfiguracaoEnderecoSensorDeTrabalhoViewModel>();
            yield return CreateSingleton<ConfigurarAntenaViewModel>();
            yield return CreateSingleton<EncherTanqueViewModel>();

            // Information and electronics address screens.

            // Tests and calibration checks.

            // Pop-ups.

            // Main menu reached from sign-in.
        }
    }
}
