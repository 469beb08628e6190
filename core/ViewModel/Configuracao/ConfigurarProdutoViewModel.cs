using System.Collections.ObjectModel;
using System.Linq;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.DataStruct.Configuracao.Produto.Controlador;
using Solribex.Maquina.Controladores.ModeloAplicacao;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao
{
    /// <summary>
    /// The controller's setup, by hand: with a PID loop per section the section count is fixed;
    /// otherwise it is chosen from the counts the controller can cut. A machine with no motor has
    /// no controller to set up.
    /// </summary>
    public class ConfigurarProdutoViewModel : ModeloApresentacaoDeConfiguracao
    {
        readonly Dispositivo dispositivo;

        public ConfigurarProdutoViewModel(Dispositivo dispositivo)
        {
            this.dispositivo = dispositivo;
        }

        /// <summary>The machine's controllers, each shown by the template that fits it.</summary>
        public ObservableCollection<AConfiguracaoAplicacaoDoControlador> ListaDeControladores { get; } = new ObservableCollection<AConfiguracaoAplicacaoDoControlador>();

        public ObservableCollection<int> ListaQuantidadeDeSecoes { get; } = new ObservableCollection<int>();

        public int? QuantidadeDeSecoesSelecionadas { get; set; }

        public int QuantidadeDeMotores { get; set; }

        protected override void Carregar()
        {
            var controlador = dispositivo.ControladorFertil;
            ListaQuantidadeDeSecoes.Clear();
            foreach (var quantidade in Enumerable.Range(1, controlador.QuantidadeMaximaDeSecoes))
                ListaQuantidadeDeSecoes.Add(quantidade);
            QuantidadeDeSecoesSelecionadas = controlador.Parametros.QuantidadeDeSecoes;
            QuantidadeDeMotores = dispositivo.QuantidadeDeMotores;
            ListaDeControladores.Clear();
            if (QuantidadeDeMotores > 0)
                ListaDeControladores.Add(new ConfiguracaoAplicacaoDoControladorFertil
                {
                    PreenchimentoManual = true,
                    QuantidadePIDs = controlador.QuantidadeDePids
                });
        }

        protected override void Salvar()
        {
            var configuracao = ListaDeControladores.FirstOrDefault();
            if (configuracao == null)
                return;
            var controlador = dispositivo.ControladorFertil;
            controlador.ParametrosEditavel.QuantidadeDeSecoes = configuracao.QuantidadePIDs > 0
                ? configuracao.QuantidadePIDs
                : QuantidadeDeSecoesSelecionadas ?? controlador.Parametros.QuantidadeDeSecoes;
            controlador.ComandoAlteraParametro.Execute(null);
        }
    }
}
