/*
 * Builds in code a bordered card with the controller settings for the product configuration page:
 * a title band, a picker for the number of sections, and a read-only motor count. All three
 * bindings use the page element named "ConfigurarProdutoView" as their source, and read paths
 * under its ModeloApresentacao property. The method returns the finished frame typed as object,
 * and placing it on the page is left to the caller.
 */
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
        private object CarregarTemplateConfiguracao()
        {
            // This element is passed as the explicit Source of every binding below, so the binding
            // paths resolve against it and not against the page's BindingContext.
            object referenciaView = FindByName("ConfigurarProdutoView");

            ProportionalFrame moldura = new ProportionalFrame();
            moldura.Margin = new Thickness(0.0);
            moldura.Padding = new Thickness(0.0);
            moldura.BackgroundColor = Color.FromHex("FAFAFA");
            moldura.BorderColor = Color.FromHex("717171");
            moldura.CornerRadius = 5f;
            moldura.HasShadow = false;

            ProportionalGrid grade = new ProportionalGrid();
            // Five star columns whose weights add up to exactly 1.0 (0.016 + 0.464 + 0.179 + 0.325
            // + 0.016). Columns 0 and 4 are thin side gutters, column 1 holds the labels, column 2
            // is a spacer and column 3 holds the values. The invariant-string parse reads the
            // decimal points the same way under any device culture.
            grade.ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.016*, 0.464*, 0.179*, 0.325*, 0.016*");
            // Row weights add up to 0.999. Row 0 is the title band, rows 2 and 4 hold the two
            // settings, and rows 1, 3 and 5 only add vertical spacing.
            grade.RowDefinitions = (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.243*, 0.045*, 0.288*, 0.090*, 0.288*, 0.045*");

            ProportionalLabel titulo = new ProportionalLabel();
            Grid.SetRow(titulo, 0);
            Grid.SetColumn(titulo, 0);
            // Spanning all five columns makes the dark title band cover the full card width,
            // gutters included.
            Grid.SetColumnSpan(titulo, 5);
            titulo.Margin = new Thickness(0.0);
            titulo.Padding = new Thickness(0.0);
            titulo.BackgroundColor = Color.FromHex("323232");
            titulo.FontSize = 24.0;
            titulo.HorizontalTextAlignment = TextAlignment.Center;
            titulo.Text = ListaTextos.ConfigurarProdutoConfiguracoesDoControlador;
            titulo.TextColor = Color.FromHex("FAFAFA");
            titulo.VerticalTextAlignment = TextAlignment.Center;
            grade.Children.Add(titulo);

            ProportionalLabel rotuloQuantidadeDeSecoes = new ProportionalLabel();
            Grid.SetRow(rotuloQuantidadeDeSecoes, 2);
            Grid.SetColumn(rotuloQuantidadeDeSecoes, 1);
            rotuloQuantidadeDeSecoes.Margin = new Thickness(0.0);
            rotuloQuantidadeDeSecoes.Padding = new Thickness(0.0);
            rotuloQuantidadeDeSecoes.FontSize = 28.0;
            rotuloQuantidadeDeSecoes.Text = ListaTextos.ConfigurarProdutoQuantidadeDeSecoes;
            grade.Children.Add(rotuloQuantidadeDeSecoes);

            ListaSelecaoBorda listaSelecaoBorda = new ListaSelecaoBorda();
            Grid.SetRow(listaSelecaoBorda, 2);
            Grid.SetColumn(listaSelecaoBorda, 3);
            // These ListaSelecaoBorda options are bindable properties, so they are set through
            // SetValue: bold text, a downward arrow, and no filter bar.
            listaSelecaoBorda.SetValue(ListaSelecaoBorda.AtributosFonteProperty, FontAttributes.Bold);
            listaSelecaoBorda.SetValue(ListaSelecaoBorda.DirecaoSetaProperty, DirecaoSetaListaSelecao.Baixo);
            listaSelecaoBorda.SetValue(ListaSelecaoBorda.ExibirBarraFiltroProperty, false);
            listaSelecaoBorda.HorizontalOptions = LayoutOptions.Fill;
            // The picker takes its selected item from QuantidadeDeSecoesSelecionadas and its
            // choices from ListaQuantidadeDeSecoes.
            listaSelecaoBorda.SetBinding(ListaSelecaoBorda.ItemSelecionadoProperty, new Binding("ModeloApresentacao.QuantidadeDeSecoesSelecionadas", source: referenciaView));
            listaSelecaoBorda.SetBinding(ListaSelecaoBorda.ListaItensProperty, new Binding("ModeloApresentacao.ListaQuantidadeDeSecoes", source: referenciaView));
            listaSelecaoBorda.SetValue(ListaSelecaoBorda.TamanhoFonteProperty, 28.0);
            listaSelecaoBorda.VerticalOptions = LayoutOptions.Fill;
            grade.Children.Add(listaSelecaoBorda);

            ProportionalLabel rotuloQuantidadeMotores = new ProportionalLabel();
            Grid.SetRow(rotuloQuantidadeMotores, 4);
            Grid.SetColumn(rotuloQuantidadeMotores, 1);
            rotuloQuantidadeMotores.Margin = new Thickness(0.0);
            rotuloQuantidadeMotores.Padding = new Thickness(0.0);
            rotuloQuantidadeMotores.FontSize = 28.0;
            rotuloQuantidadeMotores.Text = ListaTextos.ConfigurarProdutoQuantidadeMotores;
            grade.Children.Add(rotuloQuantidadeMotores);

            // A transparent, shadowless frame holds the motor count in row 4, column 3, the same
            // column as the section picker above it.
            ProportionalFrame molduraQuantidadeMotores = new ProportionalFrame();
            Grid.SetRow(molduraQuantidadeMotores, 4);
            Grid.SetColumn(molduraQuantidadeMotores, 3);
            molduraQuantidadeMotores.BackgroundColor = Color.Transparent;
            molduraQuantidadeMotores.HasShadow = false;

            ProportionalLabel valorQuantidadeMotores = new ProportionalLabel();
            valorQuantidadeMotores.Margin = new Thickness(0.0);
            valorQuantidadeMotores.Padding = new Thickness(0.0);
            valorQuantidadeMotores.FontAttributes = FontAttributes.Bold;
            valorQuantidadeMotores.FontSize = 28.0;
            valorQuantidadeMotores.HorizontalOptions = LayoutOptions.FillAndExpand;
            valorQuantidadeMotores.HorizontalTextAlignment = TextAlignment.Center;
            // The motor count is only displayed through this binding. There is no input control
            // for it on the card.
            valorQuantidadeMotores.SetBinding(Label.TextProperty, new Binding("ModeloApresentacao.QuantidadeDeMotores", source: referenciaView));
            // The text colour comes from the dynamic resource "Chumbo", which is looked up in the
            // resource dictionaries at runtime and follows later changes to that resource.
            valorQuantidadeMotores.SetDynamicResource(Label.TextColorProperty, "Chumbo");
            valorQuantidadeMotores.VerticalOptions = LayoutOptions.FillAndExpand;
            valorQuantidadeMotores.VerticalTextAlignment = TextAlignment.Center;
            molduraQuantidadeMotores.Content = valorQuantidadeMotores;
            grade.Children.Add(molduraQuantidadeMotores);

            // The grid becomes the content of the outer frame, and that frame is the only object
            // returned.
            moldura.Content = grade;
            return moldura;
        }
    }
}
