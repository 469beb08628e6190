namespace Solribex.Aplicacao.Fertil.BasicFertil.View {
    public partial class Root {
        private sealed partial class TemplateOperacaoTanque {
            internal object LoadDataTemplate() {
                global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalFrame rootFrame = new global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalFrame();
                global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalGrid rootGrid = new global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalGrid();
                global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalFrame operationFrame = new global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalFrame();
                global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalGrid operationGrid = new global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalGrid();
                global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalFrame tankFrame = new global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalFrame();
                global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalGrid tankGrid = new global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalGrid();
                global::Solribex.Presentation.View.Components.XamarinForms.TankSpreaderUI tankSpreader = new global::Solribex.Presentation.View.Components.XamarinForms.TankSpreaderUI();
                global::Xamarin.Forms.TapGestureRecognizer tankSpreaderTap = new global::Xamarin.Forms.TapGestureRecognizer();
                global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalFrame tankOverlayFrame = new global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalFrame();
                global::Xamarin.Forms.TapGestureRecognizer tankOverlayTap = new global::Xamarin.Forms.TapGestureRecognizer();

                global::Xamarin.Forms.Internals.INameScope nameScope = new global::Xamarin.Forms.Internals.NameScope();
                global::Xamarin.Forms.Internals.NameScope.SetNameScope(rootFrame, nameScope);
                nameScope.RegisterName("frmOperacaoTanque", tankFrame);
                if (tankFrame.StyleId == null) tankFrame.StyleId = "frmOperacaoTanque";
                nameScope.RegisterName("tankSpreader", tankSpreader);
                if (tankSpreader.StyleId == null) tankSpreader.StyleId = "tankSpreader";

                rootFrame.SetValue(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, global::Xamarin.Forms.Color.FromRgba(255, 255, 255, 255));
                rootFrame.SetValue(global::Xamarin.Forms.Frame.CornerRadiusProperty, 0f);
                rootFrame.SetValue(global::Xamarin.Forms.Frame.HasShadowProperty, true);

                rootGrid.SetValue(global::Xamarin.Forms.Grid.ColumnDefinitionsProperty, new global::Xamarin.Forms.ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.021*, 0.474*, 0.009*, 0.474*, 0.021*"));
                rootGrid.SetValue(global::Xamarin.Forms.Grid.RowDefinitionsProperty, new global::Xamarin.Forms.RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.673*, 0.021*, 0.064*, 0.042*, 0.136*, 0.042*"));

                operationFrame.SetValue(global::Xamarin.Forms.Grid.RowProperty, 0);
                operationFrame.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 0);
                operationFrame.SetValue(global::Xamarin.Forms.Grid.ColumnSpanProperty, 5);
                operationFrame.SetValue(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, global::Xamarin.Forms.Color.Transparent);
                operationFrame.SetValue(global::Xamarin.Forms.Frame.HasShadowProperty, false);

                operationGrid.SetValue(global::Xamarin.Forms.Grid.ColumnDefinitionsProperty, new global::Xamarin.Forms.ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.021*, 0.268*, 0.036*, 0.349*, 0.036*, 0.268*,0.025*"));
                operationGrid.SetValue(global::Xamarin.Forms.Grid.RowDefinitionsProperty, new global::Xamarin.Forms.RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.235*, 0.215*, 0.101*, 0.215*, 0.235*"));

                tankFrame.SetValue(global::Xamarin.Forms.Grid.RowSpanProperty, 5);
                tankFrame.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 3);
                tankFrame.SetBinding(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, new global::Xamarin.Forms.Binding("ModeloApresentacao.OperacaoEstadoBtnTanque", converter: FindResource("ConverterNodoBranco") as global::Xamarin.Forms.IValueConverter, source: root));
                tankFrame.SetValue(global::Xamarin.Forms.Frame.HasShadowProperty, false);

                tankGrid.SetValue(global::Xamarin.Forms.Grid.RowDefinitionsProperty, new global::Xamarin.Forms.RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.043*,0.938*"));

                tankSpreader.SetValue(global::Xamarin.Forms.Grid.RowProperty, 1);
                tankSpreader.SetBinding(global::Solribex.Presentation.View.Components.XamarinForms.TankSpreaderUI.TankCurrentProperty, new global::Xamarin.Forms.Binding("ModeloApresentacao.TankCurrent", source: root));
                tankSpreader.SetValue(global::Solribex.Presentation.View.Components.XamarinForms.TankSpreaderUI.TankSizeProperty, 800f);
                tankSpreaderTap.SetBinding(global::Xamarin.Forms.TapGestureRecognizer.CommandProperty, new global::Xamarin.Forms.Binding("ModeloApresentacao.BtnTanqueOperacao", source: root));
                tankSpreader.GestureRecognizers.Add(tankSpreaderTap);
                tankGrid.Children.Add(tankSpreader);

                tankOverlayFrame.SetValue(global::Xamarin.Forms.Grid.RowSpanProperty, 2);
                tankOverlayFrame.SetValue(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, global::Xamarin.Forms.Color.Transparent);
                tankOverlayTap.SetBinding(global::Xamarin.Forms.TapGestureRecognizer.CommandProperty, new global::Xamarin.Forms.Binding("ModeloApresentacao.BtnTanqueOperacao", source: root));
                tankOverlayTap.SetValue(global::Xamarin.Forms.TapGestureRecognizer.CommandParameterProperty, "1");
                tankOverlayTap.Tapped += root.TapRootTanque;
                tankOverlayFrame.GestureRecognizers.Add(tankOverlayTap);
                tankGrid.Children.Add(tankOverlayFrame);

                tankFrame.SetValue(global::Xamarin.Forms.ContentView.ContentProperty, tankGrid);
                operationGrid.Children.Add(tankFrame);

                global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalFrame doseFrame = new global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalFrame();
                doseFrame.SetValue(global::Xamarin.Forms.Grid.RowProperty, 1);
                doseFrame.SetValue(global::Xamarin.Forms.Grid.RowSpanProperty, 3);
                doseFrame.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 1);
                doseFrame.SetValue(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, global::Xamarin.Forms.Color.Transparent);
                doseFrame.SetValue(global::Xamarin.Forms.Frame.HasShadowProperty, false);

                global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalGrid doseGrid = new global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalGrid();
                doseGrid.SetValue(global::Xamarin.Forms.Grid.ColumnDefinitionsProperty, new global::Xamarin.Forms.ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.184*, 0.026*, 0.476*, 0.026*, 0.288*"));
                doseGrid.SetValue(global::Xamarin.Forms.Grid.RowDefinitionsProperty, new global::Xamarin.Forms.RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.291*, 0.190*, 0.291*"));

                global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ImageSolribex realDoseIcon = new global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ImageSolribex();
                realDoseIcon.SetValue(global::Xamarin.Forms.Grid.RowProperty, 0);
                realDoseIcon.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 0);
                realDoseIcon.SetValue(global::Xamarin.Forms.Image.SourceProperty, global::Xamarin.Forms.ImageSource.FromFile("Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_dose_real.png"));
                doseGrid.Children.Add(realDoseIcon);

                global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalLabel realDoseLabel = new global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalLabel();
                realDoseLabel.SetValue(global::Xamarin.Forms.Grid.RowProperty, 0);
                realDoseLabel.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 2);
                realDoseLabel.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0));
                realDoseLabel.SetValue(global::Xamarin.Forms.Label.PaddingProperty, new global::Xamarin.Forms.Thickness(0));
                realDoseLabel.SetValue(global::Xamarin.Forms.Label.FontAttributesProperty, new global::Xamarin.Forms.FontAttributesConverter().ConvertFromInvariantString("Bold"));
                realDoseLabel.SetValue(global::Xamarin.Forms.Label.FontSizeProperty, new global::Xamarin.Forms.FontSizeConverter().ConvertFromInvariantString("38"));
                realDoseLabel.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Center);
                realDoseLabel.SetValue(global::Xamarin.Forms.Label.HorizontalTextAlignmentProperty, new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("Center"));
                realDoseLabel.SetValue(global::Xamarin.Forms.Label.TextProperty, "200,38");
                realDoseLabel.SetValue(global::Xamarin.Forms.Label.TextColorProperty, global::Xamarin.Forms.Color.FromRgb(50, 50, 50));
                realDoseLabel.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Center);
                realDoseLabel.SetValue(global::Xamarin.Forms.Label.VerticalTextAlignmentProperty, new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("Center"));
                doseGrid.Children.Add(realDoseLabel);

                global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalLabel realDoseUnitLabel = new global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalLabel();
                realDoseUnitLabel.SetValue(global::Xamarin.Forms.Grid.RowProperty, 0);
                realDoseUnitLabel.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 4);
                realDoseUnitLabel.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0));
                realDoseUnitLabel.SetValue(global::Xamarin.Forms.Label.PaddingProperty, new global::Xamarin.Forms.Thickness(0));
                realDoseUnitLabel.SetValue(global::Xamarin.Forms.Label.FontSizeProperty, new global::Xamarin.Forms.FontSizeConverter().ConvertFromInvariantString("28"));
                realDoseUnitLabel.SetValue(global::Xamarin.Forms.Label.HorizontalTextAlignmentProperty, new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("Center"));
                realDoseUnitLabel.SetValue(global::Xamarin.Forms.Label.TextProperty, global::Solribex.Aplicacao.Fertil.BasicFertil.Traducao.ListaTextos.OperacaoRootDoseSigla);
                realDoseUnitLabel.SetValue(global::Xamarin.Forms.Label.TextColorProperty, global::Xamarin.Forms.Color.FromRgb(50, 50, 50));
                realDoseUnitLabel.SetValue(global::Xamarin.Forms.Label.VerticalTextAlignmentProperty, new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("Center"));
                doseGrid.Children.Add(realDoseUnitLabel);

                global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ImageSolribex theoreticalDoseIcon = new global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ImageSolribex();
                theoreticalDoseIcon.SetValue(global::Xamarin.Forms.Grid.RowProperty, 2);
                theoreticalDoseIcon.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 0);
                theoreticalDoseIcon.SetValue(global::Xamarin.Forms.Image.SourceProperty, global::Xamarin.Forms.ImageSource.FromFile("Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_dose_teorica.png"));
                doseGrid.Children.Add(theoreticalDoseIcon);

                global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalLabel theoreticalDoseLabel = new global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalLabel();
                theoreticalDoseLabel.SetValue(global::Xamarin.Forms.Grid.RowProperty, 2);
                theoreticalDoseLabel.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 2);
                theoreticalDoseLabel.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0));
                theoreticalDoseLabel.SetValue(global::Xamarin.Forms.Label.PaddingProperty, new global::Xamarin.Forms.Thickness(0));
                theoreticalDoseLabel.SetValue(global::Xamarin.Forms.Label.FontAttributesProperty, new global::Xamarin.Forms.FontAttributesConverter().ConvertFromInvariantString("Bold"));
                theoreticalDoseLabel.SetValue(global::Xamarin.Forms.Label.FontSizeProperty, new global::Xamarin.Forms.FontSizeConverter().ConvertFromInvariantString("38"));
                theoreticalDoseLabel.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Center);
                theoreticalDoseLabel.SetValue(global::Xamarin.Forms.Label.HorizontalTextAlignmentProperty, new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("Center"));
                theoreticalDoseLabel.SetValue(global::Xamarin.Forms.Label.TextProperty, "200,00");
                theoreticalDoseLabel.SetValue(global::Xamarin.Forms.Label.TextColorProperty, global::Xamarin.Forms.Color.FromRgb(50, 50, 50));
                theoreticalDoseLabel.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Center);
                theoreticalDoseLabel.SetValue(global::Xamarin.Forms.Label.VerticalTextAlignmentProperty, new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("Center"));
                doseGrid.Children.Add(theoreticalDoseLabel);

                global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalLabel theoreticalDoseUnitLabel = new global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalLabel();
                theoreticalDoseUnitLabel.SetValue(global::Xamarin.Forms.Grid.RowProperty, 2);
                theoreticalDoseUnitLabel.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 4);
                theoreticalDoseUnitLabel.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0));
                theoreticalDoseUnitLabel.SetValue(global::Xamarin.Forms.Label.PaddingProperty, new global::Xamarin.Forms.Thickness(0));
                theoreticalDoseUnitLabel.SetValue(global::Xamarin.Forms.Label.FontSizeProperty, new global::Xamarin.Forms.FontSizeConverter().ConvertFromInvariantString("28"));
                theoreticalDoseUnitLabel.SetValue(global::Xamarin.Forms.Label.HorizontalTextAlignmentProperty, new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("Center"));
                theoreticalDoseUnitLabel.SetValue(global::Xamarin.Forms.Label.TextProperty, global::Solribex.Aplicacao.Fertil.BasicFertil.Traducao.ListaTextos.OperacaoRootDoseSigla);
                theoreticalDoseUnitLabel.SetValue(global::Xamarin.Forms.Label.TextColorProperty, global::Xamarin.Forms.Color.FromRgb(50, 50, 50));
                theoreticalDoseUnitLabel.SetValue(global::Xamarin.Forms.Label.VerticalTextAlignmentProperty, new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("Center"));
                doseGrid.Children.Add(theoreticalDoseUnitLabel);

                doseFrame.SetValue(global::Xamarin.Forms.ContentView.ContentProperty, doseGrid);
                operationGrid.Children.Add(doseFrame);

                global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalFrame dose1Frame = new global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalFrame();
                dose1Frame.SetValue(global::Xamarin.Forms.Grid.RowProperty, 1);
                dose1Frame.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 5);
                dose1Frame.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0));
                dose1Frame.SetValue(global::Xamarin.Forms.Layout.PaddingProperty, new global::Xamarin.Forms.Thickness(0));
                dose1Frame.SetValue(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, global::Xamarin.Forms.Color.FromRgba(255, 255, 255, 255));
                dose1Frame.SetValue(global::Xamarin.Forms.Frame.CornerRadiusProperty, 8f);
                dose1Frame.SetValue(global::Xamarin.Forms.Frame.HasShadowProperty, true);

                global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalLabel dose1Label = new global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalLabel();
                dose1Label.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0));
                dose1Label.SetValue(global::Xamarin.Forms.Label.PaddingProperty, new global::Xamarin.Forms.Thickness(0));
                dose1Label.SetValue(global::Xamarin.Forms.Label.FontSizeProperty, new global::Xamarin.Forms.FontSizeConverter().ConvertFromInvariantString("28"));
                dose1Label.SetValue(global::Xamarin.Forms.Label.HorizontalTextAlignmentProperty, new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("Center"));
                dose1Label.SetValue(global::Xamarin.Forms.Label.TextProperty, global::Solribex.Aplicacao.Fertil.BasicFertil.Traducao.ListaTextos.OperacaoRootDose1);
                dose1Label.SetValue(global::Xamarin.Forms.Label.TextColorProperty, global::Xamarin.Forms.Color.FromRgb(50, 50, 50));
                dose1Label.SetValue(global::Xamarin.Forms.Label.VerticalTextAlignmentProperty, new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("Center"));
                dose1Frame.SetValue(global::Xamarin.Forms.ContentView.ContentProperty, dose1Label);
                operationGrid.Children.Add(dose1Frame);

                global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalFrame dose2Frame = new global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalFrame();
                dose2Frame.SetValue(global::Xamarin.Forms.Grid.RowProperty, 3);
                dose2Frame.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 5);
                dose2Frame.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0));
                dose2Frame.SetValue(global::Xamarin.Forms.Layout.PaddingProperty, new global::Xamarin.Forms.Thickness(0));
                dose2Frame.SetValue(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, global::Xamarin.Forms.Color.FromRgba(255, 255, 255, 255));
                dose2Frame.SetValue(global::Xamarin.Forms.Frame.CornerRadiusProperty, 8f);
                dose2Frame.SetValue(global::Xamarin.Forms.Frame.HasShadowProperty, true);

                global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalLabel dose2Label = new global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalLabel();
                dose2Label.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0));
                dose2Label.SetValue(global::Xamarin.Forms.Label.PaddingProperty, new global::Xamarin.Forms.Thickness(0));
                dose2Label.SetValue(global::Xamarin.Forms.Label.FontSizeProperty, new global::Xamarin.Forms.FontSizeConverter().ConvertFromInvariantString("28"));
                dose2Label.SetValue(global::Xamarin.Forms.Label.HorizontalTextAlignmentProperty, new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("Center"));
                dose2Label.SetValue(global::Xamarin.Forms.Label.TextProperty, global::Solribex.Aplicacao.Fertil.BasicFertil.Traducao.ListaTextos.OperacaoRootDose2);
                dose2Label.SetValue(global::Xamarin.Forms.Label.TextColorProperty, global::Xamarin.Forms.Color.FromRgb(50, 50, 50));
                dose2Label.SetValue(global::Xamarin.Forms.Label.VerticalTextAlignmentProperty, new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("Center"));
                dose2Frame.SetValue(global::Xamarin.Forms.ContentView.ContentProperty, dose2Label);
                operationGrid.Children.Add(dose2Frame);

                operationFrame.SetValue(global::Xamarin.Forms.ContentView.ContentProperty, operationGrid);
                rootGrid.Children.Add(operationFrame);

                global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalFrame buttonsFrame = new global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalFrame();
                buttonsFrame.SetValue(global::Xamarin.Forms.Grid.RowProperty, 2);
                buttonsFrame.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 0);
                buttonsFrame.SetValue(global::Xamarin.Forms.Grid.ColumnSpanProperty, 5);
                buttonsFrame.SetValue(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, global::Xamarin.Forms.Color.Transparent);
                buttonsFrame.SetValue(global::Xamarin.Forms.Frame.HasShadowProperty, false);

                global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalGrid buttonsGrid = new global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalGrid();
                buttonsGrid.SetValue(global::Xamarin.Forms.Grid.ColumnDefinitionsProperty, new global::Xamarin.Forms.ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.296*, 0.193*, 0.021*, 0.193*, 0.296*"));
                buttonsGrid.SetValue(global::Xamarin.Forms.Grid.RowDefinitionsProperty, new global::Xamarin.Forms.RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("1*"));

                global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalFrame leftButtonFrame = new global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalFrame();
                leftButtonFrame.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 1);
                leftButtonFrame.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0));
                leftButtonFrame.SetValue(global::Xamarin.Forms.Layout.PaddingProperty, new global::Xamarin.Forms.Thickness(0));
                leftButtonFrame.SetDynamicResource(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, "Verde");
                leftButtonFrame.SetValue(global::Xamarin.Forms.Frame.CornerRadiusProperty, 20f);
                leftButtonFrame.SetValue(global::Xamarin.Forms.Frame.HasShadowProperty, false);
                buttonsGrid.Children.Add(leftButtonFrame);

                global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalFrame rightButtonFrame = new global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalFrame();
                rightButtonFrame.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 3);
                rightButtonFrame.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0));
                rightButtonFrame.SetValue(global::Xamarin.Forms.Layout.PaddingProperty, new global::Xamarin.Forms.Thickness(0));
                rightButtonFrame.SetDynamicResource(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, "Verde");
                rightButtonFrame.SetValue(global::Xamarin.Forms.Frame.CornerRadiusProperty, 20f);
                rightButtonFrame.SetValue(global::Xamarin.Forms.Frame.HasShadowProperty, false);
                buttonsGrid.Children.Add(rightButtonFrame);

                buttonsFrame.SetValue(global::Xamarin.Forms.ContentView.ContentProperty, buttonsGrid);
                rootGrid.Children.Add(buttonsFrame);

                global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalGrid sectionsGrid = new global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalGrid();
                sectionsGrid.SetValue(global::Xamarin.Forms.Grid.RowProperty, 4);
                sectionsGrid.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 1);
                sectionsGrid.SetValue(global::Xamarin.Forms.Grid.ColumnSpanProperty, 3);
                sectionsGrid.SetValue(global::Xamarin.Forms.Grid.ColumnDefinitionsProperty, new global::Xamarin.Forms.ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.243*, 0.009*, 0.243*, 0.009*, 0.243*, 0.009*, 0.243*"));

                global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalFrame section1Frame = new global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalFrame();
                section1Frame.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 0);
                section1Frame.SetDynamicResource(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, "Verde");
                section1Frame.SetValue(global::Xamarin.Forms.Frame.CornerRadiusProperty, 0f);
                section1Frame.SetValue(global::Xamarin.Forms.Frame.HasShadowProperty, true);

                global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalLabel section1Label = new global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalLabel();
                section1Label.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0));
                section1Label.SetValue(global::Xamarin.Forms.Label.PaddingProperty, new global::Xamarin.Forms.Thickness(0));
                section1Label.SetValue(global::Xamarin.Forms.Label.FontAttributesProperty, new global::Xamarin.Forms.FontAttributesConverter().ConvertFromInvariantString("Bold"));
                section1Label.SetValue(global::Xamarin.Forms.Label.FontSizeProperty, new global::Xamarin.Forms.FontSizeConverter().ConvertFromInvariantString("20"));
                section1Label.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.FillAndExpand);
                section1Label.SetValue(global::Xamarin.Forms.Label.HorizontalTextAlignmentProperty, new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("Center"));
                section1Label.SetValue(global::Xamarin.Forms.Label.TextProperty, global::Solribex.Aplicacao.Fertil.BasicFertil.Traducao.ListaTextos.OperacaoRootSecao1);
                section1Label.SetValue(global::Xamarin.Forms.Label.TextColorProperty, global::Xamarin.Forms.Color.White);
                section1Label.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.FillAndExpand);
                section1Label.SetValue(global::Xamarin.Forms.Label.VerticalTextAlignmentProperty, new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("Center"));
                section1Frame.SetValue(global::Xamarin.Forms.ContentView.ContentProperty, section1Label);
                sectionsGrid.Children.Add(section1Frame);

                global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalFrame section2Frame = new global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalFrame();
                section2Frame.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 2);
                section2Frame.SetValue(global::Xamarin.Forms.Frame.CornerRadiusProperty, 0f);
                section2Frame.SetValue(global::Xamarin.Forms.Frame.HasShadowProperty, true);

                global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalLabel section2Label = new global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalLabel();
                section2Label.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0));
                section2Label.SetValue(global::Xamarin.Forms.Label.PaddingProperty, new global::Xamarin.Forms.Thickness(0));
                section2Label.SetValue(global::Xamarin.Forms.Label.FontAttributesProperty, new global::Xamarin.Forms.FontAttributesConverter().ConvertFromInvariantString("Bold"));
                section2Label.SetValue(global::Xamarin.Forms.Label.FontSizeProperty, new global::Xamarin.Forms.FontSizeConverter().ConvertFromInvariantString("20"));
                section2Label.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.FillAndExpand);
                section2Label.SetValue(global::Xamarin.Forms.Label.HorizontalTextAlignmentProperty, new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("Center"));
                section2Label.SetValue(global::Xamarin.Forms.Label.TextProperty, global::Solribex.Aplicacao.Fertil.BasicFertil.Traducao.ListaTextos.OperacaoRootSecao2);
                section2Label.SetValue(global::Xamarin.Forms.Label.TextColorProperty, global::Xamarin.Forms.Color.White);
                section2Label.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.FillAndExpand);
                section2Label.SetValue(global::Xamarin.Forms.Label.VerticalTextAlignmentProperty, new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("Center"));
                section2Frame.SetValue(global::Xamarin.Forms.ContentView.ContentProperty, section2Label);
                sectionsGrid.Children.Add(section2Frame);

                global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalFrame section3Frame = new global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalFrame();
                section3Frame.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 4);
                section3Frame.SetValue(global::Xamarin.Forms.Frame.CornerRadiusProperty, 0f);
                section3Frame.SetValue(global::Xamarin.Forms.Frame.HasShadowProperty, true);

                global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalLabel section3Label = new global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalLabel();
                section3Label.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0));
                section3Label.SetValue(global::Xamarin.Forms.Label.PaddingProperty, new global::Xamarin.Forms.Thickness(0));
                section3Label.SetValue(global::Xamarin.Forms.Label.FontAttributesProperty, new global::Xamarin.Forms.FontAttributesConverter().ConvertFromInvariantString("Bold"));
                section3Label.SetValue(global::Xamarin.Forms.Label.FontSizeProperty, new global::Xamarin.Forms.FontSizeConverter().ConvertFromInvariantString("20"));
                section3Label.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.FillAndExpand);
                section3Label.SetValue(global::Xamarin.Forms.Label.HorizontalTextAlignmentProperty, new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("Center"));
                section3Label.SetValue(global::Xamarin.Forms.Label.TextProperty, "3");
                section3Label.SetValue(global::Xamarin.Forms.Label.TextColorProperty, global::Xamarin.Forms.Color.White);
                section3Label.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.FillAndExpand);
                section3Label.SetValue(global::Xamarin.Forms.Label.VerticalTextAlignmentProperty, new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("Center"));
                section3Frame.SetValue(global::Xamarin.Forms.ContentView.ContentProperty, section3Label);
                sectionsGrid.Children.Add(section3Frame);

                global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalFrame section4Frame = new global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalFrame();
                section4Frame.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 6);
                section4Frame.SetValue(global::Xamarin.Forms.Frame.CornerRadiusProperty, 0f);
                section4Frame.SetValue(global::Xamarin.Forms.Frame.HasShadowProperty, true);

                global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalLabel section4Label = new global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalLabel();
                section4Label.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0));
                section4Label.SetValue(global::Xamarin.Forms.Label.PaddingProperty, new global::Xamarin.Forms.Thickness(0));
                section4Label.SetValue(global::Xamarin.Forms.Label.FontAttributesProperty, new global::Xamarin.Forms.FontAttributesConverter().ConvertFromInvariantString("Bold"));
                section4Label.SetValue(global::Xamarin.Forms.Label.FontSizeProperty, new global::Xamarin.Forms.FontSizeConverter().ConvertFromInvariantString("20"));
                section4Label.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.FillAndExpand);
                section4Label.SetValue(global::Xamarin.Forms.Label.HorizontalTextAlignmentProperty, new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("Center"));
                section4Label.SetValue(global::Xamarin.Forms.Label.TextProperty, "4");
                section4Label.SetValue(global::Xamarin.Forms.Label.TextColorProperty, global::Xamarin.Forms.Color.White);
                section4Label.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.FillAndExpand);
                section4Label.SetValue(global::Xamarin.Forms.Label.VerticalTextAlignmentProperty, new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("Center"));
                section4Frame.SetValue(global::Xamarin.Forms.ContentView.ContentProperty, section4Label);
                sectionsGrid.Children.Add(section4Frame);

                rootGrid.Children.Add(sectionsGrid);
                rootFrame.SetValue(global::Xamarin.Forms.ContentView.ContentProperty, rootGrid);
                return rootFrame;
            }

            private object FindResource(string key) {
                object value;
                if (root != null && root.Resources != null && root.Resources.TryGetValue(key, out value)) return value;
                global::Xamarin.Forms.Application application = global::Xamarin.Forms.Application.Current;
                if (application != null && application.Resources != null && application.Resources.TryGetValue(key, out value)) return value;
                return null;
            }
        }
    }
}
