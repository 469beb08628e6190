using Solribex.Presentation.View;
using Solribex.Presentation.View.Components.Seletor;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal
{
    /// <summary>
    /// A central content of a module: it runs while its module runs, so its commands open their
    /// screens in the module's context.
    /// </summary>
    public abstract class ConteudoCentralFertil : PresentationModelBase<Void, Void>, IModeloApresentacaoConteudoPrincipal
    {
        /// <summary>The module the content belongs to: its machine and alarms.</summary>
        public ConfiguracaoFertil ConfiguracaoFertil { get; internal set; }

        /// <summary>A command that opens the screen whose view model is TModel.</summary>
        protected SynchronizedCommand Abrir<TModel>() => BotaoDeTela.Abrir<TModel>(() => Contexto);

        /// <summary>The popup menus' commands, each opening the screen its name gives.</summary>
        protected MenusInterativosDoPopUp CriarMenusInterativos() => new MenusInterativosDoPopUp(() => Contexto);
    }
}
