using System;
using System.Globalization;

using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel;
using Xamarin.Forms.Xaml;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using System.Threading.Tasks;
using Xamarin.Forms;
using Solribex.Presentation.View.Components;
using Solribex.Presentation.View.Components.Application;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [PropertyChanged.AddINotifyPropertyChangedInterface]
    public partial class PaginaPrincipal : PresenterBase<ModeloApresentacaoPrincipal, Void, Void>, PresenterHandle
    {
        /// <summary>
        /// Explicit PresenterHandle implementation that hands back the page's own Title, so callers
        /// going through the handle see the same text as the page.
        /// </summary>
        string PresenterHandle.Title => Title;

        /// <summary>
        /// Manifest resource name prefix; the trailing "{0}" takes the file name, e.g.
        /// "img_motor.png" gives "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.img_motor.png".
        /// </summary>
        public static readonly string ImagePrefix = $"{nameof(Solribex)}.{nameof(Aplicacao)}.{nameof(Fertil)}.{nameof(BasicFertil)}.Imagens" + ".{0}";

        public PaginaPrincipal(ModeloApresentacaoPrincipal modeloApresentacaoPrincipal)
        {
            // The view model becomes both the binding source and the page's model. It is assigned
            // before InitializeComponent, so the XAML loads against a context that is already set.
            BindingContext = ModeloApresentacao = modeloApresentacaoPrincipal;

            // Builds button 4 from the view model's configuration-4 command and an embedded image.
            // With ImagePrefix, "img_motor.png" becomes
            // "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.img_motor.png". The third argument is
            // passed through unchanged.
            BotaoComandoConfiguracao4 = new ModeloApresentacaoBotaoInterativo(ModeloApresentacao.ComandoConfiguracao4, string.Format(CultureInfo.CurrentCulture, ImagePrefix, "img_motor.png"), "Fertil+Guia");

            // Runs last, so the bindings created here can read ModeloApresentacao and
            // BotaoComandoConfiguracao4.
            InitializeComponent();
        }

        public ModeloApresentacaoPrincipal ModeloApresentacao { get; }

        public ModeloApresentacaoBotaoInterativo BotaoComandoConfiguracao0 { get; private set; }

        public ModeloApresentacaoBotaoInterativo BotaoComandoConfiguracao1 { get; private set; }

        public ModeloApresentacaoBotaoInterativo BotaoComandoConfiguracao2 { get; private set; }

        public ModeloApresentacaoBotaoInterativo BotaoComandoConfiguracao3 { get; private set; }

        public ModeloApresentacaoBotaoInterativo BotaoComandoConfiguracao4 { get; private set; }

        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoConfiguracao4 { get; set; }

        /// <summary>
        /// Disposing the page disposes the view model it was given.
        /// </summary>
        public void Dispose()
        {
           ModeloApresentacao.Dispose();
        }

        /// <summary>
        /// Finish, FinishWithError and RunAsync each forward their arguments to the view model's
        /// method of the same name. Each awaits that task through WithSync and returns its result
        /// unchanged.
        /// </summary>
        public async Task<bool> Finish(Void result)
        {
            return await ModeloApresentacao.Finish(result).WithSync();
        }

        public async Task<bool> FinishWithError(Exception exception)
        {
            return await ModeloApresentacao.FinishWithError(exception).WithSync();
        }

        public async Task<Void> RunAsync(Void input, PresentationExecutionContext context, System.Threading.CancellationToken cancellationToken = default)
        {
            return await ModeloApresentacao.RunAsync(input, context, cancellationToken).WithSync();
        }
    }
}
