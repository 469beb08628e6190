using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Fertil.BasicFertil.Traducao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.Layout.XamarinForms.Pages.ListaSelecao;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Configuracao
{
    public partial class ConfigurarProduto : ContentPage, PresenterBase<ConfigurarProdutoViewModel, Void, Void>, LifecycleStep<Void, Void>, System.IDisposable, PresenterHandle
    {
        /// <summary>
        /// Builds the configuration card in code and returns it as object; the caller must place it
        /// in a view tree that can hold a Frame.
        /// </summary>
        private object CarregarTemplateConfiguracao()
        {
            // Bindings below use this page as source with paths starting at ModeloApresentacao, so
            // the named element must expose that property; if FindByName finds nothing the
            // bindings fall back to the binding context and the paths are read from there instead.
            object referenciaView = FindByName("ConfigurarProdutoView");

            ProportionalFrame moldura = new ProportionalFrame();
            moldura.Margin = new Thickness(0.0);
            moldura.Padding = new Thickness(0.0);
            moldura.BackgroundColor = Color.FromHex("FAFAFA");
            moldura.BorderColor = Color.FromHex("717171");
            moldura.CornerRadius = 5f;
            moldura.HasShadow = false;

            ProportionalGrid proportionalGrid = new ProportionalGrid();
            // Star widths sum to 1.0 (0.016 + 0.464 + 0.179 + 0.325 + 0.016), so each value is a
            // fraction of the card width; columns 0 and 4 are side gutters, 1 holds labels, 2 is a
            // gap, 3 holds values.
            proportionalGrid.ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.016*, 0.464*, 0.179*, 0.325*, 0.016*");
            // Rows also sum to 1.0 (0.243 + 0.045 + 0.288 + 0.090 + 0.288 + 0.045): row 0 is the
            // title, rows 2 and 4 hold the two settings, the others are spacing.
            proportionalGrid.RowDefinitions = (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.243*, 0.045*, 0.288*, 0.090*, 0.288*, 0.045*");

            ProportionalLabel proportionalLabel = new ProportionalLabel();
            Grid.SetRow(proportionalLabel, 0);
            Grid.SetColumn(proportionalLabel, 0);
            // Spanning all five columns lets the title bar run edge to edge over the gutters.
            Grid.SetColumnSpan(proportionalLabel, 5);
            proportionalLabel.Margin = new Thickness(0.0);
            proportionalLabel.Padding = new Thickness(0.0);
            proportionalLabel.BackgroundColor = Color.FromHex("323232");
            proportionalLabel.FontSize = 24.0;
            proportionalLabel.HorizontalTextAlignment = TextAlignment.Center;
            proportionalLabel.Text = ListaTextos.ConfigurarProdutoConfiguracoesDoControlador;
            proportionalLabel.TextColor = Color.FromHex("FAFAFA");
            proportionalLabel.VerticalTextAlignment = TextAlignment.Center;
            proportionalGrid.Children.Add(proportionalLabel);

            ProportionalLabel proportionalLabel2 = new ProportionalLabel();
            Grid.SetRow(proportionalLabel2, 2);
            Grid.SetColumn(proportionalLabel2, 1);
            proportionalLabel2.Margin = new Thickness(0.0);
            proportionalLabel2.Padding = new Thickness(0.0);
            proportionalLabel2.FontSize = 28.0;
            proportionalLabel2.Text = ListaTextos.ConfigurarProdutoQuantidadeDeSecoes;
            proportionalGrid.Children.Add(proportionalLabel2);

            ListaSelecaoBorda listaSelecaoBorda = new ListaSelecaoBorda();
            Grid.SetRow(listaSelecaoBorda, 2);
            Grid.SetColumn(listaSelecaoBorda, 3);
            listaSelecaoBorda.SetValue(ListaSelecaoBorda.AtributosFonteProperty, FontAttributes.Bold);
            listaSelecaoBorda.SetValue(ListaSelecaoBorda.DirecaoSetaProperty, DirecaoSetaListaSelecao.Baixo);
            listaSelecaoBorda.SetValue(ListaSelecaoBorda.ExibirBarraFiltroProperty, false);
            listaSelecaoBorda.HorizontalOptions = LayoutOptions.Fill;
            // Two-way selection depends on the binding mode defaulting from
            // ItemSelecionadoProperty; the selected quantity of sections is written back to the
            // view model through this path.
            listaSelecaoBorda.SetBinding(ListaSelecaoBorda.ItemSelecionadoProperty, new Binding("ModeloApresentacao.QuantidadeDeSecoesSelecionadas", source: referenciaView));
            // The list items come from the view model; an empty list leaves nothing to pick while
            // the rest of the card still renders.
            listaSelecaoBorda.SetBinding(ListaSelecaoBorda.ListaItensProperty, new Binding("ModeloApresentacao.ListaQuantidadeDeSecoes", source: referenciaView));
            listaSelecaoBorda.SetValue(ListaSelecaoBorda.TamanhoFonteProperty, 28.0);
            listaSelecaoBorda.VerticalOptions = LayoutOptions.Fill;
            proportionalGrid.Children.Add(listaSelecaoBorda);

            ProportionalLabel proportionalLabel4 = new ProportionalLabel();
            Grid.SetRow(proportionalLabel4, 4);
            Grid.SetColumn(proportionalLabel4, 1);
            proportionalLabel4.Margin = new Thickness(0.0);
            proportionalLabel4.Padding = new Thickness(0.0);
            proportionalLabel4.FontSize = 28.0;
            proportionalLabel4.Text = ListaTextos.ConfigurarProdutoQuantidadeMotores;
            proportionalGrid.Children.Add(proportionalLabel4);

            ProportionalFrame proportionalFrame = new ProportionalFrame();
            Grid.SetRow(proportionalFrame, 4);
            Grid.SetColumn(proportionalFrame, 3);
            proportionalFrame.BackgroundColor = Color.Transparent;
            proportionalFrame.HasShadow = false;

            ProportionalLabel proportionalLabel5 = new ProportionalLabel();
            proportionalLabel5.Margin = new Thickness(0.0);
            proportionalLabel5.Padding = new Thickness(0.0);
            proportionalLabel5.FontAttributes = FontAttributes.Bold;
            proportionalLabel5.FontSize = 28.0;
            proportionalLabel5.HorizontalOptions = LayoutOptions.FillAndExpand;
            proportionalLabel5.HorizontalTextAlignment = TextAlignment.Center;
            // Motor count is display only, refreshed whenever the view model raises a change for
            // QuantidadeDeMotores.
            proportionalLabel5.SetBinding(Label.TextProperty, new Binding("ModeloApresentacao.QuantidadeDeMotores", source: referenciaView));
            // A dynamic resource so the colour follows the "Chumbo" entry at runtime; if the key
            // is absent the label keeps its default text colour.
            proportionalLabel5.SetDynamicResource(Label.TextColorProperty, "Chumbo");
            proportionalLabel5.VerticalOptions = LayoutOptions.FillAndExpand;
            proportionalLabel5.VerticalTextAlignment = TextAlignment.Center;
            proportionalFrame.Content = proportionalLabel5;
            proportionalGrid.Children.Add(proportionalFrame);

            moldura.Content = proportionalGrid;
            return moldura;
        }
    }
}
