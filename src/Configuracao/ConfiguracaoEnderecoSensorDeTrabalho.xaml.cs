/*
 * A Xamarin.Forms page that acts as the presenter for its injected view model. RunAsync hands the
 * whole run to that view model, and Dispose does nothing.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfiguracaoEnderecoSensorDeTrabalho : ContentPage, PresenterBase<ConfiguracaoEnderecoSensorDeTrabalhoViewModel, Void, Void>
    {
        public ConfiguracaoEnderecoSensorDeTrabalho(ConfiguracaoEnderecoSensorDeTrabalhoViewModel viewModel)
        {
            // The same instance serves as the binding source for the XAML and as the target of
            // RunAsync.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }
        public ConfiguracaoEnderecoSensorDeTrabalhoViewModel ModeloApresentacao { get; }

        public void Dispose()
        {
        }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = new CancellationToken())
        {
            // The page adds no work of its own: input, context and cancellation pass straight
            // through, and the view model's task is returned as is.
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }
    }
}
