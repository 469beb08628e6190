/*
 * Builds, in its constructor, commands that open the system, product, GPS, antenna, motor
 * advanced-settings and section screens, plus this content's popup menu items. It also builds one
 * command that edits the distance between the GPS and the application point on the fertil
 * controller. Every screen opens in this content's Contexto.
 */
using System.Windows.Input;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Informacao;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia
{
    /// <summary>
    /// The guide module's Configuração: the system, GPS, motor, tank and calibration menus, and
    /// the vehicle's advanced settings. "Configuração do Guia" and "Configuração de Barra de Luz"
    /// have no screen to open.
    /// </summary>
    public class ConteudoCentralConfiguracaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaViewModel : ConteudoCentralFertil
    {
        public ConteudoCentralConfiguracaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaViewModel()
        {
            ComandoInformacaoDoDispositivo = Abrir<InformacaoDoSistemaViewModel>();
            ComandoConfiguracaoProduto = Abrir<ConfiguracaoAplicativoViewModel>();
            ComandoInformacaoGps = Abrir<InformacaoDoGpsViewModel>();
            ComandoConfigurarAntena = Abrir<ConfigurarAntenaViewModel>();
            ComandoConfiguracao = Abrir<MotorConfiguracaoAvancadaPopUpViewModel>();
            // The implement command and the section command are two separate commands that open
            // the same ConfigurarSecaoViewModel screen.
            ComandoConfigurarImplemento = Abrir<ConfigurarSecaoViewModel>();
            // Opens the distance screen with the controller's current DistanciaEntreGpsAplicacao
            // and converts the screen's result with ConfigurarSecaoViewModel.Ler before writing
            // it. The controller is looked up only when the command runs, so ConfiguracaoFertil,
            // which is set internally after construction, must be set by then.
            ComandoConfiguracaoDeslocamentoDeAntena = new Solribex.Presentation.View.SynchronizedCommand(async () =>
            {
                var controlador = ConfiguracaoFertil.ModeloAplicacaoControladorFertil;
                var distancia = ConfigurarSecaoViewModel.Ler(await Contexto.RunAsync<DistanciaEntreGpsAplicacaoViewModel<object, object>, object, object>(
                    controlador.Parametros.DistanciaEntreGpsAplicacao));
                // A null result leaves the controller's parameters untouched.
                if (distancia == null)
                    return;
                // The new value goes into the editable parameters first, and
                // ComandoAlteraParametro runs only after that edit, so it acts on the new value.
                controlador.ParametrosEditavel.DistanciaEntreGpsAplicacao = distancia;
                controlador.ComandoAlteraParametro.Execute(null);
            });
            ComandoConfiguracaoDeSecao = Abrir<ConfigurarSecaoViewModel>();
            MenusInterativosDoPopUp = CriarMenusInterativos();
        }

        /// <summary>True while no popup menu of this content is opening.</summary>
        public bool Esperar { get; set; } = true;

        public ICommand ComandoInformacaoDoDispositivo { get; }

        public ICommand ComandoConfiguracaoProduto { get; }

        public ICommand ComandoInformacaoGps { get; }

        public ICommand ComandoConfigurarAntena { get; }

        /// <summary>The motor's "Configuração Avançada": control, pulses and address.</summary>
        public ICommand ComandoConfiguracao { get; }

        public ICommand ComandoConfigurarGuia { get; }

        public ICommand ComandoConfigurarImplemento { get; }

        public ICommand ComandoConfiguracaoDeslocamentoDeAntena { get; }

        public ICommand ComandoConfiguracaoDeSecao { get; }

        public ICommand ComandoConfiguracaoBarraDeLuz { get; }

        public MenusInterativosDoPopUp MenusInterativosDoPopUp { get; }
    }
}
