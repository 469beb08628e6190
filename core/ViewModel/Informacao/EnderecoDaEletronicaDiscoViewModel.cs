/*
 * Shows the disc's electronics address. The base class keeps only disc components, and this page
 * adds the state of the disc node and a button that opens the disc's address popup.
 */
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Estados;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Informacao
{
    /// <summary>The disc's electronics address: its table and its node, which opens the disc's address popup.</summary>
    public class EnderecoDaEletronicaDiscoViewModel : ModeloApresentacaoEnderecoDaEletronica
    {
        /// <summary>
        /// The base constructor already calls the overridden Carregar, before this body runs.
        /// </summary>
        public EnderecoDaEletronicaDiscoViewModel(Dispositivo dispositivo) : base(dispositivo, TipoComponenteEletronico.Disco)
        {
            BtnSensorEnderecoDisco = BotaoDeTela.Abrir<DiscoEnderecoPopUpViewModel>(() => Contexto);
        }

        public EstadosDoBotao EstadoBtnSensorEnderecoDisco { get; private set; }

        public SynchronizedCommand BtnSensorEnderecoDisco { get; }

        protected override void Carregar()
        {
            // The list is refreshed first, so the state below reads current components.
            base.Carregar();
            // With no disc component, All over an empty set is true, so the node shows Normal.
            EstadoBtnSensorEnderecoDisco = Estado(Componentes(TipoComponenteEletronico.Disco));
        }
    }
}
