/*
 * Builds the page's electronics layout in code: a framed proportional grid with three bands. Each
 * band has a title in column 1 and, in column 3, a horizontal list bound to a collection on the
 * page's ModeloApresentacao. Each list's item template is looked up by key, first in the page's
 * resources and then in the application's.
 */
using System.Collections.Generic;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Informacao;
using Solribex.Aplicacao.Fertil.BasicFertil.Traducao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Informacao;

public partial class EnderecoDaEletronicaProduto : ContentPage, PresenterBase<EnderecoDaEletronicaProdutoViewModel, Void, Void>, LifecycleStep<Void, Void>, System.IDisposable, PresenterHandle
{
	private object CriarTemplateDaEletronica()
	{
		var grade = new ProportionalGrid();
		// Column star widths sum to 1.000, so each acts as a fraction of the frame's width; row
		// weights sum to 0.999.
		foreach (var largura in new[] { 0.013, 0.085, 0.010, 0.876, 0.016 })
			grade.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(largura, GridUnitType.Star) });
		// Rows 1, 3 and 5 hold content; the 0.060 rows are spacers between and around them.
		foreach (var altura in new[] { 0.060, 0.253, 0.060, 0.253, 0.060, 0.253, 0.060 })
			grade.RowDefinitions.Add(new RowDefinition { Height = new GridLength(altura, GridUnitType.Star) });

		grade.Children.Add(CriarQuadroDeTitulo(ListaTextos.EnderecoDaEletronicaProdutoMotor, 1));
		grade.Children.Add(CriarListaHorizontal(1, "templateDoMotor", "ModeloApresentacao.Motores"));

		var secao = new ProportionalLabel
		{
			StyleClass = new List<string> { "Fonte20Center" },
			Text = ListaTextos.EnderecoDaEletronicaProdutoSecao,
			VerticalOptions = LayoutOptions.Center
		};
		// The middle title is a bare label rather than a framed one like rows 1 and 5.
		Grid.SetRow(secao, 3);
		Grid.SetColumn(secao, 1);
		grade.Children.Add(secao);
		grade.Children.Add(CriarListaHorizontal(3, "templateDoSensor", "ModeloApresentacao.Sensores"));

		grade.Children.Add(CriarQuadroDeTitulo(ListaTextos.EnderecoDaEletronicaProdutoCorte, 5));
		grade.Children.Add(CriarListaHorizontal(5, "templateDoCorte", "ModeloApresentacao.Cortadores"));

		return new ProportionalFrame
		{
			Margin = new Thickness(0),
			Padding = new Thickness(0),
			BackgroundColor = (Color)ObterRecurso("BrancoBgFrame"),
			Content = grade
		};
	}

	private ProportionalFrame CriarQuadroDeTitulo(string texto, int linha)
	{
		var rotulo = new ProportionalLabel
		{
			Margin = new Thickness(0),
			Padding = new Thickness(0),
			FontSize = 20,
			HorizontalOptions = LayoutOptions.FillAndExpand,
			HorizontalTextAlignment = TextAlignment.Center,
			Text = texto,
			VerticalOptions = LayoutOptions.FillAndExpand,
			VerticalTextAlignment = TextAlignment.Center
		};
		var quadro = new ProportionalFrame
		{
			CornerRadius = 5,
			Content = rotulo
		};
		Grid.SetRow(quadro, linha);
		Grid.SetColumn(quadro, 1);
		return quadro;
	}

	private StackLayout CriarListaHorizontal(int linha, string chaveDoTemplate, string caminho)
	{
		var lista = new StackLayout
		{
			Orientation = StackOrientation.Horizontal,
			Spacing = 2
		};
		Grid.SetRow(lista, linha);
		Grid.SetColumn(lista, 3);
		lista.SetValue(BindableLayout.ItemTemplateProperty, ObterRecurso(chaveDoTemplate));
		// The source is the page itself, so the path resolves against the page's own properties
		// rather than its BindingContext.
		lista.SetBinding(BindableLayout.ItemsSourceProperty, new Binding(caminho, source: this));
		return lista;
	}

	private object ObterRecurso(string chave)
	{
		if (Resources != null && Resources.TryGetValue(chave, out var valor))
			return valor;
		// Reached only when the page has no entry for the key; the indexer throws if the
		// application lacks it as well.
		return Application.Current.Resources[chave];
	}
}
