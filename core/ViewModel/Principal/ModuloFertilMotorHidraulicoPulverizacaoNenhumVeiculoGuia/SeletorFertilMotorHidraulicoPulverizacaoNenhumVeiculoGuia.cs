using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia
{
    // SHELL: compile-only placeholder, to be replaced by the real view model.
    public class SeletorFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia : ConfiguracaoFertil, ISeletorModeloApresentacaoFertil
    {
        public Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.ModeloAplicacaoControladorVeiculoGuia ModeloAplicacaoControladorVeiculoGuia { get; set; }

        public bool Visivel { get; set; }

        public bool VisivelCritico { get; set; }
    }
}
