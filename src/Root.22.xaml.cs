/*
 * Builds in code a view tree: a white, shadowed frame holding nested proportional grids with a
 * tank gauge, two dose rows, two text cards, two coloured frames and four labelled tabs.
 * LoadDataTemplate assembles the tree from the inside out. Each inner ProportionalGrid is wrapped
 * in a frame, and that frame is placed in a cell of the next grid out, so all sizing comes from
 * the star weights made by Colunas and Linhas. Live values and tap commands are bound to the
 * element named RootView, found through root. The static Criar* helpers each return one element
 * already placed in its grid cell through Posicionar.
 */
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel;
using Solribex.Aplicacao.Fertil.BasicFertil.Traducao;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components.XamarinForms;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Root : ContentPage, PresenterBase<RootViewModel, (SessaoUsuario, bool), Void>, LifecycleStep<(SessaoUsuario, bool), Void>, System.IDisposable, PresenterHandle
    {
        private sealed partial class TemplateOperacao
        {
            /// <summary>
            /// Used by the dose value labels and unit labels, so both share one dark gray; the
            /// section tabs use white text instead.
            /// </summary>
            private static readonly Color CorTexto = Color.FromRgb(50, 50, 50);

            /// <summary>
            /// Builds the whole tree on each call and names two of its elements in a new scope, so
            /// each returned frame is independent of trees from earlier calls.
            /// </summary>
            internal object LoadDataTemplate()
            {
                // Every binding below names this element as its explicit source, so paths such as
                // ModeloApresentacao.TankCurrent resolve against it whatever BindingContext the
                // returned tree later gets.
                var rootView = root.FindByName("RootView");

                var tankSpreader = new TankSpreaderUI();
                Grid.SetRow(tankSpreader, 1);
                tankSpreader.SetBinding(TankSpreaderUI.TankCurrentProperty, new Binding("ModeloApresentacao.TankCurrent", source: rootView));
                // Only the current value is bound; the size is set directly to 800 and never
                // changes.
                tankSpreader.SetValue(TankSpreaderUI.TankSizeProperty, 800f);
                // A tap on the gauge itself runs the bound command with no CommandParameter, so it
                // receives null.
                var toqueTanque = new TapGestureRecognizer();
                toqueTanque.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ModeloApresentacao.BtnTanqueOperacao", source: rootView));
                tankSpreader.GestureRecognizers.Add(toqueTanque);

                // The cover is added to gradeTanque after tankSpreader and spans both rows, so it
                // is layered above the gauge and the strip over it.
                var coberturaTanque = new ProportionalFrame { BackgroundColor = Color.Transparent };
                Grid.SetRowSpan(coberturaTanque, 2);
                var toqueCobertura = new TapGestureRecognizer { CommandParameter = "1" };
                toqueCobertura.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ModeloApresentacao.BtnTanqueOperacao", source: rootView));
                // A tap on the cover runs both the bound command, with parameter "1", and
                // root.TapRootTanque.
                toqueCobertura.Tapped += root.TapRootTanque;
                coberturaTanque.GestureRecognizers.Add(toqueCobertura);

                // Star weights are relative, so 0.043 and 0.938 give the rows about 4.4% and 95.6%
                // of the height (0.043 / 0.981 and 0.938 / 0.981).
                var gradeTanque = new ProportionalGrid { RowDefinitions = Linhas(0.043, 0.938) };
                gradeTanque.Children.Add(tankSpreader);
                gradeTanque.Children.Add(coberturaTanque);

                var frmOperacaoTanque = new ProportionalFrame { HasShadow = false, Content = gradeTanque };
                // Spanning all five rows of gradeOperacao makes the tank frame the full height of
                // that grid, in its centre column.
                Grid.SetRowSpan(frmOperacaoTanque, 5);
                Grid.SetColumn(frmOperacaoTanque, 3);
                // The converter is fetched once, while the tree is built; later changes to that
                // resource do not reach this binding.
                frmOperacaoTanque.SetBinding(VisualElement.BackgroundColorProperty, new Binding(
                    "ModeloApresentacao.OperacaoEstadoBtnTanque",
                    converter: (IValueConverter)BuscarRecurso("ConverterNodoBranco"),
                    source: rootView));

                // Icons go in column 0, values in column 2 and unit labels in column 4, on rows 0
                // and 2; row 1 and the odd columns are spacing.
                var gradeDoses = new ProportionalGrid
                {
                    ColumnDefinitions = Colunas(0.184, 0.026, 0.476, 0.026, 0.288),
                    RowDefinitions = Linhas(0.291, 0.190, 0.291)
                };
                gradeDoses.Children.Add(CriarIcone("Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_dose_real.png", 0));
                gradeDoses.Children.Add(CriarRotuloValor("200,38", 0));
                gradeDoses.Children.Add(Posicionar(CriarRotuloTexto(ListaTextos.OperacaoRootDoseSigla), 0, 4));
                gradeDoses.Children.Add(CriarIcone("Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_dose_teorica.png", 2));
                gradeDoses.Children.Add(CriarRotuloValor("200,00", 2));
                gradeDoses.Children.Add(Posicionar(CriarRotuloTexto(ListaTextos.OperacaoRootDoseSigla), 2, 4));

                var frmDoses = new ProportionalFrame { BackgroundColor = Color.Transparent, HasShadow = false, Content = gradeDoses };
                Grid.SetRow(frmDoses, 1);
                Grid.SetRowSpan(frmDoses, 3);
                Grid.SetColumn(frmDoses, 1);

                var gradeOperacao = new ProportionalGrid
                {
                    ColumnDefinitions = Colunas(0.021, 0.268, 0.036, 0.349, 0.036, 0.268, 0.025),
                    RowDefinitions = Linhas(0.235, 0.215, 0.101, 0.215, 0.235)
                };
                // Layout of gradeOperacao: the doses sit in column 1, rows 1 to 3; the tank is in
                // column 3; the rate cards are in column 5, rows 1 and 3. Columns 0, 2, 4 and 6
                // are margins and gutters.
                gradeOperacao.Children.Add(frmOperacaoTanque);
                gradeOperacao.Children.Add(frmDoses);
                gradeOperacao.Children.Add(CriarCartaoTaxa(ListaTextos.OperacaoRootTaxaFixa, 1));
                gradeOperacao.Children.Add(CriarCartaoTaxa(ListaTextos.OperacaoRootTaxaVariada, 3));

                var frmOperacao = new ProportionalFrame { BackgroundColor = Color.Transparent, HasShadow = false, Content = gradeOperacao };
                Grid.SetRow(frmOperacao, 0);
                Grid.SetColumn(frmOperacao, 0);
                Grid.SetColumnSpan(frmOperacao, 5);

                // The outer 0.296 columns centre the two 0.193 indicator columns, which are split
                // by a 0.021 gap.
                var gradeIndicadores = new ProportionalGrid
                {
                    ColumnDefinitions = Colunas(0.296, 0.193, 0.021, 0.193, 0.296),
                    RowDefinitions = Linhas(1)
                };
                gradeIndicadores.Children.Add(CriarIndicador(1));
                gradeIndicadores.Children.Add(CriarIndicador(3));

                var frmIndicadores = new ProportionalFrame { BackgroundColor = Color.Transparent, HasShadow = false, Content = gradeIndicadores };
                Grid.SetRow(frmIndicadores, 2);
                Grid.SetColumn(frmIndicadores, 0);
                Grid.SetColumnSpan(frmIndicadores, 5);

                // No RowDefinitions are set, so this grid has one implicit row. The four tabs sit
                // in the even columns, with 0.009 gutters between them.
                var gradeSecoes = new ProportionalGrid { ColumnDefinitions = Colunas(0.243, 0.009, 0.243, 0.009, 0.243, 0.009, 0.243) };
                Grid.SetRow(gradeSecoes, 4);
                Grid.SetColumn(gradeSecoes, 1);
                Grid.SetColumnSpan(gradeSecoes, 3);
                gradeSecoes.Children.Add(CriarSecao(ListaTextos.OperacaoRootSecao1, 0));
                gradeSecoes.Children.Add(CriarSecao(ListaTextos.OperacaoRootSecao2, 2));
                gradeSecoes.Children.Add(CriarSecao("3", 4));
                gradeSecoes.Children.Add(CriarSecao("4", 6));

                // Rows 1, 3 and 5 and columns 0, 2 and 4 are spacing. The operation block fills
                // row 0, the indicators fill row 2, and the tabs fill row 4 across columns 1 to 3.
                var gradePrincipal = new ProportionalGrid
                {
                    ColumnDefinitions = Colunas(0.021, 0.474, 0.009, 0.474, 0.021),
                    RowDefinitions = Linhas(0.673, 0.021, 0.064, 0.042, 0.136, 0.042)
                };
                gradePrincipal.Children.Add(frmOperacao);
                gradePrincipal.Children.Add(frmIndicadores);
                gradePrincipal.Children.Add(gradeSecoes);

                var moldura = new ProportionalFrame
                {
                    BackgroundColor = Color.White,
                    CornerRadius = 0f,
                    HasShadow = true,
                    Content = gradePrincipal
                };

                // Registering names in a scope on moldura lets FindByName on the returned tree
                // find these two elements. A fresh scope per call keeps RegisterName from failing
                // on a name that an earlier tree already registered.
                INameScope escopo = new NameScope();
                NameScope.SetNameScope(moldura, escopo);
                escopo.RegisterName("frmOperacaoTanque", frmOperacaoTanque);
                // StyleId is set to the same name only when nothing has set it, so an existing
                // value is kept.
                if (frmOperacaoTanque.StyleId == null) frmOperacaoTanque.StyleId = "frmOperacaoTanque";
                escopo.RegisterName("tankSpreader", tankSpreader);
                if (tankSpreader.StyleId == null) tankSpreader.StyleId = "tankSpreader";

                return moldura;
            }

            /// <summary>
            /// Looks first in root's own Resources, then in the application resources. The fallback
            /// indexer is used without checking that the key exists.
            /// </summary>
            private object BuscarRecurso(string chave)
            {
                if (root.Resources != null && root.Resources.TryGetValue(chave, out var recurso))
                    return recurso;
                return Application.Current.Resources[chave];
            }

            /// <summary>
            /// Each weight becomes a star width, so only the ratios matter: Colunas(1, 3) gives
            /// widths of 25% and 75%.
            /// </summary>
            private static ColumnDefinitionCollection Colunas(params double[] pesos)
            {
                var colunas = new ColumnDefinitionCollection();
                foreach (var peso in pesos)
                    colunas.Add(new ColumnDefinition { Width = new GridLength(peso, GridUnitType.Star) });
                return colunas;
            }

            /// <summary>
            /// Same as Colunas, but each weight becomes a star height on a row.
            /// </summary>
            private static RowDefinitionCollection Linhas(params double[] pesos)
            {
                var linhas = new RowDefinitionCollection();
                foreach (var peso in pesos)
                    linhas.Add(new RowDefinition { Height = new GridLength(peso, GridUnitType.Star) });
                return linhas;
            }

            /// <summary>
            /// Returns the same element so it can be placed and added to Children in one
            /// expression.
            /// </summary>
            private static T Posicionar<T>(T elemento, int linha, int coluna) where T : BindableObject
            {
                Grid.SetRow(elemento, linha);
                Grid.SetColumn(elemento, coluna);
                return elemento;
            }

            /// <summary>
            /// Always places the icon in column 0 of the doses grid, in the given row.
            /// </summary>
            private static ImageSolribex CriarIcone(string arquivo, int linha)
            {
                return Posicionar(new ImageSolribex { Source = ImageSource.FromFile(arquivo) }, linha, 0);
            }

            /// <summary>
            /// Bold size-38 centred text, placed in column 2 of the doses grid beside the icon in
            /// the same row.
            /// </summary>
            private static ProportionalLabel CriarRotuloValor(string texto, int linha)
            {
                var rotulo = new ProportionalLabel
                {
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),
                    FontAttributes = FontAttributes.Bold,
                    FontSize = 38,
                    HorizontalOptions = LayoutOptions.Center,
                    HorizontalTextAlignment = TextAlignment.Center,
                    Text = texto,
                    TextColor = CorTexto,
                    VerticalOptions = LayoutOptions.Center,
                    VerticalTextAlignment = TextAlignment.Center
                };
                return Posicionar(rotulo, linha, 2);
            }

            /// <summary>
            /// Returns an unplaced label; callers either position it or set it as a frame's
            /// Content, where grid placement has no effect.
            /// </summary>
            private static ProportionalLabel CriarRotuloTexto(string texto)
            {
                return new ProportionalLabel
                {
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),
                    FontSize = 28,
                    HorizontalTextAlignment = TextAlignment.Center,
                    Text = texto,
                    TextColor = CorTexto,
                    VerticalTextAlignment = TextAlignment.Center
                };
            }

            /// <summary>
            /// Places the card in column 5 of gradeOperacao, in the given row.
            /// </summary>
            private static ProportionalFrame CriarCartaoTaxa(string texto, int linha)
            {
                var cartao = new ProportionalFrame
                {
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),
                    BackgroundColor = Color.White,
                    CornerRadius = 8f,
                    HasShadow = true,
                    Content = CriarRotuloTexto(texto)
                };
                return Posicionar(cartao, linha, 5);
            }

            private static ProportionalFrame CriarIndicador(int coluna)
            {
                var indicador = new ProportionalFrame
                {
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),
                    CornerRadius = 20f,
                    HasShadow = false
                };
                Grid.SetColumn(indicador, coluna);
                // A dynamic resource, unlike BuscarRecurso, updates this colour whenever the
                // "Verde" resource is replaced later.
                indicador.SetDynamicResource(VisualElement.BackgroundColorProperty, "Verde");
                return indicador;
            }

            /// <summary>
            /// Builds a shadowed, square-cornered tab whose label fills the frame with bold white
            /// centred text. The caller sets the column only; the row stays at the grid's single
            /// row.
            /// </summary>
            private static ProportionalFrame CriarSecao(string texto, int coluna)
            {
                var rotulo = new ProportionalLabel
                {
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),
                    FontAttributes = FontAttributes.Bold,
                    FontSize = 20,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    HorizontalTextAlignment = TextAlignment.Center,
                    Text = texto,
                    TextColor = Color.White,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    VerticalTextAlignment = TextAlignment.Center
                };
                var secao = new ProportionalFrame
                {
                    CornerRadius = 0f,
                    HasShadow = true,
                    Content = rotulo
                };
                Grid.SetColumn(secao, coluna);
                return secao;
            }
        }
    }
}
