using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.PopUp
{
    /// <summary>
    /// A popup placed beside the element that opened it. The anchor is kept and the content is
    /// placed when the popup appears, since the anchor may not be laid out yet.
    /// </summary>
    public class PopUpPosicionavel : PopupPage
    {
        public PopUpPosicionavel() : base()
        {
        }

        /// <summary>The element the popup opens beside, or null to centre it.</summary>
        VisualElement ancora;

        public void AtualizarPosicao(VisualElement ancora)
        {
            this.ancora = ancora;
            Posicionar();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            Posicionar();
        }

        void Posicionar()
        {
            if (!(Content is Xamarin.Forms.View conteudo))
                return;
            if (ancora == null)
            {
                conteudo.HorizontalOptions = conteudo.VerticalOptions = LayoutOptions.Center;
                conteudo.Margin = 0;
                return;
            }
            // Beside the anchor: to its right, at its height, in page coordinates.
            double x = ancora.Width, y = 0;
            for (Element e = ancora; e is VisualElement v && !(e is Page); e = e.Parent)
            {
                x += v.X;
                y += v.Y;
            }
            conteudo.HorizontalOptions = conteudo.VerticalOptions = LayoutOptions.Start;
            conteudo.Margin = new Thickness(x, y, 0, 0);
        }
    }
}
