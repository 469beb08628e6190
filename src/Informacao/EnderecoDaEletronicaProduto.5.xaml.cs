/*
 * Builds, in code, the electronics-address panel for a Xamarin.Forms page and resolves the
 * resources that panel needs. CarregarTemplateDaEletronica creates a frame holding a proportional
 * grid with a motor row and a sensor row. Each row has a caption on the left and a horizontal
 * stack on the right whose children come from a collection on ModeloApresentacao. ObterRecurso
 * supplies the background color and item templates. A missing resource key aborts the whole build
 * with an exception.
 */
using System;
using System.Collections.Generic;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Informacao;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Informacao {
    public partial class EnderecoDaEletronicaProduto : global::Xamarin.Forms.ContentPage, PresenterBase<global::Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Informacao.EnderecoDaEletronicaProdutoViewModel, Void, Void>, LifecycleStep<Void, Void>, System.IDisposable, Solribex.Presentation.View.PresenterHandle {
        
        /// <summary>
        /// Returns the root frame as object. Callers must cast it, and nothing is attached to the
        /// page here.
        /// </summary>
        private object CarregarTemplateDaEletronica() {
            global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalFrame _ProportionalFrame = new global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalFrame();
            _ProportionalFrame.Margin = default(global::Xamarin.Forms.Thickness);
            _ProportionalFrame.Padding = default(global::Xamarin.Forms.Thickness);
            // The cast throws InvalidCastException if the resource found under "BrancoBgFrame" is
            // not a Color.
            _ProportionalFrame.BackgroundColor = (global::Xamarin.Forms.Color)this.ObterRecurso("BrancoBgFrame");
            global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalGrid _ProportionalGrid = new global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalGrid();
            // The star weights sum to 1.000, so column 3 takes 87.6% of the width. On a
            // 1000-unit-wide frame, column 1 is 85 units and column 3 is 876, with the thin
            // columns 0, 2 and 4 acting as gutters.
            _ProportionalGrid.SetValue(global::Xamarin.Forms.Grid.ColumnDefinitionsProperty, new global::Xamarin.Forms.ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.013*, 0.085*, 0.010*, 0.876*, 0.016*"));
            // Rows 1 and 3 each get 41% of the height and rows 0, 2 and 4 get 6% each, so the
            // motor and sensor rows are equal.
            _ProportionalGrid.SetValue(global::Xamarin.Forms.Grid.RowDefinitionsProperty, new global::Xamarin.Forms.RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("0.060*, 0.410*, 0.060*, 0.410*, 0.060*"));
            global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalFrame _ProportionalFrameMotor = new global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalFrame();
            _ProportionalFrameMotor.SetValue(global::Xamarin.Forms.Grid.RowProperty, 1);
            _ProportionalFrameMotor.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 1);
            // Only this motor caption frame is rounded. The outer frame keeps its default corner
            // radius.
            _ProportionalFrameMotor.SetValue(global::Xamarin.Forms.Frame.CornerRadiusProperty, 5F);
            global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalLabel _ProportionalLabel = new global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalLabel();
            _ProportionalLabel.Margin = default(global::Xamarin.Forms.Thickness);
            _ProportionalLabel.Padding = default(global::Xamarin.Forms.Thickness);
            // This caption sets size and centering directly, while the sensor caption gets the
            // same look from a style class.
            _ProportionalLabel.SetValue(global::Xamarin.Forms.Label.FontSizeProperty, 20D);
            _ProportionalLabel.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.FillAndExpand);
            _ProportionalLabel.SetValue(global::Xamarin.Forms.Label.HorizontalTextAlignmentProperty, new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("Center"));
            _ProportionalLabel.SetValue(global::Xamarin.Forms.Label.TextProperty, global::Solribex.Aplicacao.Fertil.BasicFertil.Traducao.ListaTextos.EnderecoDaEletronicaProdutoMotor);
            _ProportionalLabel.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.FillAndExpand);
            _ProportionalLabel.SetValue(global::Xamarin.Forms.Label.VerticalTextAlignmentProperty, new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("Center"));
            _ProportionalFrameMotor.SetValue(global::Xamarin.Forms.ContentView.ContentProperty, _ProportionalLabel);
            _ProportionalGrid.Children.Add(_ProportionalFrameMotor);
            global::Xamarin.Forms.StackLayout _StackLayout = new global::Xamarin.Forms.StackLayout();
            _StackLayout.SetValue(global::Xamarin.Forms.Grid.RowProperty, 1);
            _StackLayout.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 3);
            // BindableLayout inflates one child per item from this template, so the resource must
            // be a DataTemplate usable by BindableLayout.
            _StackLayout.SetValue(global::Xamarin.Forms.BindableLayout.ItemTemplateProperty, this.ObterRecurso("templateDoMotor"));
            // The path resolves against the element registered under
            // "EnderecoDaEletronicaProdutoView", not against this stack's BindingContext. That
            // element must expose ModeloApresentacao.Motores.
            _StackLayout.SetBinding(global::Xamarin.Forms.BindableLayout.ItemsSourceProperty, new global::Xamarin.Forms.Binding("ModeloApresentacao.Motores", source: this.FindByName("EnderecoDaEletronicaProdutoView")));
            _StackLayout.SetValue(global::Xamarin.Forms.StackLayout.OrientationProperty, global::Xamarin.Forms.StackOrientation.Horizontal);
            _StackLayout.SetValue(global::Xamarin.Forms.StackLayout.SpacingProperty, 2D);
            _ProportionalGrid.Children.Add(_StackLayout);
            global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalLabel _ProportionalLabel0 = new global::Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalLabel();
            _ProportionalLabel0.SetValue(global::Xamarin.Forms.Grid.RowProperty, 3);
            _ProportionalLabel0.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 1);
            // The list is sized for its single entry. The look of this label depends on
            // "Fonte20Center" being defined in a stylesheet reachable from the page.
            System.Collections.Generic.List<string> @classes = new System.Collections.Generic.List<string>(1);
            @classes.Add("Fonte20Center");
            _ProportionalLabel0.StyleClass = @classes;
            _ProportionalLabel0.SetValue(global::Xamarin.Forms.Label.TextProperty,  global::Solribex.Aplicacao.Fertil.BasicFertil.Traducao.ListaTextos.EnderecoDaEletronicaProdutoSecao);
            _ProportionalLabel0.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Center);
            _ProportionalGrid.Children.Add(_ProportionalLabel0);
            global::Xamarin.Forms.StackLayout _ProportionalStackLayout = new global::Xamarin.Forms.StackLayout();
            _ProportionalStackLayout.SetValue(global::Xamarin.Forms.Grid.RowProperty, 3);
            _ProportionalStackLayout.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 3);
            // This stack mirrors the motor stack in row 3 but uses the sensor template and the
            // Sensores collection.
            _ProportionalStackLayout.SetValue(global::Xamarin.Forms.BindableLayout.ItemTemplateProperty, this.ObterRecurso("templateDoSensor"));
            _ProportionalStackLayout.SetBinding(global::Xamarin.Forms.BindableLayout.ItemsSourceProperty, new global::Xamarin.Forms.Binding("ModeloApresentacao.Sensores", source: this.FindByName("EnderecoDaEletronicaProdutoView")));
            _ProportionalStackLayout.SetValue(global::Xamarin.Forms.StackLayout.OrientationProperty, global::Xamarin.Forms.StackOrientation.Horizontal);
            _ProportionalStackLayout.SetValue(global::Xamarin.Forms.StackLayout.SpacingProperty, 2D);
            _ProportionalGrid.Children.Add(_ProportionalStackLayout);
            // The grid is set as the frame's content only after all four children are added.
            _ProportionalFrame.SetValue(global::Xamarin.Forms.ContentView.ContentProperty, _ProportionalGrid);
            return _ProportionalFrame;
        }

        /// <summary>
        /// Page resources are checked first, so a key defined on both the page and the application
        /// resolves to the page's value.
        /// </summary>
        private object ObterRecurso(string chave) {
            object valor;
            // The null check lets a page without its own dictionary fall through to application
            // resources.
            if (this.Resources != null && this.Resources.TryGetValue(chave, out valor)) {
                return valor;
            }
            // Application.Current can be null outside a running app, such as in isolated tests, so
            // this step is skipped then.
            if (global::Xamarin.Forms.Application.Current != null && global::Xamarin.Forms.Application.Current.Resources != null && global::Xamarin.Forms.Application.Current.Resources.TryGetValue(chave, out valor)) {
                return valor;
            }
            // Resource lookup has no default value. Any missing key, such as a renamed template,
            // stops CarregarTemplateDaEletronica partway through.
            throw new KeyNotFoundException(chave);
        }
    }
}
