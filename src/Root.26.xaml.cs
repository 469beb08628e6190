/*
 * Declares part of the Xamarin.Forms page Root, which acts as a presenter over RootViewModel
 * taking a (sessao, reiniciar) tuple and producing Void, plus a nested holder with two fields.
 */
using System;

using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Solribex.Presentation.View.Layout.XamarinForms;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View {
    public partial class Root : ContentPage, PresenterBase<RootViewModel, (SessaoUsuario sessao, bool reiniciar), Void>
    {
        private sealed partial class ParentValuesClosure {
            /// <summary>
            /// Object array that this holder keeps beside its page reference.
            /// </summary>
            internal object[] parentValues;
            /// <summary>
            /// The Root page instance that this holder is tied to.
            /// </summary>
            internal Root root;
        }
    }
}
