/*
 * A Xamarin.Forms page that serves as a presenter with no input and no output (Void), backed by a
 * section view model. The constructor binds the page to that view model, and RunAsync hands all
 * work to it, so the page itself holds only layout and title.
 */
using System;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;


using Solribex.Presentation.View.UseCase;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.Cabecalhos;

using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Teste;
using Solribex.Aplicacao.Fertil.BasicFertil.Traducao;

using Solribex.Validation;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Teste
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TesteDePesoSecao : ContentPage, PresenterBase<TesteDePesoSecaoViewModel, Void, Void>    
    {
        
        //================== Construtor ===================
        //=================================================
        //=================================================
        public TesteDePesoSecao(TesteDePesoSecaoViewModel viewModel)
        {
            Requires.NotNull(viewModel, nameof(viewModel));
            // One instance serves as the XAML binding source and as the presenter's model, so the
            // page's bindings and RunAsync act on the same object.
            BindingContext = ModeloApresentacao = viewModel;

            InitializeComponent();
        }

        //================== Properties ===================
        //=================================================
        //=================================================
        public TesteDePesoSecaoViewModel ModeloApresentacao { get; }


        //================== Métodos Públicos ===================
        //=======================================================
        //=======================================================
        public void Dispose(){}

        /// <summary>
        /// Input, context and cancellation token pass through unchanged, and the returned task
        /// comes from the view model's RunAsync.
        /// </summary>
        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken)) 
            => ModeloApresentacao.RunAsync(input, context, cancellationToken);

        /// <summary>
        /// This is an explicit interface member, so the page's own Title is reachable through
        /// PresenterHandle without a second public property.
        /// </summary>
        string PresenterHandle.Title { get => Title; }
    }
}
