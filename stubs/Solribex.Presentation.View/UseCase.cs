// Replacement for the maker's presentation library: the presenter contract and the base of the
// view models. A view model's RunAsync completes when Finish or FinishWithError is called.
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Solribex.Presentation.View
{
    public interface PresenterHandle
    {
        string Title { get; }
    }
}

namespace Solribex.Presentation.View.UseCase
{
    public interface LifecycleStep<TInput, TOutput>
    {
        Task<TOutput> RunAsync(TInput input, PresentationExecutionContext context, CancellationToken cancellationToken = default);
    }

    /// <summary>A page that shows TModel; the context finds it by this interface.</summary>
    public interface PresenterBase<TModel, TInput, TOutput> : PresenterHandle, LifecycleStep<TInput, TOutput>, IDisposable
    {
        TModel ModeloApresentacao { get; }
    }

    public abstract class PresentationModelBase<TInput, TOutput> : LifecycleStep<TInput, TOutput>, INotifyPropertyChanged, IDisposable
    {
        TaskCompletionSource<TOutput> execucao;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The context of the current run: it opens the other screens.</summary>
        protected PresentationExecutionContext Contexto { get; private set; }

        public Task<TOutput> RunAsync(TInput input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            var atual = execucao = new TaskCompletionSource<TOutput>();
            Contexto = context;
            // A run cancelled from outside (the page closed by the platform) ends with no result.
            cancellationToken.Register(() =>
            {
                if (atual.TrySetResult(default))
                    AoFecharDeFora();
            });
            try
            {
                AoIniciar(input);
            }
            catch (Exception e)
            {
                atual.TrySetException(e);
            }
            return atual.Task;
        }

        /// <summary>Runs when the screen opens, before the user acts.</summary>
        protected virtual void AoIniciar(TInput input)
        {
        }

        /// <summary>Runs when the platform closed the screen (hardware back) before it finished.</summary>
        protected virtual void AoFecharDeFora()
        {
        }

        public Task<bool> Finish(TOutput result) => Task.FromResult(execucao?.TrySetResult(result) ?? false);

        public Task<bool> FinishWithError(Exception exception) => Task.FromResult(execucao?.TrySetException(exception) ?? false);

        /// <summary>The back button of a popup: it closes with the given result.</summary>
        public Task<bool> VoltarComBackButtonPressAsync(TOutput result, bool visibleInNextStackUntilClosePopup) => Finish(result);

        public virtual void Dispose()
        {
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
