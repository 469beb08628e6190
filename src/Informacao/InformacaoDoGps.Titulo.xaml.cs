using System;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Informacao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Informacao
{
    // Learn more about making custom code visible in the Xamarin.Forms previewer
    // by visiting https://aka.ms/xamarinforms-previewer
    public partial class InformacaoDoGps : ContentPage, PresenterBase<InformacaoDoGpsViewModel, Void, Void>, LifecycleStep<Void, Void>, IDisposable, PresenterHandle
    {
        /// <summary>
        /// Explicit implementation so the presenter framework reads the page title straight from
        /// the Xamarin.Forms ContentPage Title, keeping one source for the displayed title.
        /// </summary>
        string PresenterHandle.Title => base.Title;
    }
}
