/*
 * A Xamarin.Forms page that binds itself to its view model and hands each run request straight to
 * that model, acting as its presenter.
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
    public partial class ConfigurarSensorDeTrabalho : ContentPage, PresenterBase<ConfigurarSensorDeTrabalhoViewModel, Void, Void>{
        public ConfigurarSensorDeTrabalho(ConfigurarSensorDeTrabalhoViewModel viewModel){
            // The view model is made the binding context before InitializeComponent, so bindings
            // declared in the XAML have it as their source from the moment they are created.
            this.BindingContext = this.ModeloApresentacao = viewModel;
            InitializeComponent ();
        }
        
        public ConfigurarSensorDeTrabalhoViewModel ModeloApresentacao { get; }
        
        /// <summary>
        /// Explicit interface member that reports the page's own Title as the presenter title.
        /// </summary>
        string PresenterHandle.Title => base.Title;
        
        /// <summary>
        /// Empty, so disposing the page releases nothing and leaves the view model untouched.
        /// </summary>
        public void Dispose()
        {
        }
        
        /// <summary>
        /// The page adds no behaviour of its own and returns the view model's task, so completion,
        /// result and cancellation all come from the view model.
        /// </summary>
        public   Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = new System.Threading.CancellationToken())
        {
            return ModeloApresentacao.RunAsync (input, context, cancellationToken);
        }
    }
}
