/*
 * A Xamarin.Forms page that loads its XAML, then builds an EnderecoDaEletronicaProdutoBusiness
 * from the five services it receives plus itself, and hands that object to
 * InicializaWithLifecycleStep.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

using Solribex.Mathematics.Model;

using Solribex.Sensor.Irrigacao;

using Solribex.Aplicacao.Cultivo.Core.Controller.Informacao;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Informacao;


namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Informacao
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class EnderecoDaEletronicaProduto: ContentPage, PresenterBase<EnderecoDaEletronicaProdutoViewModel, Void, Void>, LifecycleStep<Void, Void>, IDisposable, PresenterHandle
	{
		public EnderecoDaEletronicaProduto (ServicoIrrigacao servicoIrrigacao, ServicoApiWebServer servicoApiWebServer, ServicoArquivo servicoArquivo, ServicoProtecaoCodigo servicoProtecaoCodigo, ServicoDialog servicoDialog)
		{
			// Runs first so that the XAML-defined elements exist before the page is handed onward.
			InitializeComponent ();

			// The page is passed twice because it implements both the presenter and lifecycle-step
			// interfaces.
			InicializaWithLifecycleStep (new EnderecoDaEletronicaProdutoBusiness(
                servicoIrrigacao, 
                servicoApiWebServer, 
                servicoArquivo, 
                servicoProtecaoCodigo,
                servicoDialog,
                this, 
                this));
		}
	}
}
