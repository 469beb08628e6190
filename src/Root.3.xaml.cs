/*
 * Builds, in code, the configuration view that this nested template class supplies to Root: a
 * proportional root grid whose top-left cell holds a light frame with three side-by-side panels
 * for product, motor and cut. LoadDataTemplate assembles the tree through small factory helpers
 * for labels, images, buttons and panels. Every binding uses the element named RootView on root as
 * its source, with paths starting at ModeloApresentacao. Converters are resolved by
 * BuscarConversor from parentValues and then from application resources, so they must exist before
 * the template is loaded. The finished grid carries its own name scope exposing the tank button
 * and the cut panel.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Estados;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel;
using Solribex.Aplicacao.Fertil.BasicFertil.Traducao;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesNodo;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View
{
    public partial class Root : ContentPage, PresenterBase<RootViewModel, (SessaoUsuario sessaoUsuario, bool biometriaValidada), Void>, LifecycleStep<(SessaoUsuario sessaoUsuario, bool biometriaValidada), Void>, System.IDisposable, PresenterHandle
    {
        private sealed partial class TemplateConfiguracao
        {
            /// <summary>
            /// Seven star widths summing to 1.000: columns 1, 3 and 5 hold icon, value and unit,
            /// while 0, 2, 4 and 6 are margins and gaps. Buttons span columns 1 through 5, so they
            /// stop at the right margin.
            /// </summary>
            private const string ColunasPainel = "0.100*, 0.150*, 0.020*, 0.375*, 0.020*, 0.235*, 0.100*";
            /// <summary>
            /// Row 1 (0.530) holds the large button and rows 3 and 5 the two data lines; the other
            /// rows are spacing, and the values also sum to 1.000.
            /// </summary>
            private const string LinhasPainelBotao = "0.076*, 0.530*, 0.045*, 0.114*, 0.045*, 0.114*, 0.076*";
            /// <summary>
            /// Resource key looked up by BuscarConversor for the pressed-state binding of each
            /// BotaoNodo.
            /// </summary>
            private const string ConversorEstadoBotao = "conversorEstadosDoBotaoParaBooleano";

            /// <summary>
            /// Shared dark gray used by every label and by the tank caption.
            /// </summary>
            private static readonly Color CorTexto = Color.FromRgb(50, 50, 50);

            /// <summary>
            /// Reads root and parentValues, so both must be set before it runs; a missing converter
            /// key makes it throw KeyNotFoundException before any grid is returned.
            /// </summary>
            internal object LoadDataTemplate()
            {
                // Used as the source of every binding below, so paths such as
                // ModeloApresentacao.BtnCorte resolve against whatever object root registers as
                // RootView.
                object rootView = root.FindByName<object>("RootView");

                // Star sizes split space by ratio: with "0.739*,0.261*" a 1000-pixel-wide page
                // gives 739 pixels to column 0, where the panels sit; column 1 and row 1 receive
                // no children here.
                var grdRaiz = new ProportionalGrid
                {
                    ColumnDefinitions = Colunas("0.739*,0.261*"),
                    RowDefinitions = Linhas("0.846*,0.154*")
                };

                var frmPainelBranco = new ProportionalFrame
                {
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),
                    BackgroundColor = Color.FromRgb(250, 250, 250)
                };
                // The row is left at its default of 0, so the white frame fills the top-left cell.
                Grid.SetColumn(frmPainelBranco, 0);

                // Three equal panel columns of 0.294 at indexes 0, 2 and 4 with 0.059 gaps between
                // them, totalling 1.000.
                var grdPaineis = new ProportionalGrid
                {
                    ColumnDefinitions = Colunas("0.294*, 0.059*, 0.294*, 0.059*, 0.294*"),
                    RowDefinitions = Linhas("1*")
                };

                // Painel do produto
                var grdProduto = new ProportionalGrid
                {
                    ColumnDefinitions = Colunas(ColunasPainel),
                    RowDefinitions = Linhas("0.095*, 0.114*, 0.076*, 0.114*, 0.076*, 0.114*, 0.076*, 0.242*, 0.095*")
                };

                // Row 1, column 1, spanning five columns so the title stretches across every
                // content column.
                var lblTituloProduto = CriarRotulo(1, 1, 24, ListaTextos.ConfiguracaoRootProduto, true);
                Grid.SetColumnSpan(lblTituloProduto, 5);
                grdProduto.Children.Add(lblTituloProduto);
                // Rows 3 and 5 repeat the icon, value, unit pattern: icon in column 1, value in
                // column 3, unit in column 5.
                grdProduto.Children.Add(CriarImagem(3, "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_dose_teorica.png", false));
                grdProduto.Children.Add(CriarRotulo(3, 3, 24, "200,00", true));
                grdProduto.Children.Add(CriarRotulo(3, 5, 18, ListaTextos.ConfiguracaoRootDoseSigla, true));
                grdProduto.Children.Add(CriarImagem(5, "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_dose_real.png", false));
                grdProduto.Children.Add(CriarRotulo(5, 3, 24, "200,09", true));
                grdProduto.Children.Add(CriarRotulo(5, 5, 18, ListaTextos.ConfiguracaoRootDoseSigla, true));

                // The tank button is a plain frame with a centered label rather than a BotaoNodo,
                // so its color and tap behavior come from the binding and gesture added below.
                var frmBtnTanque = new ProportionalFrame
                {
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),
                    CornerRadius = 8f,
                    HasShadow = true,
                    Content = new ProportionalLabel
                    {
                        Margin = new Thickness(0),
                        Padding = new Thickness(0),
                        FontSize = 28,
                        HorizontalTextAlignment = TextAlignment.Center,
                        Text = ListaTextos.ConfiguracaoRootTanque,
                        TextColor = CorTexto,
                        VerticalTextAlignment = TextAlignment.Center
                    }
                };
                // Row 7 is the tallest row (0.242) of the product panel.
                Grid.SetRow(frmBtnTanque, 7);
                Grid.SetColumn(frmBtnTanque, 1);
                Grid.SetColumnSpan(frmBtnTanque, 5);
                // The converter turns the tank button state from the view model into a background
                // color; if its key does not resolve, the whole template load throws.
                frmBtnTanque.SetBinding(VisualElement.BackgroundColorProperty,
                    new Binding("ModeloApresentacao. ConfiguracaoEstadoBtnTanqueProduto", converter: BuscarConversor("ConverterNodoBranco"), source: rootView));

                // A frame has no Command property, so the tap recognizer carries the bound command
                // instead.
                var toqueTanque = new TapGestureRecognizer();
                toqueTanque.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("ModeloApresentacao. BtnTanqueDoProduto", source: rootView));
                frmBtnTanque.GestureRecognizers.Add(toqueTanque);
                grdProduto.Children.Add(frmBtnTanque);

                // The product panel occupies column 0 of the three-panel grid.
                grdPaineis.Children.Add(CriarPainel(0, grdProduto));

                // Painel do motor
                var grdMotor = new ProportionalGrid
                {
                    ColumnDefinitions = Colunas(ColunasPainel),
                    RowDefinitions = Linhas(LinhasPainelBotao)
                };

                grdMotor.Children.Add(CriarBotao(rootView,
                    "ModeloApresentacao.BtnMotores",
                    "ModeloApresentacao.ConfiguracaoEstadoBtnMotor1",
                    "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.img_motor.png",
                    root.TapRootMotor,
                    ListaTextos.RootMotor1));
                // Passing true centers these icons vertically in their rows, whereas the product
                // panel icons keep their default vertical options.
                grdMotor.Children.Add(CriarImagem(3, "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_dose_real.png", true));
                // Passing false leaves text alignment at its default; the label itself is still
                // centered in its cell by CriarRotulo.
                grdMotor.Children.Add(CriarRotulo(3, 3, 24, "198,59", false));
                grdMotor.Children.Add(CriarRotulo(3, 5, 18, ListaTextos.ConfiguracaoRootDoseSigla, true));
                grdMotor.Children.Add(CriarImagem(5, "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_giros_motor.png", true));
                grdMotor.Children.Add(CriarRotulo(5, 3, 24, "152", false));
                grdMotor.Children.Add(CriarRotulo(5, 5, 18, ListaTextos.ConfiguracaoRootRpm, true));

                // The motor panel takes the middle panel column.
                grdPaineis.Children.Add(CriarPainel(2, grdMotor));

                // Painel do corte
                var grdCorte = new ProportionalGrid
                {
                    ColumnDefinitions = Colunas(ColunasPainel),
                    RowDefinitions = Linhas(LinhasPainelBotao)
                };

                // The cut panel holds only this button, so its rows 3 and 5 stay empty.
                grdCorte.Children.Add(CriarBotao(rootView,
                    "ModeloApresentacao.BtnCorte",
                    "ModeloApresentacao.ConfiguracaoEstadoBtnCorte",
                    "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.img_sensor_sessao.png",
                    root.TapRootCorte,
                    ListaTextos.ConfiguracaoRootCorte));

                // Kept in a variable because the panel frame, not the button, is registered as
                // frmCorte below.
                var frmCorte = CriarPainel(4, grdCorte);
                grdPaineis.Children.Add(frmCorte);

                frmPainelBranco.Content = grdPaineis;
                grdRaiz.Children.Add(frmPainelBranco);

                // A fresh scope per call lets FindByName on the returned grid reach the two
                // frames, and because it is new each time, registering the same names on a later
                // call cannot collide.
                INameScope escopoNomes = new NameScope();
                NameScope.SetNameScope(grdRaiz, escopoNomes);
                escopoNomes.RegisterName("frmBtnTanque", frmBtnTanque);
                // StyleId is filled only when nothing has set it yet, so an existing id is kept.
                if (frmBtnTanque.StyleId == null)
                {
                    frmBtnTanque.StyleId = "frmBtnTanque";
                }
                escopoNomes.RegisterName("frmCorte", frmCorte);
                if (frmCorte.StyleId == null)
                {
                    frmCorte.StyleId = "frmCorte";
                }

                // The caller receives the root grid with its name scope attached.
                return grdRaiz;
            }

            /// <summary>
            /// Places the button in row 1 across columns 1 to 5 and binds both its command and its
            /// pressed state, through the shared converter, to rootView. It also attaches aoTocar
            /// to Tapped, so root's handler is wired directly in addition to the bound command. The
            /// command parameter is the string "1" for every button built here.
            /// </summary>
            private BotaoNodo CriarBotao(object rootView, string caminhoComando, string caminhoEstado, string imagem, System.EventHandler aoTocar, string texto)
            {
                var botao = new BotaoNodo();
                Grid.SetRow(botao, 1);
                Grid.SetColumn(botao, 1);
                Grid.SetColumnSpan(botao, 5);
                botao.SetBinding(BotaoNodo.ComandoProperty, new Binding(caminhoComando, source: rootView));
                botao.SetBinding(BotaoNodo.EstaPressionadoProperty,
                    new Binding(caminhoEstado, converter: BuscarConversor(ConversorEstadoBotao), source: rootView));
                botao.SetValue(BotaoNodo.ImagemProperty, imagem);
                botao.SetValue(BotaoNodo.ParamentroComandoProperty, "1");
                botao.Tapped += aoTocar;
                botao.SetValue(BotaoNodo.TextoProperty, texto);
                return botao;
            }

            /// <summary>
            /// Walks parentValues in order and returns the first match, checking either an
            /// element's Resources or a dictionary itself, then falls back to
            /// Application.Current.Resources. Earlier entries win: if a parent and the application
            /// both define the key, the parent's converter is used. The cast throws
            /// InvalidCastException when the resource under the key is not a converter.
            /// </summary>
            private IValueConverter BuscarConversor(string chave)
            {
                object recurso;
                foreach (object pai in parentValues)
                {
                    if (pai is VisualElement elemento && elemento.Resources.TryGetValue(chave, out recurso))
                    {
                        return (IValueConverter)recurso;
                    }
                    if (pai is ResourceDictionary dicionario && dicionario.TryGetValue(chave, out recurso))
                    {
                        return (IValueConverter)recurso;
                    }
                }

                // Application.Current is checked for null so a lookup without a running
                // application falls through to the exception instead of failing on the null.
                if (Application.Current != null && Application.Current.Resources.TryGetValue(chave, out recurso))
                {
                    return (IValueConverter)recurso;
                }

                // Reached only when no parent and no application resource holds the key.
                throw new KeyNotFoundException($"Recurso '{chave}' nao encontrado.");
            }

            /// <summary>
            /// Always row 0, the only row of the panel grid; the transparent background lets the
            /// white frame show through.
            /// </summary>
            private static ProportionalFrame CriarPainel(int coluna, global::Xamarin.Forms.View conteudo)
            {
                var painel = new ProportionalFrame
                {
                    BackgroundColor = Color.Transparent,
                    HasShadow = false,
                    Content = conteudo
                };
                Grid.SetRow(painel, 0);
                Grid.SetColumn(painel, coluna);
                return painel;
            }

            /// <summary>
            /// Every label is bold and centered in its cell through HorizontalOptions and
            /// VerticalOptions; centralizarTexto additionally centers the text within the label's
            /// own bounds.
            /// </summary>
            private static ProportionalLabel CriarRotulo(int linha, int coluna, double tamanhoFonte, string texto, bool centralizarTexto)
            {
                var rotulo = new ProportionalLabel
                {
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),
                    FontAttributes = FontAttributes.Bold,
                    FontSize = tamanhoFonte,
                    HorizontalOptions = LayoutOptions.Center,
                    Text = texto,
                    TextColor = CorTexto,
                    VerticalOptions = LayoutOptions.Center
                };
                if (centralizarTexto)
                {
                    rotulo.HorizontalTextAlignment = TextAlignment.Center;
                    rotulo.VerticalTextAlignment = TextAlignment.Center;
                }
                Grid.SetRow(rotulo, linha);
                Grid.SetColumn(rotulo, coluna);
                return rotulo;
            }

            /// <summary>
            /// The column is fixed at 1, the icon column of ColunasPainel.
            /// </summary>
            private static ImageSolribex CriarImagem(int linha, string arquivo, bool centralizarVertical)
            {
                var imagem = new ImageSolribex
                {
                    Source = ImageSource.FromFile(arquivo)
                };
                if (centralizarVertical)
                {
                    imagem.VerticalOptions = LayoutOptions.Center;
                }
                Grid.SetRow(imagem, linha);
                Grid.SetColumn(imagem, 1);
                return imagem;
            }

            /// <summary>
            /// Parses the same comma-separated star syntax as XAML, so "1*" yields one column
            /// taking the full width; invariant parsing keeps the dot as the decimal separator
            /// whatever the device culture.
            /// </summary>
            private static ColumnDefinitionCollection Colunas(string definicao)
            {
                return (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString(definicao);
            }

            /// <summary>
            /// Mirrors Colunas for rows, using the row type converter.
            /// </summary>
            private static RowDefinitionCollection Linhas(string definicao)
            {
                return (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString(definicao);
            }
        }
    }
}
