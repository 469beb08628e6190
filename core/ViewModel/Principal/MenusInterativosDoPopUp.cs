/*
 * Gives a content's popup menus eight commands, built once in the constructor, each opening one
 * screen through BotaoDeTela.Abrir with the execution-context function that the owning content
 * hands in.
 */
using System;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Avaliacao;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Informacao;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Teste;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal
{
    /// <summary>The items of a content's popup menus, each opening the screen its name gives.</summary>
    public class MenusInterativosDoPopUp
    {
        /// <summary>
        /// This function is never called in this class. Every command receives this same function,
        /// and ConteudoCentralFertil passes one that reads its own Contexto property.
        /// </summary>
        readonly Func<PresentationExecutionContext> contexto;

        public MenusInterativosDoPopUp(Func<PresentationExecutionContext> contexto)
        {
            // This assignment must come first: Abrir below passes this field on, so a command
            // built before it is set would get a null function.
            this.contexto = contexto;
            ComandoBtnConfigurarTanque = Abrir<ConfigurarTanqueProdutoViewModel>();
            ComandoBtnEncherTanque = Abrir<EncherTanqueViewModel>();
            ComandoBtnTesteRpmMaximo = Abrir<TesteDeRpmMaximoSecaoViewModel>();
            ComandoBtnTesteCalibracaoSecao = Abrir<TesteDeCalibracaoSecaoViewModel>();
            ComandoBtnAvaliarCalibracaoSecao = Abrir<AvaliarCalibracaoSecaoViewModel>();
            ComandoBtnConfiguracaoDeControle = Abrir<ConfiguracaoDeControleViewModel>();
            ComandoBtnConfiguracaoDePulsos = Abrir<ConfiguracaoDePulsosViewModel>();
            ComandoBtnEnderecoDaEletronicaProduto = Abrir<EnderecoDaEletronicaProdutoViewModel>();
        }

        public SynchronizedCommand ComandoBtnConfigurarTanque { get; }

        public SynchronizedCommand ComandoBtnEncherTanque { get; }

        public SynchronizedCommand ComandoBtnTesteRpmMaximo { get; }

        public SynchronizedCommand ComandoBtnTesteCalibracaoSecao { get; }

        public SynchronizedCommand ComandoBtnAvaliarCalibracaoSecao { get; }

        public SynchronizedCommand ComandoBtnConfiguracaoDeControle { get; }

        public SynchronizedCommand ComandoBtnConfiguracaoDePulsos { get; }

        public SynchronizedCommand ComandoBtnEnderecoDaEletronicaProduto { get; }

        /// <summary>
        /// Passes the stored function itself to every command instead of wrapping it in a new
        /// lambda.
        /// </summary>
        SynchronizedCommand Abrir<TModel>() => BotaoDeTela.Abrir<TModel>(contexto);
    }
}
