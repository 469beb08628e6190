/*
 * A Xamarin.Forms page that presents a ConfigurarVelocidadeDeTrabalhoViewModel. The constructor
 * rejects a null view model and uses it both as the binding context and as the presenter's model.
 * The presenter's run is passed straight to that view model, so the page itself holds no logic of
 * its own.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Fertil.BasicFertil.Traducao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Solribex.Validation;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.NumericEntry.Float;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfigurarVelocidadeDeTrabalho : ContentPage, PresenterBase<ConfigurarVelocidadeDeTrabalhoViewModel, Void, Void>
    {
        public ConfigurarVelocidadeDeTrabalho(ConfigurarVelocidadeDeTrabalhoViewModel viewModel)
        {
            Requires.NotNull(viewModel, nameof(viewModel));
            // Set before InitializeComponent so the XAML bindings find their source as soon as
            // they are created.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }

        #region PresenterHandle implementation

        /// <summary>
        /// Explicit interface member that exposes the page's Title as the presenter title.
        /// </summary>
        string PresenterHandle.Title => Title;

        public ConfigurarVelocidadeDeTrabalhoViewModel ModeloApresentacao { get; }

        public void Dispose() { }

        /// <summary>
        /// The returned task is the view model's own task, so input, context and cancellation reach
        /// it unchanged.
        /// </summary>
        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = new CancellationToken()) => ModeloApresentacao.RunAsync(input, context, cancellationToken);


        #endregion
    }
}
