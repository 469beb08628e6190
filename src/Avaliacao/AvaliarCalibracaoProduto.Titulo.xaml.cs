/*
 * Exposes the page's own title to code that sees it only as a PresenterHandle.
 */
using Xamarin.Forms;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Avaliacao
{
    public partial class AvaliarCalibracaoProduto : ContentPage, PresenterHandle
    {
        /// <summary>
        /// The explicit implementation returns the title inherited from ContentPage, so there is no
        /// separate copy to keep in sync.
        /// </summary>
        string PresenterHandle.Title => base.Title;
    }
}
