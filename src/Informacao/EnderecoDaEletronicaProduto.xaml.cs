/*
 * Hosts a Xamarin.Forms page that binds to its view model, registers two data templates as page
 * resources, fills the electronics card with a generated view and hands tapped elements to two
 * popups. Running the page delegates entirely to the view model.
 */
using System.Threading.Tasks;
using System.Threading;
using Solribex.Aplicacao.Fertil.BasicFertil.SeletorDeTemplate;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Informacao;
using Solribex.Presentation.View.UseCase;
using Solribex.Presentation.View;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solribex.Aplicacao.Fertil.BasicFertil.View.PopUp;
using System;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Informacao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EnderecoDaEletronicaProduto : ContentPage, PresenterBase<EnderecoDaEletronicaProdutoViewModel, Void, Void>
    {
        public EnderecoDaEletronicaProduto(EnderecoDaEletronicaProdutoViewModel viewModel, MotorConfiguracaoAvancadaPopUp motorConfiguracaoAvancadaPopUp, CorteEnderecoPopUp corteEnderecoPopUp)
        {

            // The binding context is set before InitializeComponent so bindings declared in XAML
            // resolve against the view model as soon as they load.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
            // Adding a key that already exists throws, so these keys must not also be declared in
            // the XAML resources.
            Resources.Add("templateDoMotor", new DataTemplate(CriarTemplateDoMotor));
            Resources.Add("templateDoCorte", new DataTemplate(CriarTemplateDoCorte));
            // The cast throws InvalidCastException unless the builder returns a View.
            CartaoDaEletronica.Content = (Xamarin.Forms.View)CriarTemplateDaEletronica();
            MotorConfiguracaoAvancadaPopUp = motorConfiguracaoAvancadaPopUp;
            CorteEnderecoPopUp = corteEnderecoPopUp;
        }

        public EnderecoDaEletronicaProdutoViewModel ModeloApresentacao { get; }
        public MotorConfiguracaoAvancadaPopUp MotorConfiguracaoAvancadaPopUp { get; }
        public CorteEnderecoPopUp CorteEnderecoPopUp { get; }

        public void Dispose()
        {

        }

        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
            => ModeloApresentacao.RunAsync(input, context, cancellationToken);

        void TapProdutoEnderecoEletronica(object sender, EventArgs e)
        {
            // The cast assumes this handler is attached only to VisualElement senders.
            MotorConfiguracaoAvancadaPopUp.AtualizarPosicao((VisualElement)sender);
        }

        void TapCorteEndereco(object sender, EventArgs e)
        {
            CorteEnderecoPopUp.AtualizarPosicao((VisualElement)sender);
        }
    }
}
