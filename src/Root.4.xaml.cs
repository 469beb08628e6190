/*
 * Root page for a session and a navigation flag: when resumed, it optionally creates a navigation
 * session for the user and then asks its view model to show the login pop-up. The other lifecycle
 * hooks do nothing, apart from building the XAML controls and routing destroy to the empty
 * Dispose.
 */
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Navegacao;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Core.DependencyInjection;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [XamlFilePath("View\\Root.xaml")]
    public partial class Root : ContentPage,
        PresenterBase<RootViewModel, (SessaoUsuario sessaoUsuario, bool deveCriarSessaoNavegacao), Void>,
        LifecycleStep<(SessaoUsuario sessaoUsuario, bool deveCriarSessaoNavegacao), Void>,
        System.IDisposable,
        PresenterHandle {
        public void Dispose() {
        }

        protected override bool OnBackButtonPressed() {
            return base.OnBackButtonPressed();
        }

        public void OnCreate(Dependency dependency) {
        }

        public void OnCreateView(ref object[] parentValues) {
            // The controls are built only when the lifecycle asks for the view, not in a
            // constructor.
            InitializeComponent();
        }

        public void OnDestroy() {
            Dispose();
        }

        public void OnDestroyView() {
        }

        public void OnResume(RootViewModel viewModel, (SessaoUsuario sessaoUsuario, bool deveCriarSessaoNavegacao) input) {
            var (sessaoUsuario, deveCriarSessaoNavegacao) = input;
            // The navigation session is created only when the flag is true, and always before the
            // login pop-up command runs.
            if (deveCriarSessaoNavegacao) {
                viewModel.CriarSessaoNavegacaoCommand.Execute(sessaoUsuario);
            }

            // This runs on every resume, whatever the flag says.
            viewModel.MostrarPopUpLoginCommand.Execute(null);
        }

        public void OnStart() {
        }

        public void OnStop() {
        }
    }
}
