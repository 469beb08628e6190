/*
 * Declares the Root page, a Xamarin.Forms page that is also a presenter and lifecycle step taking
 * a user session and a flag; this part supplies its handle title.
 */
using System;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View
{
    public partial class Root : ContentPage, PresenterBase<RootViewModel, (SessaoUsuario SessaoUsuario, bool Inicializado), Void>, LifecycleStep<(SessaoUsuario SessaoUsuario, bool Inicializado), Void>, IDisposable, PresenterHandle
    {
        /// <summary>
        /// Explicit implementation, so this Title is reached only through a PresenterHandle
        /// reference; it returns the page's own Xamarin.Forms title.
        /// </summary>
        string PresenterHandle.Title => base.Title;
    }
}
