/*
 * Exposes a public Initializes step that builds this Xamarin.Forms page's XAML-defined layout when
 * called.
 */
using System;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Informacao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Informacao
{
    public partial class EnderecoDaEletronicaProduto : ContentPage,
        PresenterBase<EnderecoDaEletronicaProdutoViewModel, Void, Void>,
        LifecycleStep<Void, Void>,
        IDisposable,
        PresenterHandle
    {
        public void Initializes ()
        {
            // Fields for named XAML elements stay null until this runs, so callers must invoke
            // Initializes before touching them.
            InitializeComponent ();
        }
    }
}
