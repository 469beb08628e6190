using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia
{
    // SHELL: compile-only placeholder, to be replaced by the real view model.
    public class SeletorFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia : ConfiguracaoFertil, ISeletorModeloApresentacaoFertil
    {
    }
}
