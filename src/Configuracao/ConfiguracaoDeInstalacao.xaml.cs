/*
 * Xamarin.Forms page acting as a presenter: the view model it receives becomes the binding source
 * for its XAML, and running the presenter hands the call straight to that view model.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Configuracao
{
     [XamlCompilation(XamlCompilationOptions.Compile)]
     public partial class ConfiguracaoDeInstalacao : ContentPage, PresenterBase<ConfiguracaoDeInstalacaoViewModel, Void, Void>
     {
          public ConfiguracaoDeInstalacao(ConfiguracaoDeInstalacaoViewModel viewModel)
          {
               // Assigned before InitializeComponent so the elements built from XAML inherit this
               // binding context.
               BindingContext = ModeloApresentacao = viewModel;
               InitializeComponent();
          }

          public ConfiguracaoDeInstalacaoViewModel ModeloApresentacao { get; }

          /// <summary>
          /// Exposes the page's own Title as the presenter title.
          /// </summary>
          string PresenterHandle.Title => Title;

          public void Dispose()
          {
          }

          public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
          {
               // The view model's task is returned directly, so its result and cancellation reach
               // the caller unchanged.
               return ModeloApresentacao.RunAsync(input, context, cancellationToken);
          }
     }
}
