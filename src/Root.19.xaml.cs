using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Solribex.Presentation.View.UseCase;
using PVUtil = Solribex.Presentation.View.Util;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Root : ContentPage, PresenterBase<Core.ViewModel.RootViewModel, (Login.Aplicacao.Login.SessaoUsuario sessao, bool primeiroCarregamento), Void>
	{
	}
}
