/*
 * The popup holds a single command, built by Abrir in the constructor. It finishes this popup,
 * then runs the disc's address screen in the context that the popup ran in.
 */
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp
{
    /// <summary>The disc node's popup: "Endereço" opens the disc's address screen.</summary>
    public class DiscoEnderecoPopUpViewModel : ModeloApresentacaoPopUp
    {
        public DiscoEnderecoPopUpViewModel()
        {
            BtnConfigurarEnderecoDisco = Abrir<ConfiguracaoEnderecoDiscoViewModel>();
        }

        public SynchronizedCommand BtnConfigurarEnderecoDisco { get; }
    }
}
