/*
 * Builds the page's operation screen in code rather than in XAML, returning a root grid split by
 * weight into a work area (0.887) and a side bar (0.113). The work area layers a full-size shape
 * view under a column of three indicators and a silver bottom bar. The side bar holds the power
 * button. Every binding uses the page itself as its source, with paths rooted at the controller
 * path below, so values come from the page's own properties rather than from BindingContext.
 */
using System;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solribex.Presentation.View.UseCase;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components.XamarinForms;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesPower;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.IndicadoresFlutuantes;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Root : ContentPage, PresenterBase<RootViewModel, (SessaoUsuario usuario, bool isNewUser), Void>
    {
        /// <summary>
        /// Prefix for every binding path; the trailing dot lets a property name be appended
        /// directly, as in CaminhoControlador + "Velocidade".
        /// </summary>
        private const string CaminhoControlador = "ModeloApresentacao.ControladorDoFertilViewModel.";
        /// <summary>
        /// Nested prefix that reaches the shape view's own view model through the controller, so
        /// the shape bindings read, for example, "...ShapeFromResourceViewModel.Zoom".
        /// </summary>
        private const string CaminhoShape = CaminhoControlador + "ShapeFromResourceViewModel.";

        private Xamarin.Forms.View CriarTemplateDeOperacao()
        {
            var raiz = new ProportionalGrid();
            // Star weights 0.887 and 0.113 sum to 1, so the work area takes about 88.7% of the
            // width and the side bar the rest.
            raiz.ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.887*, 0.113*");

            var areaDeTrabalho = new ProportionalGrid();
            Grid.SetColumn(areaDeTrabalho, 0);
            areaDeTrabalho.ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.008*, 0.161*, 0.667*, 0.161*, 0.004*");
            // Five rows whose weights sum to 1.000; row 4 (0.185) is reserved for the bottom bar
            // and rows 1 to 2 for the indicators.
            areaDeTrabalho.RowDefinitions = (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.208*, 0.266*, 0.021*, 0.320*, 0.185*");

            var shape = new ShapeFromResourceUI();
            shape.StyleId = "ShapeFromResource";
            Grid.SetRow(shape, 0);
            // Spanning all five rows and columns makes the shape view the backdrop of the whole
            // work area; children added later in the same cell are drawn above it.
            Grid.SetRowSpan(shape, 5);
            Grid.SetColumn(shape, 0);
            Grid.SetColumnSpan(shape, 5);
            // Drawing, sizing and zoom all follow the view model, so changing the layout of the
            // map means changing those properties, not this view.
            shape.SetBinding(ShapeFromResourceUI.DrawGridProperty, new Binding(CaminhoShape + "DrawGrid", source: this));
            shape.HorizontalOptions = LayoutOptions.FillAndExpand;
            shape.SetBinding(ShapeFromResourceUI.ShapesProperty, new Binding(CaminhoShape + "Shapes", source: this));
            shape.SetBinding(ShapeFromResourceUI.VehicleProperty, new Binding(CaminhoShape + "Vehicle", source: this));
            shape.VerticalOptions = LayoutOptions.FillAndExpand;
            shape.SetBinding(ShapeFromResourceUI.ViewHeightProperty, new Binding(CaminhoShape + "ViewHeight", source: this));
            shape.SetBinding(ShapeFromResourceUI.ViewModeProperty, new Binding(CaminhoShape + "ViewMode", source: this));
            shape.SetBinding(ShapeFromResourceUI.ViewWidthProperty, new Binding(CaminhoShape + "ViewWidth", source: this));
            shape.SetBinding(ShapeFromResourceUI.ZoomProperty, new Binding(CaminhoShape + "Zoom", source: this));
            areaDeTrabalho.Children.Add(shape);

            var indicadores = new ProportionalGrid();
            Grid.SetRow(indicadores, 1);
            // Rows 1 and 2 weigh 0.266 + 0.021 = 0.287 of the work area height, placed in the
            // 0.161-wide column 3 on the right.
            Grid.SetRowSpan(indicadores, 2);
            Grid.SetColumn(indicadores, 3);
            // Three 0.309 slots separated by 0.036 gaps, so the indicators sit in rows 0, 2 and 4.
            indicadores.RowDefinitions = (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.309*, 0.036*, 0.309*, 0.036*, 0.309*");

            var indicadorVelocidade = new IndicadorDeOperacao();
            Grid.SetRow(indicadorVelocidade, 0);
            indicadorVelocidade.BackgroundColor = Color.Red;
            indicadorVelocidade.SetValue(IndicadorDeOperacao.TipoIndicadorProperty, EnumTipoIndicador.Velocidade);
            // Only speed is bound and updates live; the area and dose indicators below receive
            // fixed values through SetValue.
            indicadorVelocidade.SetBinding(IndicadorDeOperacao.ValorProperty, new Binding(CaminhoControlador + "Velocidade", source: this));
            indicadores.Children.Add(indicadorVelocidade);

            var indicadorArea = new IndicadorDeOperacao();
            Grid.SetRow(indicadorArea, 2);
            indicadorArea.BackgroundColor = Color.White;
            indicadorArea.SetValue(IndicadorDeOperacao.TipoIndicadorProperty, EnumTipoIndicador.AreaAplicada);
            indicadorArea.SetValue(IndicadorDeOperacao.ValorProperty, 32.73f);
            indicadores.Children.Add(indicadorArea);

            var indicadorDose = new IndicadorDeOperacao();
            Grid.SetRow(indicadorDose, 4);
            indicadorDose.BackgroundColor = Color.White;
            indicadorDose.SetValue(IndicadorDeOperacao.TipoIndicadorProperty, EnumTipoIndicador.Dose);
            indicadorDose.SetValue(IndicadorDeOperacao.ValorProperty, 2.58f);
            indicadores.Children.Add(indicadorDose);

            areaDeTrabalho.Children.Add(indicadores);

            var barraInferior = new ProportionalGrid();
            Grid.SetRow(barraInferior, 4);
            Grid.SetColumn(barraInferior, 0);
            Grid.SetColumnSpan(barraInferior, 5);
            barraInferior.Background = (Brush)new BrushTypeConverter().ConvertFromInvariantString("silver");
            // Eight 0.109 slots alternate with nine 0.019 gaps. The weights sum to 1.043, so with
            // Grid star sizing each slot gets about 0.109 / 1.043 ≈ 10.4% of the bar width.
            barraInferior.ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.019*, 0.109*, 0.019*, 0.109*, 0.019*, 0.109*, 0.019*, 0.109*, 0.019*, 0.109*, 0.019*, 0.109*, 0.019*, 0.109*, 0.019*, 0.109*, 0.019*");
            barraInferior.RowDefinitions = (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.113*, 0.775*, 0.113*");
            areaDeTrabalho.Children.Add(barraInferior);

            raiz.Children.Add(areaDeTrabalho);

            var barraLateral = new ProportionalGrid();
            Grid.SetColumn(barraLateral, 1);
            barraLateral.Margin = new Thickness(0, 0, 0, 0);
            barraLateral.BackgroundColor = Color.Gainsboro;
            barraLateral.ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.077*, 0.846*, 0.077*");
            // Six 0.143 button slots at odd rows 1 to 11 alternate with thin gaps. Column 1
            // (0.846) is the centred button column.
            barraLateral.RowDefinitions = (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.020*, 0.143*, 0.021*, 0.143*, 0.021*, 0.143*, 0.021*, 0.143*, 0.021*, 0.143*, 0.021*, 0.143*, 0.018*");

            var botaoPower = new BotaoPower();
            // Row 11 is the sixth and lowest button slot, so the power button sits at the bottom
            // of the side bar.
            Grid.SetRow(botaoPower, 11);
            Grid.SetColumn(botaoPower, 1);
            // The button's command and its on state come from separate properties, so the shown
            // state follows Simulando rather than the button's own clicks.
            botaoPower.SetBinding(BotaoPower.ComandoProperty, new Binding(CaminhoControlador + "IniciarPararSimulacao", source: this));
            botaoPower.SetBinding(BotaoPower.LigadoProperty, new Binding(CaminhoControlador + "Simulando", source: this));
            barraLateral.Children.Add(botaoPower);

            raiz.Children.Add(barraLateral);

            // The caller receives a fresh, unattached tree on each call, so each call builds new
            // controls with their own bindings.
            return raiz;
        }
    }
}
