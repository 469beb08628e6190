// Replacement for the maker's presentation library: the context that runs one screen from
// another, the navigation it pushes the screens on, the command type and the await helper.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;

namespace Solribex.Presentation.View
{
    /// <summary>
    /// Runs a screen by its presenter interface: the container gives the page, which is shown,
    /// run and closed again when its view model finishes.
    /// </summary>
    public class PresentationExecutionContext
    {
        readonly IServiceProvider servicos;
        readonly NavigationController navegacao;

        public PresentationExecutionContext(IServiceProvider servicos, NavigationController navegacao)
        {
            this.servicos = servicos;
            this.navegacao = navegacao;
        }

        public async Task<TOutput> RunAsync<TModel, TInput, TOutput>(TInput input, CancellationToken cancellationToken = default)
        {
            var presenter = (PresenterBase<TModel, TInput, TOutput>)servicos.GetService(typeof(PresenterBase<TModel, TInput, TOutput>))
                ?? throw new InvalidOperationException($"Nenhuma tela registrada para {typeof(TModel).Name}.");
            var pagina = (Page)presenter;
            using (var fechada = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken))
            {
                await navegacao.AbrirAsync(pagina, fechada.Cancel).WithSync();
                try
                {
                    return await presenter.RunAsync(input, this, fechada.Token).WithSync();
                }
                finally
                {
                    await navegacao.FecharAsync(pagina).WithSync();
                }
            }
        }
    }

    /// <summary>
    /// Shows pages on the application's navigation page and popups on the popup stack; a page the
    /// platform closes by itself (back, a tap outside) is reported to whoever opened it.
    /// </summary>
    public class NavigationController
    {
        readonly Dictionary<Page, Action> abertas = new Dictionary<Page, Action>();
        NavigationPage observada;

        public NavigationController()
        {
            PopupNavigation.Instance.Popped += (s, popup) => FechadaDeFora(popup);
        }

        NavigationPage Raiz => (NavigationPage)Application.Current.MainPage;

        public async Task AbrirAsync(Page pagina, Action aoFecharDeFora)
        {
            if (observada != Raiz)
            {
                observada = Raiz;
                observada.Popped += (s, e) => FechadaDeFora(e.Page);
            }
            abertas[pagina] = aoFecharDeFora;
            if (pagina is PopupPage popup)
                await PopupNavigation.Instance.PushAsync(popup).WithSync();
            else
                await Raiz.PushAsync(pagina).WithSync();
        }

        public async Task FecharAsync(Page pagina)
        {
            abertas.Remove(pagina);
            if (pagina is PopupPage popup)
            {
                await PopupNavigation.Instance.RemovePageAsync(popup).WithSync();
                return;
            }
            var pilha = Raiz.Navigation.NavigationStack;
            if (pilha.Count < 2 || !pilha.Contains(pagina))
                return;
            if (pilha[pilha.Count - 1] == pagina)
                await Raiz.PopAsync().WithSync();
            else
                Raiz.Navigation.RemovePage(pagina);
        }

        void FechadaDeFora(Page pagina)
        {
            if (abertas.TryGetValue(pagina, out var aviso))
            {
                abertas.Remove(pagina);
                aviso();
            }
        }
    }

    public enum SynchronizationBehavior
    {
        /// <summary>Every execution runs, even while another one is running.</summary>
        SynchronizeDirect,

        /// <summary>While one runs, the command cannot execute (a bound button is disabled).</summary>
        SynchronizationBehaviorBlocked,

        /// <summary>While one runs, further executions are dropped.</summary>
        Ignore
    }

    /// <summary>
    /// A command that runs an action or a task on the main thread's context, honouring its
    /// behaviour against re-entry while a task is still running.
    /// </summary>
    public class SynchronizedCommand : ICommand, IDisposable
    {
        readonly Func<Task> executar;
        readonly SynchronizationBehavior comportamento;
        readonly bool naThreadDeCriacao;
        readonly SynchronizationContext contexto = SynchronizationContext.Current;
        bool executando;
        bool descartado;

        public SynchronizedCommand(Action action) : this(action, SynchronizationBehavior.Ignore)
        {
        }

        public SynchronizedCommand(Func<Task> action) : this(action, SynchronizationBehavior.Ignore)
        {
        }

        public SynchronizedCommand(Action action, SynchronizationBehavior behavior, bool synchronizeWithCreationContext = false)
            : this(() => { action(); return Task.CompletedTask; }, behavior, synchronizeWithCreationContext)
        {
        }

        public SynchronizedCommand(Func<Task> action, SynchronizationBehavior behavior, bool synchronizeWithCreationContext = false)
        {
            executar = action ?? throw new ArgumentNullException(nameof(action));
            comportamento = behavior;
            naThreadDeCriacao = synchronizeWithCreationContext;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter) =>
            !descartado && !(executando && comportamento == SynchronizationBehavior.SynchronizationBehaviorBlocked);

        public void Execute(object parameter)
        {
            if (descartado || (executando && comportamento != SynchronizationBehavior.SynchronizeDirect))
                return;
            if (naThreadDeCriacao && contexto != null && SynchronizationContext.Current != contexto)
                contexto.Post(_ => Executar(), null);
            else
                Executar();
        }

        async void Executar()
        {
            AlterarExecutando(true);
            try
            {
                await executar().WithSync();
            }
            finally
            {
                AlterarExecutando(false);
            }
        }

        void AlterarExecutando(bool valor)
        {
            executando = valor;
            if (comportamento == SynchronizationBehavior.SynchronizationBehaviorBlocked)
                CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }

        public void Dispose()
        {
            descartado = true;
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public static class SynchronizationExtensions
    {
        /// <summary>Awaits the task and goes on in the caller's synchronization context.</summary>
        public static ConfiguredTaskAwaitable WithSync(this Task task) => task.ConfigureAwait(true);

        public static ConfiguredTaskAwaitable<T> WithSync<T>(this Task<T> task) => task.ConfigureAwait(true);
    }
}
