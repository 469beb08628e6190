/*
 * Builds, in code, the control tree for the Root page's configuration view. The tree is a wide
 * panel holding product, motor and cut sections, plus a narrow disc panel; each section is a
 * proportional grid of icons, value labels and unit labels. The tank frame and the three node
 * buttons are built first. Their bindings take their Source from root.RootView, with paths into
 * ModeloApresentacao. Their converters are looked up in the page's resources and then the
 * application's. The node buttons' Tapped events go to handlers on root. NaGrade sets grid
 * placement and returns the element, so placement can be written inside the nested object
 * initializers.
 */
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel;
using Solribex.Aplicacao.Fertil.BasicFertil.Traducao;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesNodo;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View
{
    public partial class Root : ContentPage,
        PresenterBase<RootViewModel, (SessaoUsuario sessao, bool semVerificacao), Void>,
        LifecycleStep<(SessaoUsuario sessao, bool semVerificacao), Void>
    {
        private sealed partial class TemplateConfiguracao
        {
            /// <summary>
            /// Each call builds a brand-new tree with nothing cached, so each call also creates new
            /// bindings and subscribes root's handlers to new button instances. The interactive
            /// elements are built into locals before the return because SetBinding calls and event
            /// subscriptions cannot be written inside an object initializer. They are then dropped
            /// into the tree by reference. The root grid is returned typed as object.
            /// </summary>
            internal object LoadDataTemplate()
            {
                // The tank frame goes to row 7, column 1, spanning 5 columns of the product
                // section grid it is added to below. That grid has 9 rows: the title sits in row
                // 1, the theoretical and real dose rows in rows 3 and 5, and this button in row 7.
                // Row 7's weight, 0.242, is the largest of the nine, so the button gets about a
                // quarter of the section's height. The product grid's row weights add up to 1.002
                // rather than exactly 1, which only slightly rescales them.
                var frmBtnTanque = NaGrade(new ProportionalFrame()
                {
                    StyleId = "frmBtnTanque",
                    Margin = 0,
                    Padding = 0,
                    CornerRadius = 8,
                    HasShadow = true,
                    Content = new ProportionalLabel()
                    {
                        Margin = 0,
                        Padding = 0,
                        FontSize = 28,
                        HorizontalTextAlignment = TextAlignment.Center,
                        Text = ListaTextos.ConfiguracaoRootTanque,
                        TextColor = Color.FromHex("#323232"),
                        VerticalTextAlignment = TextAlignment.Center
                    }
                }, 7, 1, colunas: 5);
                // The background color comes through the converter stored under
                // "ConverterNodoBranco". VincularARaiz resolves that converter right away through
                // Recurso. So if the key is missing from both resource dictionaries, the failure
                // happens here while the template is built, not later when the binding first
                // updates.
                frmBtnTanque.SetBinding(VisualElement.BackgroundColorProperty,
                    VincularARaiz("ModeloApresentacao. ConfiguracaoEstadoBtnTanqueProduto", "ConverterNodoBranco"));
                // A frame has no command property of its own, so taps reach the model through a
                // gesture recognizer whose Command is bound. Unlike the three node buttons, no
                // CommandParameter is set, so the command receives the recognizer's default null
                // parameter. No handler on root is attached either.
                var toqueTanque = new TapGestureRecognizer();
                // The binding Source is set explicitly to root.RootView, so this command resolves
                // the same way whatever BindingContext the frame or recognizer inherits.
                toqueTanque.SetBinding(TapGestureRecognizer.CommandProperty,
                    VincularARaiz("ModeloApresentacao. BtnTanqueDoProduto"));
                // The recognizer only receives taps once it is in the frame's GestureRecognizers;
                // creating and binding it alone has no effect.
                frmBtnTanque.GestureRecognizers.Add(toqueTanque);

                // The motor section is the middle of the three sections in the wide panel, sitting
                // at column 2 of that panel's grid. Its grid has 7 rows weighted
                // 0.076/0.530/0.045/0.114/0.045/0.114/0.076, which add up to 1. CriarBotaoNodo
                // puts this button in row 1, so it takes more than half the section's height.
                // Below it are a real-dose row at row 3 and a motor-turns row at row 5. Each of
                // those rows has an icon, a fixed value text and a unit text.
                var botaoMotor = CriarBotaoNodo(
                    "ModeloApresentacao.BtnMotores",
                    "ModeloApresentacao. ConfiguracaoEstadoBtnMotor1",
                    "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.img_motor.png",
                    ListaTextos.ConfiguracaoRootMotor);
                // The button carries both the bound command from ModeloApresentacao.BtnMotores and
                // this page handler, so a maintainer changing tap behaviour must look at both
                // places.
                botaoMotor.Tapped += root.TapRootMotor;

                // The cut section, frmCorte, uses the same 7-row, 7-column grid as the motor
                // section, but this button is its only child. Rows 3 and 5 are left empty, so the
                // section shows only the button area with blank space below.
                var botaoCorte = CriarBotaoNodo(
                    "ModeloApresentacao.BtnCorte",
                    "ModeloApresentacao.ConfiguracaoEstadoBtnCorte",
                    "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.img_sensor_sessao.png",
                    ListaTextos.ConfiguracaoRootCorte);
                // Subscribed after creation because event wiring cannot be part of the value
                // returned from CriarBotaoNodo's SetValue/SetBinding chain.
                botaoCorte.Tapped += root.TapRootCorte;

                // The disc button lives in the narrow right panel, frmDisco. That panel's frame
                // wraps a second frame that holds the grid. The grid uses column weights
                // 0.019/0.377 in place of the 0.020/0.375 used by the other sections, which still
                // add up to 1. It has the same 7 rows: the button in row 1 and one rpm row in row
                // 3, with icon, fixed value text and unit. Row 5 is left empty.
                var botaoDisco = CriarBotaoNodo(
                    "ModeloApresentacao.BtnDisco",
                    "ModeloApresentacao. ConfiguracaoEstadoBtnDisco",
                    "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.img_disco.png",
                    ListaTextos.ConfiguracaoRootDisco);
                // As with motor and cut, this button has a bound command
                // (ModeloApresentacao.BtnDisco) and this page handler at the same time.
                botaoDisco.Tapped += root.TapRootDisco;

                // The outer grid has three star columns weighted 0.739/0.043/0.217 and two rows
                // weighted 0.846/0.154. Star weights are relative, so on a width of 1000 units the
                // left panel gets about 739, the gap 43 and the disc panel 217. Only row 0
                // receives children, so the 0.154 row stays empty below both panels. The left
                // panel's inner grid has five columns weighted 0.294/0.059/0.294/0.059/0.294,
                // giving three equal sections at columns 0, 2 and 4 with narrow gaps between them.
                // Every section grid shares one column pattern: outer margin columns 0 and 6, the
                // icon in column 1, the value in column 3, the unit in column 5, and spacer
                // columns 2 and 4. The numeric value labels hold fixed strings rather than
                // bindings, so they do not change with model state; the title and unit texts come
                // from ListaTextos.
                return new ProportionalGrid()
                {
                    ColumnDefinitions = new ColumnDefinitionCollection()
                    {
                        new ColumnDefinition(){Width=new GridLength(0.739,GridUnitType.Star)},
                        new ColumnDefinition(){Width=new GridLength(0.043,GridUnitType.Star)},
                        new ColumnDefinition(){Width=new GridLength(0.217,GridUnitType.Star)},
                    },
                    RowDefinitions = new RowDefinitionCollection()
                    {
                        new RowDefinition() { Height = new GridLength(0.846, GridUnitType.Star) },
                        new RowDefinition() { Height = new GridLength(0.154, GridUnitType.Star) }
                    },
                    Children =
                    {
                        NaGrade(new ProportionalFrame()
                        {
                            Padding=0,
                            Margin=0,
                            BackgroundColor=Color.FromHex("#FAFAFA"),
                            Content=new ProportionalGrid()
                            {
                                ColumnDefinitions=new ColumnDefinitionCollection()
                                {
                                    new ColumnDefinition(){Width=new GridLength(0.294,GridUnitType.Star)},
                                    new ColumnDefinition(){Width=new GridLength(0.059,GridUnitType.Star)},
                                    new ColumnDefinition(){Width=new GridLength(0.294,GridUnitType.Star)},
                                    new ColumnDefinition(){Width=new GridLength(0.059,GridUnitType.Star)},
                                    new ColumnDefinition(){Width=new GridLength(0.294,GridUnitType.Star)},
                                },
                                RowDefinitions=new RowDefinitionCollection()
                                {
                                    new RowDefinition(){Height=new GridLength(1,GridUnitType.Star)},
                                },
                                Children=
                                {
                                    NaGrade(new ProportionalFrame()
                                    {
                                        BackgroundColor=Color.Transparent,
                                        HasShadow=false,
                                        Content=new ProportionalGrid()
                                        {
                                            ColumnDefinitions=new ColumnDefinitionCollection()
                                            {
                                                new ColumnDefinition(){Width=new GridLength(0.100,GridUnitType.Star)},
                                                new ColumnDefinition(){Width=new GridLength(0.150,GridUnitType.Star)},
                                                new ColumnDefinition(){Width=new GridLength(0.020,GridUnitType.Star)},
                                                new ColumnDefinition(){Width=new GridLength(0.375,GridUnitType.Star)},
                                                new ColumnDefinition(){Width=new GridLength(0.020,GridUnitType.Star)},
                                                new ColumnDefinition(){Width=new GridLength(0.235,GridUnitType.Star)},
                                                new ColumnDefinition(){Width=new GridLength(0.100,GridUnitType.Star)},
                                            },
                                            RowDefinitions=new RowDefinitionCollection()
                                            {
                                                new RowDefinition(){Height=new GridLength(0.095,GridUnitType.Star)},
                                                new RowDefinition(){Height=new GridLength(0.114,GridUnitType.Star)},
                                                new RowDefinition(){Height=new GridLength(0.076,GridUnitType.Star)},
                                                new RowDefinition(){Height=new GridLength(0.114,GridUnitType.Star)},
                                                new RowDefinition(){Height=new GridLength(0.076,GridUnitType.Star)},
                                                new RowDefinition(){Height=new GridLength(0.114,GridUnitType.Star)},
                                                new RowDefinition(){Height=new GridLength(0.076,GridUnitType.Star)},
                                                new RowDefinition(){Height=new GridLength(0.242,GridUnitType.Star)},
                                                new RowDefinition(){Height=new GridLength(0.095,GridUnitType.Star)},
                                            },
                                            Children=
                                            {
                                                NaGrade(new ProportionalLabel()
                                                {
                                                    Margin=0,
                                                    Padding=0,
                                                    FontAttributes= FontAttributes.Bold,
                                                    FontSize=24, HorizontalOptions= LayoutOptions.Center,
                                                    HorizontalTextAlignment=TextAlignment.Center,
                                                    Text=ListaTextos.ConfiguracaoRootProduto,
                                                    TextColor=Color.FromHex("#323232"),
                                                    VerticalOptions= LayoutOptions.Center,
                                                    VerticalTextAlignment=TextAlignment.Center
                                                }, 1, 1, colunas: 5),
                                                NaGrade(new ImageSolribex()
                                                {
                                                    Source="Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_dose_teorica.png"
                                                }, 3, 1),
                                                NaGrade(new ProportionalLabel()
                                                {
                                                    Margin=0,
                                                    Padding=0,
                                                    FontAttributes= FontAttributes.Bold,
                                                    FontSize=24,
                                                    HorizontalOptions=LayoutOptions.Center,
                                                    HorizontalTextAlignment=TextAlignment.Center,
                                                    Text="200,00",
                                                    TextColor=Color.FromHex("#323232"),
                                                    VerticalOptions=LayoutOptions.Center,
                                                    VerticalTextAlignment=TextAlignment.Center
                                                }, 3, 3),
                                                NaGrade(new ProportionalLabel()
                                                {
                                                    Margin=0,
                                                    Padding=0,
                                                    FontAttributes= FontAttributes.Bold,
                                                    FontSize=18,
                                                    HorizontalOptions=LayoutOptions.Center,
                                                    HorizontalTextAlignment=TextAlignment.Center,
                                                    Text=ListaTextos.ConfiguracaoRootDoseSigla,
                                                    TextColor=Color.FromHex("#323232"),
                                                    VerticalOptions=LayoutOptions.Center,
                                                    VerticalTextAlignment=TextAlignment.Center,
                                                }, 3, 5),
                                                NaGrade(new ImageSolribex()
                                                {
                                                    Source="Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_dose_real.png"
                                                }, 5, 1),
                                                NaGrade(new ProportionalLabel()
                                                {
                                                    Margin=0,
                                                    Padding=0,
                                                    FontAttributes= FontAttributes.Bold,
                                                    FontSize=24,
                                                    HorizontalOptions=LayoutOptions.Center,
                                                    HorizontalTextAlignment=TextAlignment.Center,
                                                    Text="200,09",
                                                    TextColor=Color.FromHex("#323232"),
                                                    VerticalOptions=LayoutOptions.Center,
                                                    VerticalTextAlignment=TextAlignment.Center
                                                }, 5, 3),
                                                NaGrade(new ProportionalLabel()
                                                {
                                                    Margin=0,
                                                    Padding=0,
                                                    FontAttributes= FontAttributes.Bold,
                                                    FontSize=18,
                                                    HorizontalOptions=LayoutOptions.Center,
                                                    HorizontalTextAlignment=TextAlignment.Center,
                                                    Text=ListaTextos.ConfiguracaoRootDoseSigla,
                                                    TextColor=Color.FromHex("#323232"),
                                                    VerticalOptions=LayoutOptions.Center,
                                                    VerticalTextAlignment=TextAlignment.Center,
                                                }, 5, 5),
                                                frmBtnTanque
                                            }
                                        }
                                    }, 0, 0, linhas: 9),
                                    NaGrade(new ProportionalFrame()
                                    {
                                        BackgroundColor=Color.Transparent,
                                        HasShadow=false,
                                        Content=new ProportionalGrid()
                                        {
                                            ColumnDefinitions=new ColumnDefinitionCollection()
                                            {
                                                new ColumnDefinition(){Width=new GridLength(0.100,GridUnitType.Star)},
                                                new ColumnDefinition(){Width=new GridLength(0.150,GridUnitType.Star)},
                                                new ColumnDefinition(){Width=new GridLength(0.020,GridUnitType.Star)},
                                                new ColumnDefinition(){Width=new GridLength(0.375,GridUnitType.Star)},
                                                new ColumnDefinition(){Width=new GridLength(0.020,GridUnitType.Star)},
                                                new ColumnDefinition(){Width=new GridLength(0.235,GridUnitType.Star)},
                                                new ColumnDefinition(){Width=new GridLength(0.100,GridUnitType.Star)},
                                            },
                                            RowDefinitions=new RowDefinitionCollection()
                                            {
                                                new RowDefinition(){Height=new GridLength(0.076,GridUnitType.Star)},
                                                new RowDefinition(){Height=new GridLength(0.530,GridUnitType.Star)},
                                                new RowDefinition(){Height=new GridLength(0.045,GridUnitType.Star)},
                                                new RowDefinition(){Height=new GridLength(0.114,GridUnitType.Star)},
                                                new RowDefinition(){Height=new GridLength(0.045,GridUnitType.Star)},
                                                new RowDefinition(){Height=new GridLength(0.114,GridUnitType.Star)},
                                                new RowDefinition(){Height=new GridLength(0.076,GridUnitType.Star)},
                                            },
                                            Children=
                                            {
                                                botaoMotor,
                                                NaGrade(new ImageSolribex()
                                                {
                                                    Source="Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_dose_real.png",
                                                    VerticalOptions=LayoutOptions.Center
                                                }, 3, 1),
                                                NaGrade(new ProportionalLabel()
                                                {
                                                    Margin=0,
                                                    Padding=0,
                                                    FontAttributes= FontAttributes.Bold,
                                                    FontSize=24,
                                                    HorizontalOptions=LayoutOptions.Center,
                                                    Text="198,59",
                                                    TextColor=Color.FromHex("#323232"),
                                                    VerticalOptions=LayoutOptions.Center
                                                }, 3, 3),
                                                NaGrade(new ProportionalLabel()
                                                {
                                                    Margin=0,
                                                    Padding=0,
                                                    FontAttributes= FontAttributes.Bold,
                                                    FontSize=18,
                                                    HorizontalOptions=LayoutOptions.Center,
                                                    HorizontalTextAlignment=TextAlignment.Center,
                                                    Text=ListaTextos.ConfiguracaoRootDoseSigla,
                                                    TextColor=Color.FromHex("#323232"),
                                                    VerticalOptions=LayoutOptions.Center,
                                                    VerticalTextAlignment=TextAlignment.Center,
                                                }, 3, 5),
                                                NaGrade(new ImageSolribex()
                                                {
                                                    Source="Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_giros_motor.png",
                                                    VerticalOptions=LayoutOptions.Center
                                                }, 5, 1),
                                                NaGrade(new ProportionalLabel()
                                                {
                                                    Margin=0,
                                                    Padding=0,
                                                    FontAttributes=FontAttributes.Bold,
                                                    FontSize=24,
                                                    HorizontalOptions=LayoutOptions.Center,
                                                    Text="152",
                                                    TextColor=Color.FromHex("#323232"),
                                                    VerticalOptions=LayoutOptions.Center
                                                }, 5, 3),
                                                NaGrade(new ProportionalLabel()
                                                {
                                                    Margin=0,
                                                    Padding=0,
                                                    FontAttributes= FontAttributes.Bold,
                                                    FontSize=18,
                                                    HorizontalOptions=LayoutOptions.Center,
                                                    HorizontalTextAlignment=TextAlignment.Center,
                                                    Text=ListaTextos.ConfiguracaoRootRpm,
                                                    TextColor=Color.FromHex("#323232"),
                                                    VerticalOptions=LayoutOptions.Center,
                                                    VerticalTextAlignment=TextAlignment.Center,
                                                }, 5, 5)
                                            }
                                        }
                                    }, 0, 2, linhas: 9),
                                    NaGrade(new ProportionalFrame()
                                    {
                                        StyleId="frmCorte",
                                        BackgroundColor=Color.Transparent,
                                        HasShadow=false,
                                        Content=new ProportionalGrid()
                                        {
                                            ColumnDefinitions=new ColumnDefinitionCollection()
                                            {
                                                new ColumnDefinition(){Width=new GridLength(0.100,GridUnitType.Star)},
                                                new ColumnDefinition(){Width=new GridLength(0.150,GridUnitType.Star)},
                                                new ColumnDefinition(){Width=new GridLength(0.020,GridUnitType.Star)},
                                                new ColumnDefinition(){Width=new GridLength(0.375,GridUnitType.Star)},
                                                new ColumnDefinition(){Width=new GridLength(0.020,GridUnitType.Star)},
                                                new ColumnDefinition(){Width=new GridLength(0.235,GridUnitType.Star)},
                                                new ColumnDefinition(){Width=new GridLength(0.100,GridUnitType.Star)},
                                            },
                                            RowDefinitions=new RowDefinitionCollection()
                                            {
                                                new RowDefinition(){Height=new GridLength(0.076,GridUnitType.Star)},
                                                new RowDefinition(){Height=new GridLength(0.530,GridUnitType.Star)},
                                                new RowDefinition(){Height=new GridLength(0.045,GridUnitType.Star)},
                                                new RowDefinition(){Height=new GridLength(0.114,GridUnitType.Star)},
                                                new RowDefinition(){Height=new GridLength(0.045,GridUnitType.Star)},
                                                new RowDefinition(){Height=new GridLength(0.114,GridUnitType.Star)},
                                                new RowDefinition(){Height=new GridLength(0.076,GridUnitType.Star)},
                                            },
                                            Children=
                                            {
                                                botaoCorte
                                            }
                                        }
                                    }, 0, 4, linhas: 9)
                                }
                            }
                        }, 0, 0),
                        NaGrade(new ProportionalFrame()
                        {
                            StyleId="frmDisco",
                            Margin=0,
                            Padding=0,
                            BackgroundColor=Color.FromHex("#FAFAFA"),
                            Content=NaGrade(new ProportionalFrame()
                            {
                                Content=new ProportionalGrid()
                                {
                                    ColumnDefinitions=new ColumnDefinitionCollection()
                                    {
                                        new ColumnDefinition(){Width=new GridLength(0.100,GridUnitType.Star)},
                                        new ColumnDefinition(){Width=new GridLength(0.150,GridUnitType.Star)},
                                        new ColumnDefinition(){Width=new GridLength(0.019,GridUnitType.Star)},
                                        new ColumnDefinition(){Width=new GridLength(0.377,GridUnitType.Star)},
                                        new ColumnDefinition(){Width=new GridLength(0.019,GridUnitType.Star)},
                                        new ColumnDefinition(){Width=new GridLength(0.235,GridUnitType.Star)},
                                        new ColumnDefinition(){Width=new GridLength(0.100,GridUnitType.Star)},
                                    },
                                    RowDefinitions=new RowDefinitionCollection()
                                    {
                                        new RowDefinition(){Height=new GridLength(0.076,GridUnitType.Star)},
                                        new RowDefinition(){Height=new GridLength(0.530,GridUnitType.Star)},
                                        new RowDefinition(){Height=new GridLength(0.045,GridUnitType.Star)},
                                        new RowDefinition(){Height=new GridLength(0.114,GridUnitType.Star)},
                                        new RowDefinition(){Height=new GridLength(0.045,GridUnitType.Star)},
                                        new RowDefinition(){Height=new GridLength(0.114,GridUnitType.Star)},
                                        new RowDefinition(){Height=new GridLength(0.076,GridUnitType.Star)},
                                    },
                                    Children=
                                    {
                                        botaoDisco,
                                        NaGrade(new ImageSolribex()
                                        {
                                            Source="Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_giros_motor.png",
                                            VerticalOptions=LayoutOptions.Center
                                        }, 3, 1),
                                        NaGrade(new ProportionalLabel()
                                        {
                                            Margin=0,
                                            Padding=0,
                                            FontAttributes=FontAttributes.Bold,
                                            FontSize=24,
                                            HorizontalOptions=LayoutOptions.Center,
                                            Text="215",
                                            TextColor=Color.FromHex("#323232"),
                                            VerticalOptions=LayoutOptions.Center
                                        }, 3, 3),
                                        NaGrade(new ProportionalLabel()
                                        {
                                            Margin=0,
                                            Padding=0,
                                            FontAttributes= FontAttributes.Bold ,
                                            FontSize=18,
                                            HorizontalOptions=LayoutOptions.Center,
                                            HorizontalTextAlignment=TextAlignment.Center,
                                            Text=ListaTextos.ConfiguracaoRootRpm,
                                            TextColor=Color.FromHex("#323232"),
                                            VerticalOptions=LayoutOptions.Center,
                                            VerticalTextAlignment=TextAlignment.Center,
                                        }, 3, 5)
                                    }
                                }
                            }, 1, 1)
                        }, 0, 2)
                    }
                };
            }

            /// <summary>
            /// Every node button is placed at row 1, column 1, spanning 5 columns. Callers rely on
            /// each button going into its own section grid, where row 1 is the tall button row. Two
            /// buttons put in one grid would overlap in the same cell. The returned button still
            /// needs its Tapped handler attached by the caller.
            /// </summary>
            BotaoNodo CriarBotaoNodo(string caminhoComando, string caminhoEstado, string imagem, string texto)
            {
                // Spanning 5 columns from column 1 covers columns 1 through 5, leaving the margin
                // columns 0 and 6 empty on each side of the button.
                var botao = NaGrade(new BotaoNodo(), 1, 1, colunas: 5);
                // The command path is resolved against root.RootView. For example,
                // "ModeloApresentacao.BtnCorte" reads RootView.ModeloApresentacao.BtnCorte.
                botao.SetBinding(BotaoNodo.ComandoProperty, VincularARaiz(caminhoComando));
                // The bound state passes through the converter stored under
                // "conversorEstadosDoBotaoParaBooleano" before it reaches EstaPressionado. That
                // converter is looked up once, here, for each button created.
                botao.SetBinding(BotaoNodo.EstaPressionadoProperty,
                    VincularARaiz(caminhoEstado, "conversorEstadosDoBotaoParaBooleano"));
                // Imagem receives the embedded resource name exactly as given. It is set with
                // SetValue rather than bound, so it stays fixed for the button's lifetime.
                botao.SetValue(BotaoNodo.ImagemProperty, imagem);
                // All three buttons pass the same parameter, the string "1". Which action runs
                // therefore depends on the distinct command path each button is bound to, not on
                // the parameter.
                botao.SetValue(BotaoNodo.ParamentroComandoProperty, "1");
                // The label text is read from ListaTextos once at build time. Changing the text
                // source later does not update an existing button.
                botao.SetValue(BotaoNodo.TextoProperty, texto);
                return botao;
            }

            /// <summary>
            /// The binding's Source is fixed to root.RootView, so the binding ignores the target's
            /// BindingContext. RootView is read when this method runs, so bindings already made
            /// keep pointing at that object even if RootView is later replaced. With no converter
            /// key, Converter stays null and values pass through unchanged. No Mode is set, so each
            /// target property's default binding mode applies.
            /// </summary>
            Binding VincularARaiz(string caminho, string chaveConversor = null)
            {
                // The cast to IValueConverter throws InvalidCastException if the stored resource
                // is some other type. A null resource passes the cast as null, which leaves the
                // binding without a converter.
                return new Binding()
                {
                    Source = root.RootView,
                    Path = caminho,
                    Converter = chaveConversor == null ? null : (IValueConverter)Recurso(chaveConversor)
                };
            }

            /// <summary>
            /// The page's own resources are searched first, so an entry on the page overrides an
            /// application-level entry with the same key.
            /// </summary>
            object Recurso(string chave)
            {
                // The null check skips the page dictionary when there is none. TryGetValue lets a
                // missing key fall through to the application lookup without throwing.
                if (root.Resources != null && root.Resources.TryGetValue(chave, out object valor))
                    return valor;
                // ResourceDictionary's indexer throws when the key is absent. A converter key
                // found in neither dictionary therefore aborts LoadDataTemplate. This line also
                // relies on Application.Current being set.
                return Application.Current.Resources[chave];
            }

            /// <summary>
            /// The element is returned as the same instance with its own static type. That lets
            /// calls nest inside collection initializers and be assigned to typed locals such as
            /// BotaoNodo. The row and column values are stored as Grid attached properties and are
            /// read by whichever Grid is the element's parent.
            /// </summary>
            static T NaGrade<T>(T elemento, int linha, int coluna, int linhas = 1, int colunas = 1) where T : BindableObject
            {
                // Rows and columns are zero-based. For example, NaGrade(label, 3, 5) puts the
                // label in the fourth row and sixth column of its grid.
                Grid.SetRow(elemento, linha);
                Grid.SetColumn(elemento, coluna);
                // Spans default to 1. Grid's property validation rejects a negative row or column
                // and a span below 1.
                Grid.SetRowSpan(elemento, linhas);
                // For example, colunas: 5 starting at column 1 makes the element cover columns 1,
                // 2, 3, 4 and 5.
                Grid.SetColumnSpan(elemento, colunas);
                // The same object is returned so the caller can keep using it after placement.
                return elemento;
            }
        }
    }
}
