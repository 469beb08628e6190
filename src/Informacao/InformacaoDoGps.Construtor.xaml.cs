/*
 * Constructs a Xamarin.Forms page that implements PresenterBase with InformacaoDoGpsViewModel and
 * Void for its other two type arguments.
 */
using System;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Informacao;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Informacao
{
	public partial class InformacaoDoGps : ContentPage, PresenterBase<InformacaoDoGpsViewModel, Void, Void>
	{
		public InformacaoDoGps()
		{
			// Loads the page's XAML layout; without this call the page shows no declared content.
			InitializeComponent();
		}
	}
}
