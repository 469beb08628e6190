using System.Threading.Tasks;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilHidraulico;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilNenhum;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel
{
    /// <summary>The main page: it opens the work module; back leaves the app.</summary>
    public class ModeloApresentacaoPrincipal : PresentationModelBase<Void, Void>
    {
        readonly Dispositivo dispositivo;

        public ModeloApresentacaoPrincipal(Dispositivo dispositivo)
        {
            this.dispositivo = dispositivo;
            BtnVoltar = new SynchronizedCommand(() => Finish(Void.Value));
            ComandoConfiguracao4 = new SynchronizedCommand(AbrirModulo);
        }

        public SynchronizedCommand BtnVoltar { get; }

        /// <summary>"Fertil+Guia": opens the module that fits the machine.</summary>
        public SynchronizedCommand ComandoConfiguracao4 { get; }

        /// <summary>
        /// Opens a session on the machine and runs, on it, the module of the machine's
        /// configuration: hydraulic motor with guidance vehicle, hydraulic motor, or none.
        /// </summary>
        Task AbrirModulo()
        {
            var sessao = dispositivo.AbrirSessao();
            if (dispositivo.Configuracao.Acionamento == Acionamento.Nenhum)
                return Contexto.RunAsync<SeletorFertilNenhum, SessaoDoDispositivo, Void>(sessao);
            if (dispositivo.Configuracao.VeiculoGuia)
                return Contexto.RunAsync<SeletorFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia, SessaoDoDispositivo, Void>(sessao);
            return Contexto.RunAsync<SeletorFertilMotorHidraulico, SessaoDoDispositivo, Void>(sessao);
        }
    }
}
