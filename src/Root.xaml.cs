/*
 * A Xamarin.Forms page whose constructor receives a view model and a set of popups, makes the view
 * model its binding context and exposes each popup through a property. Running the page is handed
 * straight to the view model, which takes the user session and a flag as input. Tap handlers wired
 * from the XAML pass the tapped element to one or two popups through AtualizarPosicao, so each
 * popup is told which element was touched before it is used.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel;
using Solribex.Aplicacao.Fertil.BasicFertil.View.PopUp;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PopupNavigation = Rg.Plugins.Popup.Services.PopupNavigation;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View
{
    // ReSharper disable once ClassNeverInstantiated.Global
    /// <summary>
    /// Defini a tela: principal. Menu principal 
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Root : ContentPage, PresenterBase<RootViewModel, (SessaoUsuario sessaoUsuario, bool operacao), Void>
    {
        /// <summary>
        /// All popups arrive from the caller; the page never creates any itself, so the same popup
        /// objects can be shared with whoever built the page.
        /// </summary>
        public Root(RootViewModel viewModel,
                    SistemaPopUp       sistemaPopUp,
                    GpsPopUp           gpsPopUp,
                    ControladorRootPopUp controladorRootPopUp, 
                    ProdutoConfiguracaoAvancadaPopUp produtoConfiguracaoAvancadaPopUp,
                    RootDiscoPopUp rootDiscoPopUp,
                    RootCortePopUp rootCortePopUp,
                    MotorRootPopUp motorRootPopUp,
                    MotorConfiguracaoAvancadaPopUp motorConfiguracaoAvancadaPopUp,
                    RootProdutoPopUp rootProdutoPopUp,
                    ProdutoRootConfiguracaoAvancadaPopUp produtoRootConfiguracaoAvancadaPopUp,
                    TanqueRootOperacaoPopUp tanqueRootOperacaoPopUp)
        {
            MotorRootPopUp = motorRootPopUp;
            MotorConfiguracaoAvancadaPopUp = motorConfiguracaoAvancadaPopUp;
            RootProdutoPopUp = rootProdutoPopUp;
            RootCortePopUp = rootCortePopUp;
            ProdutoRootConfiguracaoAvancadaPopUp = produtoRootConfiguracaoAvancadaPopUp;
            ControladorRootPopUp = controladorRootPopUp;
            SistemaPopUp = sistemaPopUp;
            GpsPopUp     = gpsPopUp;
            RootDiscoPopUp = rootDiscoPopUp;
            TanqueRootOperacaoPopUp = tanqueRootOperacaoPopUp;
            ProdutoConfiguracaoAvancadaPopUp = produtoConfiguracaoAvancadaPopUp;

            // The binding context is set before InitializeComponent, so bindings created while the
            // XAML loads already see the view model rather than an empty context. The same object
            // is kept in ModeloApresentacao for RunAsync.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }
        public RootViewModel ModeloApresentacao { get; }
        public MotorRootPopUp MotorRootPopUp { get; }
        public MotorConfiguracaoAvancadaPopUp MotorConfiguracaoAvancadaPopUp { get; }
        public RootProdutoPopUp RootProdutoPopUp { get; }
        public RootDiscoPopUp RootDiscoPopUp { get; }
        /// <summary>
        /// This is the only popup property with a setter, so it alone can be replaced after
        /// construction.
        /// </summary>
        public TanqueRootOperacaoPopUp TanqueRootOperacaoPopUp { get; set; }
        public SistemaPopUp SistemaPopUp { get; }
        public GpsPopUp GpsPopUp { get; }
        public ControladorRootPopUp ControladorRootPopUp { get; }
        public RootCortePopUp RootCortePopUp { get; }
        public ProdutoRootConfiguracaoAvancadaPopUp ProdutoRootConfiguracaoAvancadaPopUp { get; }
        public ProdutoConfiguracaoAvancadaPopUp ProdutoConfiguracaoAvancadaPopUp { get; }

        /// <summary>
        /// Holds nothing to release; the page's own fields need no cleanup here.
        /// </summary>
        public void Dispose()
        {
            // nao usar
        }
        /// <summary>
        /// The tuple and cancellation token are passed on unchanged, and the view model's task is
        /// returned as is, so any result, fault or cancellation comes from the view model.
        /// </summary>
        public Task<Void> RunAsync((SessaoUsuario sessaoUsuario, bool operacao) input, PresentationExecutionContext context, CancellationToken cancellationToken = new CancellationToken())
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }
        /// <summary>
        /// Both motor popups receive the same tapped element. The "as" cast gives null when the
        /// sender is not a VisualElement, and that null is passed on.
        /// </summary>
        private void TapRootMotor(object sender, System.EventArgs e)
        {
            MotorRootPopUp.AtualizarPosicao(sender as VisualElement);
            MotorConfiguracaoAvancadaPopUp.AtualizarPosicao(sender as VisualElement);
        }
        /// <summary>
        /// Like the motor tap, the product popup and its advanced settings popup are both given the
        /// tapped element.
        /// </summary>
        private void TapRootProduto(object sender, System.EventArgs e)
        {
            RootProdutoPopUp.AtualizarPosicao(sender as VisualElement);
            ProdutoRootConfiguracaoAvancadaPopUp.AtualizarPosicao(sender as VisualElement);
        }
        private void TapRootCorte(object sender, System.EventArgs e)
        {
            RootCortePopUp.AtualizarPosicao(sender as VisualElement);
        }
        private void TapRootSistema(object sender, System.EventArgs e)
        {
            SistemaPopUp.AtualizarPosicao(sender as VisualElement);
        }
        private void TapRootGps(object sender, System.EventArgs e)
        {
            GpsPopUp.AtualizarPosicao(sender as VisualElement);
        }
        /// <summary>
        /// The controller tap also updates MotorConfiguracaoAvancadaPopUp, the same popup the motor
        /// tap updates.
        /// </summary>
        private void TapRootControlador(object sender, System.EventArgs e)
        {
            ControladorRootPopUp.AtualizarPosicao(sender as VisualElement);
            MotorConfiguracaoAvancadaPopUp.AtualizarPosicao(sender as VisualElement);

        }
        private void TapRootDisco(object sender, System.EventArgs e)
        {
            RootDiscoPopUp.AtualizarPosicao(sender as VisualElement);

        }
        /// <summary>
        /// Uses the settable tank popup property, so the popup in place at tap time is the one that
        /// gets the element.
        /// </summary>
        private void TapRootTanque(object sender, System.EventArgs e)
        {
            TanqueRootOperacaoPopUp.AtualizarPosicao(sender as VisualElement);

        }
    }
}
