// Part of the replacement for the maker's layout library: what its list controls share.
using System.Collections.Specialized;

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls
{
    static class Colecoes
    {
        /// <summary>Moves the handler from the old items to the new ones, where they notify their changes.</summary>
        internal static void Seguir(object antigos, object novos, NotifyCollectionChangedEventHandler aoMudar)
        {
            if (antigos is INotifyCollectionChanged a)
                a.CollectionChanged -= aoMudar;
            if (novos is INotifyCollectionChanged n)
                n.CollectionChanged += aoMudar;
        }
    }
}
