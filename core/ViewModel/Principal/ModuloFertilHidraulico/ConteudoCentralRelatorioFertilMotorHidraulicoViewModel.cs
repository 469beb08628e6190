
namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilHidraulico
{
    /// <summary>The hydraulic module's Relatório: the map of the work, with its view menu.</summary>
    public class ConteudoCentralRelatorioFertilMotorHidraulicoViewModel : ConteudoCentralFertil
    {
        /// <summary>The view menu's open button shows; <see cref="MenuVistaFecha"/> is always its opposite.</summary>
        public bool MenuVistaAbre { get; set; } = true;

        public bool MenuVistaFecha { get; set; }
    }
}
