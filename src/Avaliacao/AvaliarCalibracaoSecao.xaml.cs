using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solribex.Presentation;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.UseCase;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Avaliacao;
using Solribex.Aplicacao.Fertil.BasicFertil.View.Modalidade.Calibracao;
using Solribex.Aplicacao.Login.Aplicacao.UseCase;
using Solribex.Aplicacao.Login.Aplicacao.ViewModel;
using Solribex.Presentation.View.Components.Layout;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Avaliacao
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AvaliarCalibracaoSecao : ContentPage, PresenterBase<AvaliarCalibracaoSecaoViewModel, Void, Void>, LifecycleStep<Void, Void>, System.IDisposable, PresenterHandle
	{
		/// <summary>
		/// Explicit implementation, so this member is reached only through a PresenterHandle
		/// reference; it returns the page's own Title, keeping the presentation flow's title in
		/// step with the displayed one.
		/// </summary>
		string PresenterHandle.Title => Title;
	}
}
