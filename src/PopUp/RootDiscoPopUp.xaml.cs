/*
 * A popup page that takes its view model in the constructor and hands both its work and its
 * dismissal to it. RunAsync forwards straight to the view model. The hardware back button and
 * background taps both call the view model's back navigation instead of leaving it to the page.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RootDiscoPopUp : PopUpPosicionavel,
        PresenterBase<RootDiscoPopUpViewModel, Void, Void>,
        PresenterHandle
    {
        public RootDiscoPopUp(RootDiscoPopUpViewModel viewModel) {
            // The same instance serves as XAML binding source and as the target of every forwarded
            // call.
            BindingContext = ModeloApresentacao = viewModel;
            InitializeComponent();
        }


        public RootDiscoPopUpViewModel ModeloApresentacao { get; }

        public void Dispose() { }

        string PresenterHandle.Title => base.Title;


        public Task<Void> RunAsync(
            Void input,
            PresentationExecutionContext context,
            CancellationToken cancellationToken = default
        ) => ModeloApresentacao.RunAsync(input, context, cancellationToken);


        protected override bool OnBackButtonPressed()
        {
            // The task is not awaited, so the override returns at once; returning true marks the
            // back press as handled.
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value, true);
            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            ModeloApresentacao.VoltarComBackButtonPressAsync(Void.Value, true);
            return true;
        }
    }
}
