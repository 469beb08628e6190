/*
 * Popup page whose data bindings and result both come from the view model passed to its
 * constructor. RunAsync hands the whole run to that view model, and both the back button and a
 * background tap execute its BtnVoltar command before the base handling.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Fertil.BasicFertil.Traducao;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AvisoTesteDePesoPopUp : PopUpPosicionavel, PresenterBase<AvisoTesteDePesoPopUpViewModel, Void, bool?>, LifecycleStep<Void, bool?>, IDisposable, PresenterHandle
    {
        public AvisoTesteDePesoPopUp(AvisoTesteDePesoPopUpViewModel viewModel)
        {
            // Set before InitializeComponent so bindings created while loading the XAML resolve
            // against the view model.
            BindingContext = (ModeloApresentacao = viewModel);
            InitializeComponent();
        }

        /// <summary>
        /// Explicit interface member that exposes the page's own Title through PresenterHandle.
        /// </summary>
        string PresenterHandle.Title => base.Title;

        public AvisoTesteDePesoPopUpViewModel ModeloApresentacao { get; }

        public void Dispose()
        {
        }

        public Task<bool?> RunAsync(Void input, Solribex.Presentation.View.PresentationExecutionContext context,
            CancellationToken cancellationToken = new CancellationToken())
        {
            // The nullable bool result comes entirely from the view model's run.
            return this.ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        protected override bool OnBackButtonPressed()
        {
            this.ModeloApresentacao.BtnVoltar.Execute(null);
            return base.OnBackButtonPressed();
        }

        protected override bool OnBackgroundClicked()
        {
            // Runs the same command as the back button, then returns the base class's result
            // unchanged.
            this.ModeloApresentacao.BtnVoltar.Execute(null);
            return base.OnBackgroundClicked();
        }
    }
}
