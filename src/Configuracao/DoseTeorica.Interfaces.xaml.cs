#pragma warning disable CS1591
namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Configuracao
{
	using global::System.Collections.Generic;
	using global::System.Linq;
	using global::System.Text;
	using global::Xamarin.Forms;
	using global::Solribex;
	using global::Solribex.Presentation.View;
	using global::Solribex.Presentation.View.Layout;
	using global::Solribex.Presentation.View.UseCase;
	using global::Solribex.Presentation.View.Components;
	using global::Solribex.Presentation.View.Components.XamarinForms;
	using global::Solribex.Aplicacao.Login.Aplicacao;
	using vm = global::Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
	public partial class DoseTeorica : global::Xamarin.Forms.ContentPage, global::Solribex.Presentation.View.UseCase.PresenterBase<vm.DoseTeoricaViewModel, Void, Void>, global::Solribex.Presentation.View.UseCase.LifecycleStep<Void, Void>, global::System.IDisposable, global::Solribex.Presentation.View.PresenterHandle
	{
	}
}
