using System.Collections.ObjectModel;
using Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloBase.Trabalhos.Dados;
using Solribex.Maquina.Controladores.ModeloAplicacao;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilHidraulico
{
    /// <summary>
    /// The hydraulic module's Navegação: the map of the work, its view menu and the headland's
    /// realignment steps.
    /// </summary>
    public class ConteudoCentralNavegacaoFertilMotorHidraulicoViewModel : ConteudoCentralNavegacaoFertil
    {
        public ConteudoCentralNavegacaoFertilMotorHidraulicoViewModel(Dispositivo dispositivo) : base(dispositivo)
        {
        }

        /// <summary>The stretches the machine has applied, as it records them.</summary>
        public ObservableCollection<PoligonoDeTrabalho> ColecaoDeColecaoTelemetriaContinua => Dispositivo.Trabalhos;
    }
}
