/*
 * Builds, in code, the data template for a page's tank operation panel. The template lays out the
 * tank gauge, the real and theoretical dose rows, the fixed and variable rate boxes, and two
 * section indicators, all in nested proportional grids. The tank gauge's fill level, its frame
 * colour and its tap command are bound to the page's RootView, not to the template's
 * BindingContext. The two named elements go into a name scope owned by each generated tree, so
 * code can find them by name in any instance.
 */
using System;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel;
using Solribex.Aplicacao.Fertil.BasicFertil.Traducao;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components.XamarinForms;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.UseCase;
using Solribex.SharedKernel.Domain;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View
{
    public partial class Root : ContentPage, PresenterBase<RootViewModel, (SessaoUsuario, bool), Void>, LifecycleStep<(SessaoUsuario, bool), Void>, IDisposable, PresenterHandle
    {
        #region Templates

        /// <summary>
        /// Monta o template da área de operação do tanque, com as doses, as taxas e os indicadores de seção.
        /// </summary>
        /// <returns></returns>
        private DataTemplate TankOperationTemplate()
        {
            // The factory runs each time the template is instantiated, so every instance gets its
            // own controls, bindings, gesture recognizers and name scope. Resource and converter
            // lookups also happen at that point, not when TankOperationTemplate is called.
            return new DataTemplate(() =>
            {
                // Shared style for every text in the panel. Only the text and font size change per
                // call; bold and layout options are set afterwards where they are needed.
                ProportionalLabel NewLabel(string text, double fontSize) => new ProportionalLabel
                {
                    Margin = new Thickness(0), Padding = new Thickness(0),
                    FontSize = fontSize,
                    HorizontalTextAlignment = TextAlignment.Center,
                    Text = text, TextColor = Color.FromHex("323232"),
                    VerticalTextAlignment = TextAlignment.Center
                };

                var gridRoot = new ProportionalGrid();
                // Star sizes are relative to their sum. Here 0.822 / (0.822 + 0.177) ≈ 82.3%, so
                // in a 1000 px tall template the frame in row 0 gets about 823 px. Row 1 is left
                // empty as bottom spacing.
                gridRoot.SetValue(Grid.RowDefinitionsProperty, new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.822*, 0.177*"));

                // Names registered below are resolved through this scope, which is attached to the
                // tree's root. A fresh scope per instance keeps repeated instances from clashing
                // over "frmOperacaoTanque" and "tankSpreader".
                INameScope nameScope = new NameScope();
                NameScope.SetNameScope(gridRoot, nameScope);

                var frameOperacao = new ProportionalFrame
                {
                    BackgroundColor = new Color(1, 1, 1, 1),
                    CornerRadius = 0f,
                    HasShadow = true
                };

                var gridOperacao = new ProportionalGrid();
                // Row 0 (0.820*) holds the values area and row 2 (0.077*) holds the section
                // indicators. Rows 1 and 3 stay empty as gaps.
                gridOperacao.SetValue(Grid.ColumnDefinitionsProperty, new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString(" 0.468*, 0.021*, 0.468*"));
                gridOperacao.SetValue(Grid.RowDefinitionsProperty, new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.820*, 0.052*, 0.077*, 0.051*"));

                var frameValores = new ProportionalFrame
                {
                    BackgroundColor = Color.Transparent,
                    HasShadow = false
                };
                frameValores.SetValue(Grid.RowProperty, 0);
                frameValores.SetValue(Grid.ColumnProperty, 0);
                frameValores.SetValue(Grid.ColumnSpanProperty, 5);

                var gridValores = new ProportionalGrid();
                // Seven columns: the tank sits in the wide centre column 3 (0.349 of about 1.003,
                // roughly 35%), with doses to its left in column 1 and rates to its right in
                // column 5. Columns 0, 2, 4 and 6 are margins.
                gridValores.SetValue(Grid.ColumnDefinitionsProperty, new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.021*, 0.268*, 0.036*, 0.349*, 0.036*, 0.268*,0.025*"));
                gridValores.SetValue(Grid.RowDefinitionsProperty, new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.235*, 0.215*, 0.101*, 0.215*, 0.235*"));

                #region GRID TANQUE

                var frmOperacaoTanque = new ProportionalFrame
                {
                    HasShadow = false
                };
                nameScope.RegisterName("frmOperacaoTanque", frmOperacaoTanque);
                // Spanning all five rows gives the tank the full height of the values area.
                frmOperacaoTanque.SetValue(Grid.RowSpanProperty, 5);
                frmOperacaoTanque.SetValue(Grid.ColumnProperty, 3);
                // The converter is read from the page's own Resources inside the factory, so
                // "ConverterNodoBranco" must be present there before any instance is built. It
                // maps the tank button state to this frame's background colour.
                frmOperacaoTanque.SetBinding(VisualElement.BackgroundColorProperty, new Binding("ModeloApresentacao.OperacaoEstadoBtnTanque", converter: (IValueConverter)Resources["ConverterNodoBranco"], source: RootView));

                var gridTanque = new ProportionalGrid();
                // Row 0 (0.043*) is a thin top band. Only the gauge sits in row 1, while the
                // overlay below covers both rows.
                gridTanque.SetValue(Grid.RowDefinitionsProperty, new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.043*,0.938*"));

                var tankSpreader = new TankSpreaderUI();
                nameScope.RegisterName("tankSpreader", tankSpreader);
                tankSpreader.SetValue(Grid.RowProperty, 1);
                tankSpreader.SetBinding(TankSpreaderUI.TankCurrentProperty, new Binding("ModeloApresentacao.TankCurrent", source: RootView));
                // The capacity is a fixed 800 for every instance. Only the current level follows
                // the view model.
                tankSpreader.SetValue(TankSpreaderUI.TankSizeProperty, 800f);

                var tapTanque = new TapGestureRecognizer();
                // This recognizer sets no CommandParameter, so a tap caught by the gauge itself
                // executes the command with null.
                tapTanque.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ModeloApresentacao.BtnTanqueOperacao", source: RootView));
                tankSpreader.GestureRecognizers.Add(tapTanque);

                gridTanque.Children.Add(tankSpreader);

                var layoutBoxCima = new ProportionalFrame
                {
                    BackgroundColor = Color.Transparent
                };
                // The transparent overlay covers both rows. It is added after the gauge, so it
                // sits above it in z-order and spans the top band as well.
                layoutBoxCima.SetValue(Grid.RowSpanProperty, 2);

                var tapBoxCima = new TapGestureRecognizer
                {
                    CommandParameter = "1"
                };
                tapBoxCima.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ModeloApresentacao.BtnTanqueOperacao", source: RootView));
                // One tap on the overlay both executes the bound command with "1" and raises
                // TapRootTanque. Keep both in mind when changing either handler.
                tapBoxCima.Tapped += TapRootTanque;
                layoutBoxCima.GestureRecognizers.Add(tapBoxCima);

                gridTanque.Children.Add(layoutBoxCima);

                frmOperacaoTanque.Content = gridTanque;

                gridValores.Children.Add(frmOperacaoTanque);

                #endregion

                #region GRID OPERACAO DOSE REAL

                var layoutOperacaoDoseTeorica = new ProportionalFrame
                {
                    BackgroundColor = Color.Transparent,
                    HasShadow = false
                };
                layoutOperacaoDoseTeorica.SetValue(Grid.RowProperty, 1);
                layoutOperacaoDoseTeorica.SetValue(Grid.RowSpanProperty, 3);
                // Rows 1 to 3 cover the height between the top and bottom 0.235* bands, matching
                // the span of the two rate boxes on the right.
                layoutOperacaoDoseTeorica.SetValue(Grid.ColumnProperty, 1);

                var gridDose = new ProportionalGrid();
                // Each dose line has an icon in column 0, a value in column 2 and a unit in column
                // 4. Columns 1 and 3 are gaps, and row 1 separates the real dose from the
                // theoretical one.
                gridDose.SetValue(Grid.ColumnDefinitionsProperty, new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.184*, 0.026*, 0.476*, 0.026*, 0.288*"));
                gridDose.SetValue(Grid.RowDefinitionsProperty, new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString(" 0.291*, 0.190*, 0.291*"));

                var imagemDoseReal = new ImageSolribex
                {
                    Source = "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_dose_real.png"
                };
                imagemDoseReal.SetValue(Grid.RowProperty, 0);
                imagemDoseReal.SetValue(Grid.ColumnProperty, 0);
                gridDose.Children.Add(imagemDoseReal);

                // The text is a literal assigned once when the instance is built. Nothing here
                // binds it to the view model.
                var labelDoseReal = NewLabel("200,38", 38);
                labelDoseReal.FontAttributes = FontAttributes.Bold;
                labelDoseReal.HorizontalOptions = LayoutOptions.Center;
                labelDoseReal.VerticalOptions = LayoutOptions.Center;
                labelDoseReal.SetValue(Grid.RowProperty, 0);
                labelDoseReal.SetValue(Grid.ColumnProperty, 2);
                gridDose.Children.Add(labelDoseReal);

                // The real and theoretical rows use the same unit text, so both follow the same
                // translation entry.
                var labelSiglaDoseReal = NewLabel(ListaTextos.OperacaoRootDoseSigla, 28);
                labelSiglaDoseReal.SetValue(Grid.RowProperty, 0);
                labelSiglaDoseReal.SetValue(Grid.ColumnProperty, 4);
                gridDose.Children.Add(labelSiglaDoseReal);

                var imagemDoseTeorica = new ImageSolribex
                {
                    Source = "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_dose_teorica.png"
                };
                imagemDoseTeorica.SetValue(Grid.RowProperty, 2);
                imagemDoseTeorica.SetValue(Grid.ColumnProperty, 0);
                gridDose.Children.Add(imagemDoseTeorica);

                var labelDoseTeorica = NewLabel("200,00", 38);
                labelDoseTeorica.FontAttributes = FontAttributes.Bold;
                labelDoseTeorica.HorizontalOptions = LayoutOptions.Center;
                labelDoseTeorica.VerticalOptions = LayoutOptions.Center;
                labelDoseTeorica.SetValue(Grid.RowProperty, 2);
                labelDoseTeorica.SetValue(Grid.ColumnProperty, 2);
                gridDose.Children.Add(labelDoseTeorica);

                var labelSiglaDoseTeorica = NewLabel(ListaTextos.OperacaoRootDoseSigla, 28);
                labelSiglaDoseTeorica.SetValue(Grid.RowProperty, 2);
                labelSiglaDoseTeorica.SetValue(Grid.ColumnProperty, 4);
                gridDose.Children.Add(labelSiglaDoseTeorica);

                layoutOperacaoDoseTeorica.Content = gridDose;

                gridValores.Children.Add(layoutOperacaoDoseTeorica);

                #endregion

                #region GRID TAXA FIXA

                var layoutTaxaFixa = new ProportionalFrame
                {
                    Margin = new Thickness(0), Padding = new Thickness(0),
                    BackgroundColor = new Color(1, 1, 1, 1), CornerRadius = 8f, HasShadow = true,
                    Content = NewLabel(ListaTextos.OperacaoRootTaxaFixa, 28)
                };
                // Rows 1 and 3 (0.215* each) line up with the real and theoretical dose rows on
                // the left, separated by the 0.101* row 2.
                layoutTaxaFixa.SetValue(Grid.RowProperty, 1);
                layoutTaxaFixa.SetValue(Grid.ColumnProperty, 5);

                gridValores.Children.Add(layoutTaxaFixa);

                var layoutTaxaVariada = new ProportionalFrame
                {
                    Margin = new Thickness(0), Padding = new Thickness(0),
                    BackgroundColor = new Color(1, 1, 1, 1), CornerRadius = 8f, HasShadow = true,
                    Content = NewLabel(ListaTextos.OperacaoRootTaxaVariada, 28)
                };
                layoutTaxaVariada.SetValue(Grid.RowProperty, 3);
                layoutTaxaVariada.SetValue(Grid.ColumnProperty, 5);

                gridValores.Children.Add(layoutTaxaVariada);

                #endregion

                // The values area is attached only after all its children have been added.
                frameValores.Content = gridValores;

                gridOperacao.Children.Add(frameValores);

                #region GRID SECOES

                var layoutSecoes = new ProportionalFrame
                {
                    BackgroundColor = Color.Transparent,
                    HasShadow = false
                };
                layoutSecoes.SetValue(Grid.RowProperty, 2);
                layoutSecoes.SetValue(Grid.ColumnProperty, 0);
                layoutSecoes.SetValue(Grid.ColumnSpanProperty, 5);

                var gridSecoes = new ProportionalGrid();
                // The 0.296* outer columns stay empty and centre the two 0.193* indicators, which
                // are separated by the narrow 0.021* column 2.
                gridSecoes.SetValue(Grid.ColumnDefinitionsProperty, new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.296*, 0.193*, 0.021*, 0.193*, 0.296*"));
                gridSecoes.SetValue(Grid.RowDefinitionsProperty, new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("1*"));

                var secaoEsquerda = new ProportionalFrame
                {
                    Margin = new Thickness(0), Padding = new Thickness(0),
                    CornerRadius = 20f, HasShadow = false
                };
                secaoEsquerda.SetValue(Grid.ColumnProperty, 1);
                // A dynamic resource, unlike a one-time lookup, repaints this indicator whenever
                // the "Verde" resource is replaced later.
                secaoEsquerda.SetDynamicResource(VisualElement.BackgroundColorProperty, "Verde");
                gridSecoes.Children.Add(secaoEsquerda);

                var secaoDireita = new ProportionalFrame
                {
                    Margin = new Thickness(0), Padding = new Thickness(0),
                    CornerRadius = 20f, HasShadow = false
                };
                secaoDireita.SetValue(Grid.ColumnProperty, 3);
                // Same colour source as the left indicator, so replacing "Verde" changes both
                // together.
                secaoDireita.SetDynamicResource(VisualElement.BackgroundColorProperty, "Verde");
                gridSecoes.Children.Add(secaoDireita);

                layoutSecoes.Content = gridSecoes;

                gridOperacao.Children.Add(layoutSecoes);

                #endregion

                // Assembly runs from the innermost content outward. The root returned here is the
                // object that owns the name scope.
                frameOperacao.Content = gridOperacao;

                gridRoot.Children.Add(frameOperacao);

                return gridRoot;
            });
        }

        #endregion
    }
}
