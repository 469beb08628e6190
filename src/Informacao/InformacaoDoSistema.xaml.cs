/*
 * A Xamarin.Forms page that presents a view model: the constructor makes the view model both the
 * binding source and the exposed model, and RunAsync passes its work to that view model.
 */
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Informacao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using System;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Informacao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InformacaoDoSistema : ContentPage, PresenterBase<InformacaoDoSistemaViewModel, Void, Void>
    {
        public InformacaoDoSistema(InformacaoDoSistemaViewModel viewModel)
        {
            // Assigned before InitializeComponent, so bindings created while the XAML loads
            // already see the view model.
            BindingContext = ModeloApresentacao = viewModel;

            InitializeComponent();
        }

        public InformacaoDoSistemaViewModel ModeloApresentacao { get;}

        // interface PresenterHandle
        string PresenterHandle.Title => Title;

        /// <summary>
        /// Does nothing, so the page never disposes its view model.
        /// </summary>
        public void Dispose()
        {
        }

        public Task<Void> RunAsync(
            Void input,
            PresentationExecutionContext context,
            CancellationToken cancellationToken = default)
        {
            return this.ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }
    }
}
