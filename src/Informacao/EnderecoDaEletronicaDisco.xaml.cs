/*
 * A page that shows its view model through bindings and places a disco address popup against one
 * of its frames. Running the page hands the whole run to the view model.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Informacao;
using Solribex.Aplicacao.Fertil.BasicFertil.Traducao;
using Solribex.Aplicacao.Fertil.BasicFertil.View.PopUp;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Solribex.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Informacao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EnderecoDaEletronicaDisco : ContentPage, PresenterBase<EnderecoDaEletronicaDiscoViewModel, Void, Void>
    {
        public EnderecoDaEletronicaDisco(EnderecoDaEletronicaDiscoViewModel viewModel, DiscoEnderecoPopUp discoEnderecoPopUp)
        {
            Requires.NotNull(discoEnderecoPopUp, nameof(discoEnderecoPopUp));
            // The binding context is set before InitializeComponent, so bindings declared in the
            // XAML resolve against the view model as soon as they are built.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
            // This must follow InitializeComponent, because that call assigns the named
            // frmDiscoEndereco field from the XAML.
            discoEnderecoPopUp.AtualizarPosicao(frmDiscoEndereco);
        }
        public EnderecoDaEletronicaDiscoViewModel ModeloApresentacao { get; }
        string PresenterHandle.Title => base.Title;
        public void Dispose()
        {
        }
        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            // Input, context and cancellation token pass through unchanged, and the view model's
            // task is returned as is.
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }
    }
}
