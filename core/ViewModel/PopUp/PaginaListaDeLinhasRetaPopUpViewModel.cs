/*
 * Ties the base's line list to the straight AB type, so Listar fills the list with straight line
 * names only.
 */
using System.Collections.ObjectModel;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp
{
    /// <summary>"Gerenciar AB" of the straight AB lines.</summary>
    public class PaginaListaDeLinhasRetaPopUpViewModel : ModeloApresentacaoListaDeLinhas
    {
        public PaginaListaDeLinhasRetaPopUpViewModel(Dispositivo dispositivo) : base(dispositivo, TipoDeLinha.RetaAB)
        {
        }

        public ObservableCollection<string> TipoDeLinhaReta => Linhas;

        /// <summary>
        /// Selecting a line closes the popup; deleting one keeps it open and reloads the names.
        /// </summary>
        public void LinhaSelecionadaPopUp(string nome) => Selecionar(nome);

        public void ApagarLinhaRetaSelecionadaGerenciarAb(string nome) => Apagar(nome);
    }
}
