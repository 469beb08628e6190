/*
 * Lists the types the fertilizer core resolves from its dependency container and registers every
 * one of them as a singleton, so one instance of the machine model and one of each screen's view
 * model is shared by everything that asks for it. The registrations come from a lazy iterator that
 * is handed to the ImmutableContainerBuilder base constructor. The configuration, address and
 * calibration view models that take a Dispositivo in their constructors all receive that same
 * instance. The alarm screen receives the same guide-module selector that is registered in the
 * module group.
 */
using System.Collections.Generic;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Avaliacao;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Informacao;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilHidraulico;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilNenhum;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Teste;
using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Controladores.ModeloAplicacao;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.InversaoDependencia
{
    /// <summary>The machine and the view models, one instance each.</summary>
    public class FertilCoreContainerBuilder : ImmutableContainerBuilder
    {
        /// <summary>
        /// The iterator is passed without being evaluated, so no registration is created until the
        /// base enumerates it. Enumerating it a second time would run the method again and call
        /// CreateSingleton again for every entry.
        /// </summary>
        public FertilCoreContainerBuilder() : base(Registros())
        {
        }

        /// <summary>
        /// Static so it can be called in the constructor initializer, before the instance exists.
        /// Each yield supplies one registration, in the order listed.
        /// </summary>
        static IEnumerable<ContainerRegistration> Registros()
        {
            // The machine model. As a singleton, its controller and sensors are shared by every
            // view model below that takes a Dispositivo, and it keeps its state for as long as the
            // container lives.
            yield return CreateSingleton<Dispositivo>();
            yield return CreateSingleton<ModeloApresentacaoPrincipal>();

            // Modules: selectors and their central contents.
            yield return CreateSingleton<SeletorFertilMotorHidraulico>();
            // Each module group pairs a selector with four central contents, one for each
            // EnumTelaRoot value: configuration, operation, navigation and report.
            yield return CreateSingleton<ConteudoCentralConfiguracaoFertilMotorHidraulicoViewModel>();
            yield return CreateSingleton<ConteudoCentralOperacaoFertilMotorHidraulicoViewModel>();
            yield return CreateSingleton<ConteudoCentralNavegacaoFertilMotorHidraulicoViewModel>();
            yield return CreateSingleton<ConteudoCentralRelatorioFertilMotorHidraulicoViewModel>();
            yield return CreateSingleton<SeletorFertilNenhum>();
            yield return CreateSingleton<ConteudoCentralConfiguracaoFertilNenhumViewModel>();
            yield return CreateSingleton<ConteudoCentralOperacaoFertilNenhumViewModel>();
            yield return CreateSingleton<ConteudoCentralNavegacaoFertilNenhumViewModel>();
            yield return CreateSingleton<ConteudoCentralRelatorioFertilNenhumViewModel>();
            // The guide module's selector. Because it is a singleton, AlarmeViewModel receives
            // this very instance in its constructor, so the alarm screen shows that module's live
            // state.
            yield return CreateSingleton<SeletorFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia>();
            yield return CreateSingleton<ConteudoCentralConfiguracaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaViewModel>();
            yield return CreateSingleton<ConteudoCentralOperacaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaViewModel>();
            yield return CreateSingleton<ConteudoCentralNavegacaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaViewModel>();
            yield return CreateSingleton<ConteudoCentralRelatorioFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaViewModel>();
            // Depends on the guide-module selector registered just above it.
            yield return CreateSingleton<AlarmeViewModel>();
            yield return CreateSingleton<PaginaListaDeLinhasRetaPopUpViewModel>();
            yield return CreateSingleton<PaginaListaDeLinhasCurvaPopUpViewModel>();

            // Settings screens.
            yield return CreateSingleton<ConfiguracaoAplicativoViewModel>();
            // Because the settings screens are singletons, their fields keep their values between
            // openings. Their Carregar overrides are what refill those fields from the
            // controller's applied parameters.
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
            yield return CreateSingleton<ConfiguracaoDeInstalacaoViewModel>();
            yield return CreateSingleton<ConfigurarProdutoViewModel>();
            yield return CreateSingleton<ConfigurarSensorDeTrabalhoViewModel>();
            yield return CreateSingleton<ConfigurarControleDoDiscoDistribuicaoViewModel>();
            yield return CreateSingleton<ConfigurarSecaoViewModel>();
            // These two generic view models are registered closed over object for both type
            // arguments. Only that closed type is registered here; no other type arguments are.
            yield return CreateSingleton<TamanhoDasSecoesViewModel<object, object>>();
            yield return CreateSingleton<DistanciaEntreGpsAplicacaoViewModel<object, object>>();
            yield return CreateSingleton<DoseTeoricaViewModel>();
            yield return CreateSingleton<EstimarVazaoOleoViewModel>();

            // Information and electronics address screens.
            yield return CreateSingleton<InformacaoDoSistemaViewModel>();
            yield return CreateSingleton<InformacaoDoGpsViewModel>();
            yield return CreateSingleton<EnderecoDaEletronicaProdutoViewModel>();
            // The screen that the disc configuration's address button opens through BotaoDeTela.
            yield return CreateSingleton<EnderecoDaEletronicaDiscoViewModel>();
            yield return CreateSingleton<EnderecoDaEletronicaSensorDeTrabalhoViewModel>();

            // Tests and calibration checks.
            yield return CreateSingleton<TesteDeRpmMaximoSecaoViewModel>();
            yield return CreateSingleton<TesteDeCalibracaoSecaoViewModel>();
            yield return CreateSingleton<TesteDePesoSecaoViewModel>();
            // Both calibration checks subscribe to the sensors' PropertyChanged in their base
            // constructor. As singletons, each one subscribes once and keeps following the
            // readings for the container's lifetime.
            yield return CreateSingleton<AvaliarCalibracaoSecaoViewModel>();
            yield return CreateSingleton<AvaliarCalibracaoProdutoViewModel>();

            // Pop-ups.
            yield return CreateSingleton<AvisoDeSensorTrabalhoPopUpViewModel>();
            // Pop-up view models are single shared instances too, so any state a pop-up keeps
            // carries over to its next opening.
            yield return CreateSingleton<AvisoDeVelocidadeTrabalhoPopUpViewModel>();
            yield return CreateSingleton<AvisoVazaoDeOleoCilindradaPopUpViewModel>();
            yield return CreateSingleton<AvisoVazaoDeOleoValorRpmPopUpViewModel>();
            yield return CreateSingleton<AvisoVazaoDeOleoVazaoPopUpViewModel>();
            yield return CreateSingleton<DiscoEnderecoPopUpViewModel>();
            yield return CreateSingleton<SensorDeTrabalhoPopUpViewModel>();
            yield return CreateSingleton<CorteEnderecoPopUpViewModel>();
            yield return CreateSingleton<MotorConfiguracaoAvancadaPopUpViewModel>();
            yield return CreateSingleton<AvisoTesteRpmPopUpViewModel>();
            yield return CreateSingleton<AvisoTesteCalibracaoPopUpViewModel>();
            yield return CreateSingleton<AvisoTesteDePesoPopUpViewModel>();

            // Main menu reached from sign-in.
            yield return CreateSingleton<RootViewModel>();
            // The pop-ups of the root menu. Each is one shared instance, whichever menu opens it.
            yield return CreateSingleton<TanqueRootOperacaoPopUpViewModel>();
            yield return CreateSingleton<SistemaPopUpViewModel>();
            yield return CreateSingleton<GpsPopUpViewModel>();
            yield return CreateSingleton<MotorRootPopUpViewModel>();
            yield return CreateSingleton<ControladorRootPopUpViewModel>();
            yield return CreateSingleton<RootProdutoPopUpViewModel>();
            yield return CreateSingleton<ProdutoRootConfiguracaoAvancadaPopUpViewModel>();
            yield return CreateSingleton<ProdutoConfiguracaoAvancadaPopUpViewModel>();
            yield return CreateSingleton<RootCortePopUpViewModel>();
            yield return CreateSingleton<RootDiscoPopUpViewModel>();
        }
    }
}
