using System.Collections.ObjectModel;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp
{
    /// <summary>
    /// "Gerenciar AB": lists the lines of one type the guidance controller recorded; a tap on one
    /// selects it and closes the list, the bin deletes it, a tap outside closes.
    /// </summary>
    public abstract class ModeloApresentacaoListaDeLinhas : PresentationModelBase<Void, Void>
    {
        readonly ModeloAplicacaoControladorVeiculoGuia guia;
        readonly TipoDeLinha tipo;

        protected ModeloApresentacaoListaDeLinhas(Dispositivo dispositivo, TipoDeLinha tipo)
        {
            guia = dispositivo.ControladorVeiculoGuia;
            this.tipo = tipo;
        }

        /// <summary>The names of the recorded lines.</summary>
        protected ObservableCollection<string> Linhas { get; } = new ObservableCollection<string>();

        protected override void AoIniciar(Void input) => Listar();

        protected void Selecionar(string nome)
        {
            guia.SelecionarLinha(nome);
            Finish(Void.Value);
        }

        protected void Apagar(string nome)
        {
            guia.ApagarLinha(nome);
            Listar();
        }

        /// <summary>Closes the list; the argument is what the tapped area holds, not a line.</summary>
        public void FecharPopUpGerenciarAB(string origem) => Finish(Void.Value);

        void Listar()
        {
            Linhas.Clear();
            foreach (var nome in guia.NomesDasLinhas(tipo))
                Linhas.Add(nome);
        }
    }
}
