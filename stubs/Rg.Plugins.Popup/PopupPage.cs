// Stand-in for Rg.Plugins.Popup, which no registry serves here. A PopupPage is a ContentPage
// that PopupNavigation keeps on a stack of its own; the host shows the top one above the page.
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
        public static readonly BindableProperty AnimationProperty =
            BindableProperty.Create(nameof(Animation), typeof(IPopupAnimation), typeof(PopupPage));

        public IPopupAnimation Animation
        {
            get => (IPopupAnimation)GetValue(AnimationProperty);
            set => SetValue(AnimationProperty, value);
        }

        /// <summary>False: the back is not handled here, so the platform closes the popup.</summary>
        protected override bool OnBackButtonPressed() => false;

        /// <summary>True: a tap outside the content closes the popup.</summary>
        protected virtual bool OnBackgroundClicked() => true;

        /// <summary>Called by the platform when the user taps outside the content.</summary>
        public bool SendBackgroundClick()
        {
            var fechar = OnBackgroundClicked();
            if (fechar)
                PopupNavigation.Instance.RemovePageAsync(this);
            return fechar;
        }
    }
}
