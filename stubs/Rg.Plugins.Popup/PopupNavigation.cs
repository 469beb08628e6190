// Stand-in for Rg.Plugins.Popup: the stack of open popups.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Contracts
{
    public interface IPopupAnimation
    {
    }

    public interface IPopupNavigation
    {
        IReadOnlyList<PopupPage> PopupStack { get; }

        event EventHandler<PopupPage> Popped;

        Task PushAsync(PopupPage page, bool animate = true);

        Task PopAsync(bool animate = true);

        Task RemovePageAsync(PopupPage page, bool animate = true);
    }
}

namespace Rg.Plugins.Popup.Services
{
    public static class PopupNavigation
    {
        public static IPopupNavigation Instance { get; } = new PilhaDePopups();

        sealed class PilhaDePopups : IPopupNavigation
        {
            readonly List<PopupPage> pilha = new List<PopupPage>();

            public IReadOnlyList<PopupPage> PopupStack => pilha;

            public event EventHandler<PopupPage> Popped;

            public Task PushAsync(PopupPage page, bool animate = true)
            {
                // Pushing a page already on the stack moves it to the top here; Rg.Plugins.Popup
                // throws instead.
                if (pilha.Contains(page))
                    pilha.Remove(page);
                // A popup joins the application as the pages do, so resources resolve through it.
                page.Parent = Application.Current;
                pilha.Add(page);
                page.SendAppearing();
                return Task.CompletedTask;
            }

            public Task PopAsync(bool animate = true) =>
                pilha.Count == 0 ? Task.CompletedTask : RemovePageAsync(pilha[pilha.Count - 1], animate);

            public Task RemovePageAsync(PopupPage page, bool animate = true)
            {
                // A page not on the stack is ignored here, where Rg.Plugins.Popup throws.
                if (pilha.Remove(page))
                {
                    page.SendDisappearing();
                    page.Parent = null;
                    Popped?.Invoke(this, page);
                }
                return Task.CompletedTask;
            }
        }
    }
}

namespace Rg.Plugins.Popup.Extensions
{
    public static class NavigationExtension
    {
        public static Task PushPopupAsync(this INavigation navigation, PopupPage page, bool animate = true) =>
            Services.PopupNavigation.Instance.PushAsync(page, animate);
    }
}
