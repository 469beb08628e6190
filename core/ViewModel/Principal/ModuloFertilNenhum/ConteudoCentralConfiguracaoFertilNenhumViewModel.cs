/*
 * Builds, in its constructor, three commands that open the system, product and GPS screens in this
 * content's Contexto, along with this content's own popup menu items.
 */
using System.Windows.Input;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Informacao;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilNenhum
{
    /// <summary>The Configuração of the module with no drive: system, GPS, motor settings, tank and calibration.</summary>
    public class ConteudoCentralConfiguracaoFertilNenhumViewModel : ConteudoCentralFertil
    {
        public ConteudoCentralConfiguracaoFertilNenhumViewModel()
        {
            ComandoInformacaoDoSistema = Abrir<InformacaoDoSistemaViewModel>();
            ComandoConfiguracaoProduto = Abrir<ConfiguracaoAplicativoViewModel>();
            ComandoInformacaoGps = Abrir<InformacaoDoGpsViewModel>();
            MenusInterativosDoPopUp = CriarMenusInterativos();
        }

        /// <summary>
        /// This command is named ComandoInformacaoDoSistema here, while the other modules'
        /// Configuração contents call it ComandoInformacaoDoDispositivo, so a view that binds one
        /// name will not find the other.
        /// </summary>
        public ICommand ComandoInformacaoDoSistema { get; }

        public ICommand ComandoConfiguracaoProduto { get; }

        public ICommand ComandoInformacaoGps { get; }

        public MenusInterativosDoPopUp MenusInterativosDoPopUp { get; }
    }
}
