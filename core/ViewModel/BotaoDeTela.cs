using System;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Estados;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel
{
    /// <summary>A button that opens another screen and shows as pressed until that screen closes.</summary>
    internal static class BotaoDeTela
    {
        /// <summary>A command that opens the screen whose view model is TModel.</summary>
        public static SynchronizedCommand Abrir<TModel>(Func<PresentationExecutionContext> contexto) =>
            new SynchronizedCommand(() => contexto().RunAsync<TModel, Void, Void>(Void.Value));

        public static SynchronizedCommand Abrir<TModel>(Func<PresentationExecutionContext> contexto, Action<EstadosDoBotao> estado) =>
            new SynchronizedCommand(async () =>
            {
                estado(EstadosDoBotao.Pressionado);
                try
                {
                    await contexto().RunAsync<TModel, Void, Void>(Void.Value).WithSync();
                }
                finally
                {
                    estado(EstadosDoBotao.Normal);
                }
            });
    }
}
