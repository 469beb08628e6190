using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solribex.Mathematics.Model.Structure.Tuples;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel;
using Solribex.Aplicacao.Login.Aplicacao.Login;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Root
        : ContentPage, PresenterBase<RootViewModel, (SessaoUsuario, bool), Void>, PresenterHandle
    {        
    }
}
