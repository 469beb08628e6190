using System;
using System.Threading.Tasks;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel;
using Solribex.Aplicacao.Fertil.BasicFertil.InversaoDependencia;
using Solribex.Aplicacao.Fertil.BasicFertil.View;
using Solribex.Aplicacao.Fertil.BasicFertil.View.Avaliacao;
using Solribex.Aplicacao.Fertil.BasicFertil.View.Configuracao;
using Solribex.Aplicacao.Fertil.BasicFertil.View.Informacao;
using Solribex.Aplicacao.Fertil.BasicFertil.View.PopUp;
using Solribex.Aplicacao.Fertil.BasicFertil.View.Teste;
using Solribex.Presentation.View;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Fertil.BasicFertil
{
    /// <summary>
    /// The application: its styles, the container of the views and view models, and the
    /// navigation page the screens are pushed on. <see cref="Iniciar"/> runs the main page.
    /// </summary>
    public class App : Application
    {
        public App()
        {
            foreach (var estilos in new ResourceDictionary[]
            {
                new EstilosDoRoot(), new EstilosDeAvaliacao(), new EstilosDeConfiguracao(),
                new EstilosDeInformacao(), new EstiloDePopUp(), new EstilosDeTeste()
            })
                Resources.MergedDictionaries.Add(estilos);

            MainPage = new NavigationPage();
            Servicos = new FertilContainerBuilder().Build();
            Contexto = (PresentationExecutionContext)Servicos.GetService(typeof(PresentationExecutionContext));
        }

        public IServiceProvider Servicos { get; }

        /// <summary>Runs the screens; the host and the sign-in start use it too.</summary>
        public PresentationExecutionContext Contexto { get; }

        /// <summary>Runs the main page; the task ends when the user leaves it.</summary>
        public Task<Void> Iniciar() => Contexto.RunAsync<ModeloApresentacaoPrincipal, Void, Void>(Void.Value);
    }
}
