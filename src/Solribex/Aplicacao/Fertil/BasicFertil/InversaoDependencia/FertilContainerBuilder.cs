/*
 * Assembles the dependency container from three builders: a Xamarin.Forms view builder, a nested
 * builder that registers this app's pages, views and pop-ups, and FertilCoreContainerBuilder.
 * FertilContainerBuilder passes them to its ImmutableContainerBuilder base as one sequence. The
 * nested ApresentacaoFertilContainerBuilder passes its list of ContainerRegistration entries to
 * the same base type in the same way. Both lists are iterator methods, so no builder or
 * registration object exists until the base enumerates the sequence. A new page type is added by
 * writing one more CreateSingleton line in the nested builder, normally followed by
 * WithAbstractions like its neighbours.
 */
using System.Collections.Generic;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.InversaoDependencia;
using Solribex.Aplicacao.Fertil.BasicFertil.View;
using Solribex.Aplicacao.Fertil.BasicFertil.View.Avaliacao;
using Solribex.Aplicacao.Fertil.BasicFertil.View.Configuracao;
using Solribex.Aplicacao.Fertil.BasicFertil.View.Informacao;
using Solribex.Aplicacao.Fertil.BasicFertil.View.PopUp;
using Solribex.Aplicacao.Fertil.BasicFertil.View.Principal.ModuloFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView;
using Solribex.Aplicacao.Fertil.BasicFertil.View.Principal.ModuloFertilMotorHidraulicoView;
using Solribex.Aplicacao.Fertil.BasicFertil.View.Principal.ModuloFertilNenhumView;
using Solribex.Aplicacao.Fertil.BasicFertil.View.Teste;
using Solribex.Infraestrutura.Dependency;
using Solribex.Presentation.View.XamarinForms.DependencyInversion;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Fertil.BasicFertil.InversaoDependencia
{
    /// <summary>
    /// Adds no registrations of its own. It only combines the sub-builders yielded by GetBuilders.
    /// </summary>
    public class FertilContainerBuilder : ImmutableContainerBuilder
    {
        /// <summary>
        /// GetBuilders is static because a constructor initializer runs before the instance exists
        /// and cannot call instance members.
        /// </summary>
        public FertilContainerBuilder() : base(GetBuilders())
        {

        }

        /// <summary>
        /// Iterator method. The three builders are created lazily, in the listed order, each time
        /// the sequence is enumerated, so enumerating it twice yields new builder instances.
        /// </summary>
        static IEnumerable<ContainerBuilder> GetBuilders()
        {
            // The named argument sets usarIoneFontAwesome to false for this application's view
            // builder.
            yield return new XamarinFormsViewContainerBuilder(usarIoneFontAwesome: false);
            // Builds the presentation registrations listed in the nested class below.
            yield return new ApresentacaoFertilContainerBuilder();
            yield return new FertilCoreContainerBuilder();
           
        }

        /// <summary>
        /// Nested types are private by default, so only FertilContainerBuilder can create this
        /// builder. It gathers every view and pop-up registration of the app into one
        /// ContainerBuilder.
        /// </summary>
        sealed class ApresentacaoFertilContainerBuilder : ImmutableContainerBuilder
        {
            /// <summary>
            /// WithAbstractions is applied here to the whole sequence, on top of the per-entry
            /// calls inside GetContainerRegistrations.
            /// </summary>
            public ApresentacaoFertilContainerBuilder() : base(GetContainerRegistrations().WithAbstractions())
            {

            }

            /// <summary>
            /// Yields one registration per type, with no conditions, so every listed type is
            /// registered each time the sequence is enumerated. Blank lines and #region blocks only
            /// group the entries and have no effect on the result.
            /// </summary>
            static IEnumerable<ContainerRegistration> GetContainerRegistrations()
            {
                // This is the only entry that is not followed by its own WithAbstractions call. It
                // still goes through the sequence-wide call in the constructor.
                yield return CreateSingleton<PaginaPrincipal>();
                // The main menu the sign-in starts.
                yield return CreateSingleton<Root>().WithAbstractions();
                yield return CreateSingleton<ConfigurarAntena>().WithAbstractions();
              
                // From here on each entry uses the same CreateSingleton<T>().WithAbstractions()
                // form. Entries reach the base in exactly the order they are written.
                yield return CreateSingleton<ConfiguracaoAplicativo>().WithAbstractions();
                yield return CreateSingleton<ConfigurarSensorDeTrabalho>().WithAbstractions();
                yield return CreateSingleton<ConfigurarVelocidadeDeTrabalho>().WithAbstractions();
                yield return CreateSingleton<ConfigurarTanqueProduto>().WithAbstractions();
                yield return CreateSingleton<FaixaDeErroDaDose>().WithAbstractions();
                yield return CreateSingleton<ConfiguracaoDeInstalacao>().WithAbstractions();
                yield return CreateSingleton<ConfiguracaoDeEndereco>().WithAbstractions();
                yield return CreateSingleton<ConfiguracaoDePulsos>().WithAbstractions();
                yield return CreateSingleton<ConfiguracaoDeControle>().WithAbstractions();
                yield return CreateSingleton<ConfigurarSecao>().WithAbstractions();
                yield return CreateSingleton<ConfigurarProduto>().WithAbstractions();
                yield return CreateSingleton<ConfiguracaoEnderecoDisco>().WithAbstractions();
                yield return CreateSingleton<ConfiguracaoEnderecoSensorDeTrabalho>().WithAbstractions();
                yield return CreateSingleton<ConfigurarControleDoDiscoDistribuicao>().WithAbstractions();
                yield return CreateSingleton<EstimarVazaoOleo>().WithAbstractions();
                yield return CreateSingleton<EncherTanque>().WithAbstractions();
                yield return CreateSingleton<DoseTeorica>().WithAbstractions();
                yield return CreateSingleton<Alarme>().WithAbstractions();              
                yield return CreateSingleton<TamanhoDasSecoes>().WithAbstractions();
                yield return CreateSingleton<DistanciaEntreGpsAplicacao>().WithAbstractions();
                yield return CreateSingleton<InerciaDoCorteDeSecao>().WithAbstractions();
                yield return CreateSingleton<ConfiguracaoAvancadaVeiculo>().WithAbstractions();


                yield return CreateSingleton<InformacaoDoSistema>().WithAbstractions();
                yield return CreateSingleton<EnderecoDaEletronicaProduto>().WithAbstractions();
                yield return CreateSingleton<EnderecoDaEletronicaDisco>().WithAbstractions();
                yield return CreateSingleton<EnderecoDaEletronicaSensorDeTrabalho>().WithAbstractions();
                yield return CreateSingleton<InformacaoDoGps>().WithAbstractions();

                yield return CreateSingleton<TesteDeCalibracaoSecao>().WithAbstractions();
                yield return CreateSingleton<TesteDeRpmMaximoSecao>().WithAbstractions();
                yield return CreateSingleton<TesteDePesoSecao>().WithAbstractions();

                yield return CreateSingleton<AvaliarCalibracaoSecao>().WithAbstractions();
                yield return CreateSingleton<AvaliarCalibracaoProduto>().WithAbstractions();

                // The pop-up types are registered with the same pattern as the pages. Their names
                // end in PopUp, and they are listed after the pages.
                yield return CreateSingleton<AvisoDeVelocidadeTrabalhoPopUp>().WithAbstractions();
                yield return CreateSingleton<MotorConfiguracaoAvancadaPopUp>().WithAbstractions();
                yield return CreateSingleton<AvisoDeSensorTrabalhoPopUp>().WithAbstractions();
                yield return CreateSingleton<AvisoVazaoDeOleoCilindradaPopUp>().WithAbstractions();
                yield return CreateSingleton<AvisoVazaoDeOleoValorRpmPopUp>().WithAbstractions();
                yield return CreateSingleton<AvisoVazaoDeOleoVazaoPopUp>().WithAbstractions();
                yield return CreateSingleton<AvisoTesteRpmPopUp>().WithAbstractions();
                yield return CreateSingleton<AvisoTesteCalibracaoPopUp>().WithAbstractions();
                yield return CreateSingleton<AvisoTesteDePesoPopUp>().WithAbstractions();
                yield return CreateSingleton<DiscoEnderecoPopUp>().WithAbstractions();
                yield return CreateSingleton<SensorTrabalhoPopUp>().WithAbstractions();
                yield return CreateSingleton<CorteEnderecoPopUp>().WithAbstractions();
                yield return CreateSingleton<TanqueRootOperacaoPopUp>().WithAbstractions();
                yield return CreateSingleton<SistemaPopUp>().WithAbstractions();
                yield return CreateSingleton<GpsPopUp>().WithAbstractions();
                yield return CreateSingleton<MotorRootPopUp>().WithAbstractions();
                yield return CreateSingleton<ControladorRootPopUp>().WithAbstractions();
                yield return CreateSingleton<RootProdutoPopUp>().WithAbstractions();
                yield return CreateSingleton<ProdutoRootConfiguracaoAvancadaPopUp>().WithAbstractions();
                yield return CreateSingleton<ProdutoConfiguracaoAvancadaPopUp>().WithAbstractions();
                yield return CreateSingleton<RootCortePopUp>().WithAbstractions();
                yield return CreateSingleton<RootDiscoPopUp>().WithAbstractions();

				yield return CreateSingleton<PaginaListaDeLinhasRetaPopUp>().WithAbstractions();
                yield return CreateSingleton<PaginaListaDeLinhasCurvaPopUp>().WithAbstractions();

                #region  Modulo Principal

                #region Fertil
                
                #region Motor/Bomba Hidrulico,Todos/Todos,Baixo/Baixo / Deslocamento

                // The main-module views come in sets of five: one Seletor type and four
                // ConteudoCentral types named Configuracao, Navegacao, Operacao and Relatorio. The
                // region label above each set names the equipment combination it covers. A further
                // combination would follow the same five-entry shape.
                yield return CreateSingleton<SeletorFertilMotorHidraulicoView>().WithAbstractions();
                yield return CreateSingleton<ConteudoCentralConfiguracaoFertilMotorHidraulicoView>().WithAbstractions();
                yield return CreateSingleton<ConteudoCentralNavegacaoFertilMotorHidraulicoView>().WithAbstractions();
                yield return CreateSingleton<ConteudoCentralOperacaoFertilMotorHidraulicoView>().WithAbstractions();
                yield return CreateSingleton<ConteudoCentralRelatorioFertilMotorHidraulicoView>().WithAbstractions();
                #endregion

                #region Nenhum/Nenhum/Nenhum
                
                // Unlike the other two sets, these type names have no View suffix, and the
                // selector's name ends in Apresentacao instead. Each name must match a class
                // reachable through the imported namespaces, or the file will not compile.
                yield return CreateSingleton<SeletorFertilNenhumApresentacao>().WithAbstractions();
                yield return CreateSingleton<ConteudoCentralConfiguracaoFertilNenhum>().WithAbstractions();
                yield return CreateSingleton<ConteudoCentralNavegacaoFertilNenhum>().WithAbstractions();
                yield return CreateSingleton<ConteudoCentralOperacaoFertilNenhum>().WithAbstractions();
                yield return CreateSingleton<ConteudoCentralRelatorioFertilNenhum>().WithAbstractions();
                #endregion
               
                #endregion

                #region Fertil + Pulverizao

              
                #region Motor/Bomba Hidrulico,Nenhum/Nenhum,Baixo/Baixo / Deslocamento

                // This set sits inside the outer "Fertil + Pulverizao" region. It mirrors the
                // first set's five entries for the combination given in the inner region label.
                yield return CreateSingleton<SeletorFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView>().WithAbstractions();
                yield return CreateSingleton<ConteudoCentralConfiguracaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView>().WithAbstractions();
                yield return CreateSingleton<ConteudoCentralNavegacaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView>().WithAbstractions();
                yield return CreateSingleton<ConteudoCentralOperacaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView>().WithAbstractions();
                yield return CreateSingleton<ConteudoCentralRelatorioFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView>().WithAbstractions();
                #endregion

                #endregion
                #endregion
            }

   
        }
    }
}
