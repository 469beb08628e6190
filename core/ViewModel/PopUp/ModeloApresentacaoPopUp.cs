using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp
{
    /// <summary>
    /// A popup menu: back closes it; an item closes it and then opens the screen it names, so the
    /// screen is not covered by the popup.
    /// </summary>
    public abstract class ModeloApresentacaoPopUp : PresentationModelBase<Void, Void>
    {
        protected ModeloApresentacaoPopUp()
        {
            BtnVoltar = new SynchronizedCommand(() => Finish(Void.Value));
        }

        public SynchronizedCommand BtnVoltar { get; }

        /// <summary>A command that closes this popup and runs the screen whose view model is TModel.</summary>
        protected SynchronizedCommand Abrir<TModel>() => new SynchronizedCommand(async () =>
        {
            var contexto = Contexto;
            await Finish(Void.Value).WithSync();
            await contexto.RunAsync<TModel, Void, Void>(Void.Value).WithSync();
        });
    }
}
