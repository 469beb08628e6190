/*
 * The GPS popup has one command. It finishes this popup and then runs the GPS information screen
 * in the context the popup was running in.
 */
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Estados;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Informacao;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp
{
    /// <summary>The GPS popup on the main menu: "Informação" opens the GPS information.</summary>
    public class GpsPopUpViewModel : ModeloApresentacaoPopUp
    {
        public GpsPopUpViewModel()
        {
            BtnInformacaoDoGps = Abrir<InformacaoDoGpsViewModel>();
        }

        /// <summary>
        /// This is fixed at Normal, and nothing here changes it.
        /// </summary>
        public EstadosDoBotao ConfiguracaoEstadoBtnInformacaoGps { get; } = EstadosDoBotao.Normal;

        public SynchronizedCommand BtnInformacaoDoGps { get; }
    }
}
