/*
 * Builds a Xamarin.Forms page that shows a view model and acts as its presenter. The constructor
 * binds the view model, builds the XAML controls, and then passes the frame
 * frmSensorEnderecoTrabalho to the popup so the popup can position itself against it. Callers then
 * await RunAsync, which hands the whole run to the view model.
 */
using System;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Informacao
{
    using Solribex.Validation;
    using Solribex.Presentation.View;
    using Solribex.Presentation.View.UseCase;
    using Solribex.Presentation.View.Layout.XamarinForms.Controls;
    using static Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalFrame;
    using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Informacao;
    using Xamarin.Essentials;
    using Xamarin.Forms;
    using Xamarin.Forms.Internals;
    using Xamarin.Forms.PlatformConfiguration;
    using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
    using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel;
    using Solribex.Aplicacao.Fertil.BasicFertil.Traducao;
    using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp;
    using System.Diagnostics.CodeAnalysis;
    using Solribex.Aplicacao.Fertil.BasicFertil.View.PopUp;
    using System.Threading;
    using System.Threading.Tasks;
    
    
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class EnderecoDaEletronicaSensorDeTrabalho : global::Xamarin.Forms.ContentPage, PresenterBase<EnderecoDaEletronicaSensorDeTrabalhoViewModel, Void, Void>, PresenterHandle
    {
        
        public EnderecoDaEletronicaSensorDeTrabalho(EnderecoDaEletronicaSensorDeTrabalhoViewModel viewModel, SensorTrabalhoPopUp sensorTrabalhoPopUp)
        { 
            // Stops construction before any binding or control creation if the popup is null.
            Requires.NotNull(sensorTrabalhoPopUp, nameof(sensorTrabalhoPopUp));

            // The binding context is set before the controls are built, so bindings created by
            // InitializeComponent attach to this view model.
            BindingContext = ModeloApresentacao = viewModel;

            this.InitializeComponent();

            // This must come after InitializeComponent, because the frame field is only assigned
            // when the XAML loads.
            sensorTrabalhoPopUp.AtualizarPosicao(frmSensorEnderecoTrabalho);
        }

        public EnderecoDaEletronicaSensorDeTrabalhoViewModel ModeloApresentacao { get; }

        public void Dispose()
        {
        }

        /// <summary>
        /// Forwards to the view model, so the screen's lifetime is the view model's run.
        /// </summary>
        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default(CancellationToken))
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }


        /// <summary>
        /// Gives presenter handles the same title the page itself shows.
        /// </summary>
        string PresenterHandle.Title { get => Title; }
    }
}
