/*
 * Ties the base's line list to the curved AB type, so Listar fills the list with curved line names
 * only.
 */
using System.Collections.ObjectModel;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp
{
    /// <summary>"Gerenciar AB" of the curved AB lines.</summary>
    public class PaginaListaDeLinhasCurvaPopUpViewModel : ModeloApresentacaoListaDeLinhas
    {
        public PaginaListaDeLinhasCurvaPopUpViewModel(Dispositivo dispositivo) : base(dispositivo, TipoDeLinha.CurvaAB)
        {
        }

        public ObservableCollection<string> TipoDeLinhaCurva => Linhas;

        public void LinhaSelecionadaCurvaPopUp(string nome) => Selecionar(nome);

        /// <summary>
        /// Deleting re-reads the names, so the list refreshes and the popup stays open.
        /// </summary>
        public void ApagarLinhaCurvaSelecionadaGerenciarAb(string nome) => Apagar(nome);
    }
}
