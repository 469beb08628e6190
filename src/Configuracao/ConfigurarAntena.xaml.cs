/*
 * Xamarin.Forms page that uses the injected view model as its binding source and passes every
 * lifecycle call (run, finish, finish with error) straight to it, so the page's task results are
 * the view model's own.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Configuracao;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ConfigurarAntena : ContentPage, PresenterBase<ConfigurarAntenaViewModel, Void, Void>, LifecycleStep<Void, Void>, IDisposable, PresenterHandle
{
    public ConfigurarAntena(ConfigurarAntenaViewModel modeloApresentacao)
    {
        // Set before InitializeComponent so the bindings created while the XAML loads already see
        // the view model.
        BindingContext = ModeloApresentacao = modeloApresentacao;

        InitializeComponent();
    }

    public ConfigurarAntenaViewModel ModeloApresentacao { get; }

    /// <summary>
    /// Explicit implementation reports the page's own Title to the presenter.
    /// </summary>
    string PresenterHandle.Title { get => Title; }

    /// <summary>
    /// Releases nothing; the page does not dispose the view model.
    /// </summary>
    public void Dispose() { }

    public Task<bool> Finish(Void result)
    {
        return ModeloApresentacao.Finish(result);
    }

    public Task<bool> FinishWithError(Exception exception)
    {
        return ModeloApresentacao.FinishWithError(exception);
    }

    public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
    {
        return ModeloApresentacao.RunAsync(input, context, cancellationToken);
    }
}
