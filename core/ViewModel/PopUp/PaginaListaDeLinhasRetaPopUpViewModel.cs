using System.Collections.ObjectModel;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp
{
    /// <summary>
    /// "Gerenciar AB" of the straight AB lines: lists the lines the guidance controller recorded;
    /// a tap on one selects it and closes the list, the bin deletes it, a tap outside closes.
    /// </summary>
    public class PaginaListaDeLinhasRetaPopUpViewModel : PresentationModelBase<Void, Void>
    {
        readonly ModeloAplicacaoControladorVeiculoGuia guia;

        public PaginaListaDeLinhasRetaPopUpViewModel(Dispositivo dispositivo)
        {
            guia = dispositivo.ControladorVeiculoGuia;
        }

        /// <summary>The names of the recorded lines.</summary>
        public ObservableCollection<string> TipoDeLinhaReta { get; } = new ObservableCollection<string>();

        protected override void AoIniciar(Void input) => Listar();

        public void LinhaSelecionadaPopUp(string nome)
        {
            guia.SelecionarLinha(nome);
            Finish(Void.Value);
        }

        public void ApagarLinhaRetaSelecionadaGerenciarAb(string nome)
        {
            guia.ApagarLinha(nome);
            Listar();
        }

        /// <summary>Closes the list; the argument is what the tapped area holds, not a line.</summary>
        public void FecharPopUpGerenciarAB(string origem) => Finish(Void.Value);

        void Listar()
        {
            TipoDeLinhaReta.Clear();
            foreach (var nome in guia.NomesDasLinhas(TipoDeLinha.RetaAB))
                TipoDeLinhaReta.Add(nome);
        }
    }
}
