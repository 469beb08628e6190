/*
 * Builds the operation screen's view tree in code and returns it from LoadDataTemplate. The tree
 * has a proportional two-column layout: a white card with three indicators, a content area whose
 * template comes from a resource, and a grey side strip of command buttons. Every binding uses, as
 * its explicit source, the element named "RootView", which BuscarPorNome finds by walking
 * parentValues. BuscarRecurso searches the same parentValues, then the application, for the
 * content template. Vincular attaches a binding and hands back the same control so bindings can
 * sit inside collection initializers, while Colunas and Linhas parse star strings into grid
 * definitions at run time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;

using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesComImagem;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesPower;
namespace Solribex.Aplicacao.Fertil.BasicFertil.View
{
   
    public partial class Root : Xamarin.Forms.ContentPage, Solribex.Presentation.View.UseCase.PresenterBase<Core.ViewModel.RootViewModel, (Solribex.Aplicacao.Login.Aplicacao.Login.SessaoUsuario, bool), Void>, Solribex.Presentation.View.UseCase.LifecycleStep<(Solribex.Aplicacao.Login.Aplicacao.Login.SessaoUsuario, bool), Void>, System.IDisposable, Solribex.Presentation.View.PresenterHandle
    {
        private sealed partial class TemplateOperacao
        {
            /// <summary>
            /// The whole tree is rebuilt on each call, so every call yields new controls with new
            /// bindings and nothing is shared between results.
            /// </summary>
            internal object LoadDataTemplate()
            {
                // Looked up before any control is built because every Binding below captures this
                // object as its Source; when no name scope in parentValues holds "RootView" it is
                // null.
                object rootView = BuscarPorNome("RootView");

                // The outer grid splits width 0.887 to 0.113, and the stars sum to 1.0: on an
                // 800-pixel-wide page the main area gets about 710 pixels and the side strip about
                // 90. A child written as {view, column, row} goes through Grid's Add(view, left,
                // top), and a bare view lands in column 0, row 0.
                var conteudo = new ProportionalGrid
                {
                    ColumnDefinitions = Colunas("0.887*, 0.113*"),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Children =
                    {
                        new ProportionalGrid
                        {
                            // Five rows whose stars sum to 1.001. The card goes in row 1 (0.118)
                            // and, further down, a ContentPresenter goes in row 3 (0.615, about
                            // 61% of the height). The ContentPresenter takes its ItemTemplate from
                            // the "operacaoTemplateSelector" resource and binds Value to
                            // TipoControlador, so the controller type picks what shows there. Rows
                            // 0, 2 and 4 and the 0.043 edge columns stay empty as spacing.
                            ColumnDefinitions = Colunas("0.043*, 0.914*, 0.043*"),
                            RowDefinitions = Linhas("0.121*, 0.118*, 0.052*, 0.615*, 0.095*"),
                            Children =
                            {
                                {
                                    new ProportionalFrame
                                    {
                                        // The card is white with a shadow and square corners. Its
                                        // inner grid has seven columns: the three 0.262 columns
                                        // (1, 3 and 5) hold the speed, area and productivity
                                        // indicators, separated by 0.043 gaps. Only the middle row
                                        // (0.489) is used.
                                        Margin = new Thickness(0),
                                        Padding = new Thickness(0),
                                        BackgroundColor = Xamarin.Forms.Color.White,
                                        CornerRadius = 0,
                                        HasShadow = true,
                                        Content = new ProportionalGrid
                                        {
                                            ColumnDefinitions = Colunas("0.063*, 0.262*, 0.043*, 0.262*, 0.043*, 0.262*, 0.063*"),
                                            RowDefinitions = Linhas("0.256*, 0.489*, 0.256*"),
                                            Children =
                                            {
                                                {
                                                    new ProportionalGrid
                                                    {
                                                        // In the speed indicator, the icon takes column 0.
                                                        // The value label is added as {view, 2, 5, 0, 1},
                                                        // Grid's Add(view, left, right, top, bottom) form
                                                        // with exclusive right and bottom bounds, so it
                                                        // spans columns 2 to 4 (0.306 + 0.073 + 0.363) in
                                                        // row 0. The five columns sum to 0.999.
                                                        ColumnDefinitions = Colunas("0.184*, 0.073*, 0.306*, 0.073*, 0.363*"),
                                                        RowDefinitions = Linhas("1*"),
                                                        Children =
                                                        {
                                                            new ImageSolribex
                                                            {
                                                                // The value label after this icon binds Text to
                                                                // Velocidade with stringFormat "{0:N2}": two
                                                                // decimals with group separators, so 3.456 shows as
                                                                // 3.46 and 1234.5 as 1,234.50 under an English
                                                                // culture.
                                                                Source = "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_velocidade_verde.png"
                                                            },
                                                            {
                                                                Vincular(new ProportionalLabel
                                                                {
                                                                    Margin = new Thickness(0),
                                                                    Padding = new Thickness(0),
                                                                    FontAttributes = FontAttributes.Bold,
                                                                    HorizontalOptions = LayoutOptions.Center,
                                                                    HorizontalTextAlignment = TextAlignment.Center,
                                                                    VerticalOptions = LayoutOptions.Center,
                                                                    VerticalTextAlignment = TextAlignment.Center,
                                                                    TextColor = new Xamarin.Forms.Color(0.196078434586525f, 0.196078434586525f, 0.196078434586525f, 1),
                                                                    FontSize = 38,
                                                                },
                                                                //Nome da variavel
                                                                Label.TextProperty, new Binding("ModeloApresentacao.ControladorDoFertilViewModel.StatusSensorPosicao.Velocidade", stringFormat: "{0:N2}", source: rootView)),
                                                                2, 5, 0, 1
                                                            },
                                                        }
                                                    },
                                                    1, 1
                                                },
                                                {
                                                    new ProportionalGrid
                                                    {
                                                        // The area indicator places its value and unit
                                                        // labels separately: the value in column 2 (0.306)
                                                        // and the unit in column 4 (0.171). Its gap columns
                                                        // are 0.169, wider than the speed grid's 0.073, so
                                                        // the row still sums to 0.999 with a narrower last
                                                        // column.
                                                        ColumnDefinitions = Colunas("0.184*, 0.169*, 0.306*, 0.169*, 0.171*"),
                                                        RowDefinitions = Linhas("1*"),
                                                        Children =
                                                        {
                                                            new ImageSolribex
                                                            {
                                                                // Added without a position, so the icon sits in
                                                                // column 0 (0.184), row 0.
                                                                Source = "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_area.png"
                                                            },
                                                            {
                                                                new ProportionalLabel
                                                                {
                                                                    // Center options size the label to its text and
                                                                    // place it in the middle of its cell. Text alignment
                                                                    // centres the text within that label, which matters
                                                                    // when the text wraps.
                                                                    Margin = new Thickness(0),
                                                                    Padding = new Thickness(0),
                                                                    FontAttributes = FontAttributes.Bold,
                                                                    HorizontalOptions = LayoutOptions.Center,
                                                                    HorizontalTextAlignment = TextAlignment.Center,
                                                                    VerticalOptions = LayoutOptions.Center,
                                                                    VerticalTextAlignment = TextAlignment.Center,
                                                                    TextColor = new Xamarin.Forms.Color(0.196078434586525f, 0.196078434586525f, 0.196078434586525f, 1),
                                                                    FontSize = 38,
                                                                    Text = "",
                                                                },
                                                                2, 0
                                                            },
                                                            {
                                                                new ProportionalLabel
                                                                {
                                                                    // The unit abbreviation comes from
                                                                    // Traducao.ListaTextos, so it follows the translated
                                                                    // text list rather than a literal in this file.
                                                                    Margin = new Thickness(0),
                                                                    Padding = new Thickness(0),
                                                                    FontAttributes = FontAttributes.Bold,
                                                                    HorizontalOptions = LayoutOptions.Center,
                                                                    HorizontalTextAlignment = TextAlignment.Center,
                                                                    VerticalOptions = LayoutOptions.Center,
                                                                    VerticalTextAlignment = TextAlignment.Center,
                                                                    TextColor = new Xamarin.Forms.Color(0.196078434586525f, 0.196078434586525f, 0.196078434586525f, 1),
                                                                    FontSize = 38,
                                                                    Text = Traducao.ListaTextos.OperacaoRootAreaSigla,
                                                                },
                                                                4, 0
                                                            },
                                                        }
                                                    },
                                                    3, 1
                                                },
                                                {
                                                    new ProportionalGrid
                                                    {
                                                        // The productivity indicator repeats the area layout
                                                        // with 0.096 gaps and a 0.318 unit column. Those
                                                        // five stars sum to exactly 1.0.
                                                        ColumnDefinitions = Colunas("0.184*, 0.096*, 0.306*, 0.096*, 0.318*"),
                                                        RowDefinitions = Linhas("1*"),
                                                        Children =
                                                        {
                                                            new ImageSolribex
                                                            {
                                                                // As in the other indicators, the icon has no
                                                                // position and falls into column 0, row 0.
                                                                Source = "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_produtividade.png"
                                                            },
                                                            {
                                                                new ProportionalLabel
                                                                {
                                                                    Margin = new Thickness(0),
                                                                    Padding = new Thickness(0),
                                                                    FontAttributes = FontAttributes.Bold,
                                                                    HorizontalOptions = LayoutOptions.Center,
                                                                    HorizontalTextAlignment = TextAlignment.Center,
                                                                    VerticalOptions = LayoutOptions.Center,
                                                                    VerticalTextAlignment = TextAlignment.Center,
                                                                    TextColor = new Xamarin.Forms.Color(0.196078434586525f, 0.196078434586525f, 0.196078434586525f, 1),
                                                                    FontSize = 38,
                                                                    Text = "",
                                                                },
                                                                2, 0
                                                            },
                                                            {
                                                                new ProportionalLabel
                                                                {
                                                                    // Same style as the other value and unit labels;
                                                                    // only the order of the setters differs, which has
                                                                    // no effect on the result.
                                                                    Margin = new Thickness(0),
                                                                    Padding = new Thickness(0),
                                                                    FontAttributes = FontAttributes.Bold,
                                                                    HorizontalOptions = LayoutOptions.Center,
                                                                    VerticalOptions = LayoutOptions.Center,
                                                                    VerticalTextAlignment = TextAlignment.Center,
                                                                    HorizontalTextAlignment = TextAlignment.Center,
                                                                    TextColor = new Xamarin.Forms.Color(0.196078434586525f, 0.196078434586525f, 0.196078434586525f, 1),
                                                                    FontSize = 38,
                                                                    Text = Traducao.ListaTextos.OperacaoRootProdutividadeSigla,
                                                                },
                                                                4, 0
                                                            },
                                                        }
                                                    },
                                                    5, 1
                                                },
                                            }
                                        }
                                    },
                                    1, 1
                                },
                                {
                                    Vincular(new Solribex.Presentation.View.Layout.XamarinForms.Controls.ContentPresenter
                                    {
                                        ItemTemplate = (DataTemplate)BuscarRecurso("operacaoTemplateSelector"),
                                    },
                                    Solribex.Presentation.View.Layout.XamarinForms.Controls.ContentPresenter.ValueProperty, new Binding("ModeloApresentacao.ControladorDoFertilViewModel.TipoControlador", source: rootView)),
                                    1, 3
                                },
                            }
                        },
                        {
                            new ProportionalGrid
                            {
                                // In the side strip, the 13 rows alternate a 0.020 gap and a 0.143
                                // slot (7 × 0.020 + 6 × 0.143 = 0.998), so the slots are rows 1,
                                // 3, 5, 7, 9 and 11. Only rows 9 and 11 carry buttons, both in the
                                // 0.846 middle column. The power button is wrapped in two Vincular
                                // calls on one instance: the inner call binds Comando to
                                // IniciarPararSimulacao and the outer binds Ligado to Simulando,
                                // so the same button both sends the command and shows the state.
                                Margin = new Thickness(0, 0, 0, 0),
                                BackgroundColor = new Xamarin.Forms.Color(0.8627451062202454, 0.8627451062202454, 0.8627451062202454, 1),
                                ColumnDefinitions = Colunas("0.067*, 0.846*, 0.087*"),
                                RowDefinitions = Linhas("0.020*, 0.143*, 0.020*, 0.143*, 0.020*, 0.143*, 0.020*, 0.143*, 0.020*, 0.143*, 0.020*, 0.143*, 0.020*"),
                                Children =
                                {
                                    {
                                        Vincular(new BotaoComImagem
                                        {
                                            TipoBotao = EnumBotaoComImagem.DoseTeorica,
                                        },
                                        BotaoComImagem.ComandoProperty, new Binding("ModeloApresentacao.BtnDoseTeorica", source: rootView)),
                                        1, 9
                                    },
                                    {
                                        Vincular(Vincular(new BotaoPower(),
                                            BotaoPower.ComandoProperty, new Binding("ModeloApresentacao.ControladorDoFertilViewModel.IniciarPararSimulacao", source: rootView)),
                                            BotaoPower.LigadoProperty, new Binding("ModeloApresentacao.ControladorDoFertilViewModel.Simulando", source: rootView)),
                                        1, 11
                                    },
                                }
                            },
                            1, 0
                        },
                    }
                };
                conteudo.SetBinding(VisualElement.IsVisibleProperty, new Binding("ModeloApresentacao. OperacaoVisivel", source: rootView));
                // The value returned is the outer ProportionalGrid built above, typed as object.
                return conteudo;
            }

            /// <summary>
            /// Returns the first element registered under nome in the name scope of a
            /// BindableObject from parentValues, checked in enumeration order. Values that are not
            /// BindableObject, or that have no name scope, are skipped.
            /// </summary>
            private object BuscarPorNome(string nome)
            {
                foreach (var valor in parentValues)
                {
                    // The pattern "is object encontrado" also fails on a null result, so a scope
                    // that lacks the name moves on to the next value instead of ending the search.
                    if (valor is BindableObject objeto && NameScope.GetNameScope(objeto)?.FindByName(nome) is object encontrado)
                        return encontrado;
                }
                // Reached when no scope knows the name, including when parentValues is empty;
                // callers then pass null as every Binding's Source.
                return null;
            }

            /// <summary>
            /// Searches in two stages: first the Resources of each VisualElement in parentValues,
            /// in order, then the application's resources. The first hit wins, so a key found
            /// earlier in parentValues shadows the same key later or at application level.
            /// </summary>
            private object BuscarRecurso(string chave)
            {
                foreach (var valor in parentValues)
                {
                    if (valor is VisualElement elemento && elemento.Resources != null && elemento.Resources.TryGetValue(chave, out var recurso))
                        return recurso;
                }
                // Application.Current is guarded with the null-conditional before its Resources
                // are read.
                if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(chave, out var recursoAplicacao))
                    return recursoAplicacao;
                // With a null result, the caller's cast (DataTemplate)null succeeds and leaves
                // ItemTemplate null. A resource of another type would make that cast throw
                // InvalidCastException.
                return null;
            }

            /// <summary>
            /// The generic return keeps the control's own type, so Vincular(new BotaoPower(), ...)
            /// returns a BotaoPower. That lets calls nest to bind two properties on one control,
            /// and lets the result go straight into Children initializers.
            /// </summary>
            private static T Vincular<T>(T alvo, BindableProperty propriedade, BindingBase vinculo) where T : BindableObject
            {
                alvo.SetBinding(propriedade, vinculo);
                // Returns the same instance it was given, not a copy, so the binding stays
                // attached to the control placed in the tree.
                return alvo;
            }

            /// <summary>
            /// Parses a comma-separated list of grid lengths with the same converter XAML uses, so
            /// "0.887*, 0.113*" becomes two star columns. A new converter is made per call and
            /// parsing happens only when the template loads, so a malformed string fails at run
            /// time, not at compile time.
            /// </summary>
            private static ColumnDefinitionCollection Colunas(string definicao) =>
                (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString(definicao);

            /// <summary>
            /// Row counterpart of Colunas, with the same parsing and the same run-time failure on a
            /// malformed string.
            /// </summary>
            private static RowDefinitionCollection Linhas(string definicao) =>
                (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString(definicao);
        }
    }
}
