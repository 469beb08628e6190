/*
 * A Xamarin.Forms page for configuring a product's controller, backed by a
 * ConfigurarProdutoViewModel built from the navigation parameters. Carregar prepares the header,
 * the reference image paths and the categories through LisbetonHelper. EventoAoIniciar subscribes
 * to SuggestionEntry events. Focus on an entry linked to a ListaSelecaoViewModel shows a selection
 * list in QuadroSeletor with a short scale animation, and losing focus hides it again. A selection
 * whose item matches a known column name copies values from LisbetonHelper into the controller
 * view model. The page keeps the current list view model in a field so it can tell whether the
 * view in QuadroSeletor can be reused.
 */
using Solribex.Aplicacao.Fertil.BasicFertil.Conversor.Mathematics.NumericType.NumericDouble;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ControleDeCategorias;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Device;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Layout.XamarinForms.Behaviors.Events;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.Cabecalhos;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.NumericEntry.Double;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.Parent;
using Solribex.Presentation.View.Layout.XamarinForms.Pages.ListaSelecao;
using Solribex.Presentation.View.Loader;
using Solribex.Presentation.View.UseCase;
using Solribex.Presentation.ViewModel;
using System;
using Solribex.Mathematics.Model.EstruturaObservavel;
using Solribex.Aplicacao.Login.UserCase.Login.Core2.Conta.Usuario;
using Solribex.Mathematics.Model.Atributo;
using Solribex.Presentation.View.Estruturura.ManipuladoraGeometria.Interface;
using Solribex.Fertil.View.Estruturura.ManipuladoraGeometria;
using Solribex.Aplicacao.Fertil.BasicFertil.Traducao;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Logger = Solribex.Aplicacao.Fertil.BasicFertil.Core.OutrosLogs.Logger;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfigurarProduto : ContentPage, PresenterBase<ConfigurarProdutoViewModel, Void, Void>, LifecycleStep<Void, Void>, IDisposable, PresenterHandle
    {
        #region Atributos
        /// <summary>
        /// Scale factor applied to header margins, derived from a percentage constant: a constant
        /// of 120 would give 1.2, so IniciarCabecalho would set a top margin of 12 and a bottom
        /// margin of 18.
        /// </summary>
        private readonly double MULTIPLICARTAMANHO = Constantes.ParametroRelativo.Geometria.TAMANHODEFAULTDOCABECALHO / 100d;
        protected ConfigurarProdutoViewModel _ViewModel;
        /// <summary>
        /// The list view model whose ListaSelecaoView currently sits in QuadroSeletor.
        /// EventoFocused compares against it to decide whether that view must be rebuilt.
        /// </summary>
        private ListaSelecaoViewModel _ViewModelListaSelecao;
        #endregion

        #region Constructor
        /// <summary>
        /// InitializeComponent runs first so the XAML-named elements exist before anything else
        /// uses them. The page then passes itself to the view model as its presenter.
        /// </summary>
        public ConfigurarProduto(NavigationParameters parametros)
        {
            InitializeComponent();
            _ViewModel = new ConfigurarProdutoViewModel(parametros, this);           
        }
        #endregion

        #region PresenterBase
        #region Override
        public virtual ConfigurarProdutoViewModel ViewModel => _ViewModel;
        #endregion

        #region LifecycleStep

        #region
        /// <summary>
        /// Loading order: header styling, then image paths from the product, then the categories.
        /// </summary>
        public virtual void Carregar()
        {
            IniciarCabecalho();
            CarregarImagens();
            CarregarCategorias();
        }
        public virtual void CarregarSchemaPage(System.Collections.ObjectModel.ObservableCollection<string> pLoadMessage, double pStepMax)
        {
        }

        public virtual void EventoAoSair()
        {
        }
        #endregion

        /// <summary>
        /// SuggestionEntry is used here as a type, so these are static events raised for every
        /// SuggestionEntry. The handlers filter by sender and by ReferenciaPai, or by the selected
        /// item, before acting. Incrementing the counter also happens on every start of this page.
        /// </summary>
        public virtual void EventoAoIniciar()
        {
            PercentualFormatter.ContadorAplicacao.Incrementar();

            SuggestionEntry.EventoFocused += EventoFocused;
            SuggestionEntry.EventoUnfocused += EventoUnfocused;
            SuggestionEntry.EventoSelecao += EventoSelecao;
        }

        /// <summary>
        /// On returning to the page, the selector is hidden at once, without animation, and its
        /// content is dropped. The next focus therefore rebuilds the list view.
        /// </summary>
        public virtual void EventoAoRetornar()
        {
            QuadroSeletor.IsVisible = false;
            QuadroSeletor.Content = null;
        }

        public virtual void EventoAoSeDisponibilizar()
        {
        }

        public virtual void EventoAoNaoEstarMaisDisponivel()
        {
        }
        #endregion
        #endregion

        #region PresenterHandle
        #region Events
        /// <summary>
        /// Only senders that are SuggestionEntry instances whose ReferenciaPai is a
        /// ListaSelecaoViewModel are handled. Focus from any other entry leaves the selector
        /// untouched.
        /// </summary>
        protected virtual void EventoFocused(object pSender, EventArgs pE)
        {
            if (pSender is SuggestionEntry entrySelecao && entrySelecao.ReferenciaPai is ListaSelecaoViewModel viewModelLista)
            {
                // The selection view is built once per list view model and kept while QuadroSeletor
                // holds it; later focus events only replay the appear animation. EventoAoRetornar
                // clears Content, so the next focus after returning builds a fresh view.
                if (!(QuadroSeletor.Content is ListaSelecaoView) || _ViewModelListaSelecao != viewModelLista)
                {
                    _ViewModelListaSelecao = viewModelLista;
                    // The remove and add callbacks forward the list to the view model's
                    // SelecaoRemove and SelecaoAdiciona commands, so the view itself holds no
                    // selection state.
                    QuadroSeletor.Content = new ListaSelecaoView(
                        viewModelLista
                        , (lista) => viewModelLista.SelecaoRemove.ExecutarCommand(lista)
                        , (lista) => viewModelLista.SelecaoAdiciona.ExecutarCommand(lista));
                }

                // AnimacaoAparecer does nothing if QuadroSeletor is already visible, so a repeated
                // focus on a visible selector has no visual effect.
                AnimacaoAparecer(QuadroSeletor);
            }
        }

        /// <summary>
        /// Any unfocus from any SuggestionEntry hides the selector, whichever entry opened it. The
        /// content is kept so a later focus on the same list can reuse it.
        /// </summary>
        protected virtual void EventoUnfocused(object pSender, FocusEventArgs pE)
        {
            AnimacaoDesaparecer(QuadroSeletor);
        }

        /// <summary>
        /// Dispatches on the selected item's text: it is compared, case-sensitively through Equals,
        /// with the column names of the usage-mode options. Items that match neither column are
        /// ignored.
        /// </summary>
        protected virtual void EventoSelecao(object sender, ParametrosEventoSelecao e)
        {
            if (ConfigurarProdutoViewModel.ModoDeUsoEquipamento.CondicaoDeUso.NomeColuna.Equals(e.Item))
            {
                valoresCondicaoDeUso();
            }
            else if (ConfigurarProdutoViewModel.ModoDeUsoEquipamento.TransportadoOuArrastado.NomeColuna.Equals(e.Item))
            {
                valoresTransportadoOuArrastado();
            }
        }
        #endregion
        #region Implement

        /// <summary>
        /// Both paths are cleared before anything else. If the platform is Web, the service is
        /// missing or an error occurs, they stay empty rather than keeping an earlier product's
        /// images.
        /// </summary>
        protected virtual void CarregarImagens()
        {
            CaminhoImagemReferenciaCorte = "";
            CaminhoImagemReferenciaEquipamento = "";

            // Apenas se estiver em uma Engine (plataforma)
            if (Device.RuntimePlatform != "Web")
            {
                try
                {
                    // The image creator comes from the platform's DependencyService registration.
                    // When nothing is registered, Get returns null and the else branch below
                    // handles it.
                    var plataformaEspecifica = DependencyService.Get<ICriarImagem>();
                    if (plataformaEspecifica != null)
                    {
                        var imagemCorte = plataformaEspecifica.CriarImagemDoRecursoAssociado(ViewModel.Produto.ImagemDeReferenciaCorte);
                        // A null image for a resource yields an empty path instead of an
                        // exception, and each image is checked on its own.
                        if (imagemCorte == null)
                        {
                            CaminhoImagemReferenciaCorte = "";
                        }
                        else
                        {
                            CaminhoImagemReferenciaCorte = imagemCorte.Text();
                        }

                        var imagemEquipamento = plataformaEspecifica.CriarImagemDoRecursoAssociado(ViewModel.Produto.ImagemDeReferenciaEquipamento);
                        if (imagemEquipamento == null)
                        {
                            CaminhoImagemReferenciaEquipamento = "";
                        }
                        else
                        {
                            CaminhoImagemReferenciaEquipamento = imagemEquipamento.Text();
                        }
                    }
                    else
                    {
                        // Thrown inside the try, so it is not propagated: the catch below logs it
                        // and loading continues with empty image paths.
                        throw new Exception(
                            "ATENÇÃO: Funcionalidade DEPENDENTE DE PLATAFORMA não reconhecida.\n\n" +
                            $"TIPO: {typeof(ICriarImagem)}");
                    }
                }
                catch (Exception e)
                {
                    // Registra erro no log
                    Logger.Escrever(this, e);
                }
            }
        }

        protected virtual void CarregarCategorias()
        {
            LisbetonHelper.CarregarCategoriasEmLinha();
        }

        /// <summary>
        /// Copies the six motor counts computed by LisbetonHelper into the equipment's selected
        /// values, one assignment per motor group, presumably after categories were loaded by
        /// CarregarCategorias.
        /// </summary>
        private void valoresCondicaoDeUso()
        {
            _ViewModel.ViewModelConfigurarControlador.Equipamento.QuantidadeMotoresAlimentacao.ValorSelecionado =
                LisbetonHelper.QuantidadeMotoresAlimentacao;

            _ViewModel.ViewModelConfigurarControlador.Equipamento.QuantidadeMotoresLevantamento.ValorSelecionado =
                LisbetonHelper.QuantidadeMotoresLevantamento;

            _ViewModel.ViewModelConfigurarControlador.Equipamento.QuantidadeMotoresPalheta.ValorSelecionado =
                LisbetonHelper.QuantidadeMotoresPalheta;

            _ViewModel.ViewModelConfigurarControlador.Equipamento.QuantidadeMotoresPreCorte.ValorSelecionado =
                LisbetonHelper.QuantidadeMotoresPreCorte;

            _ViewModel.ViewModelConfigurarControlador.Equipamento.QuantidadeMotoresPenteiro.ValorSelecionado =
                LisbetonHelper.QuantidadeMotoresPenteiro;

            _ViewModel.ViewModelConfigurarControlador.Equipamento.QuantidadeMotoresSuperiores.ValorSelecionado =
                LisbetonHelper.QuantidadeMotoresSuperiores;
        }

        private void valoresTransportadoOuArrastado()
        {
            foreach (var item in LisbetonHelper.Secoes)
            {
                _ViewModel.ViewModelConfigurarControlador.Controlador.SeccoesEmLinhaControlador.ValorSelecionado =
                    item;
            }
        }
        #endregion
        #endregion

        #region Common
        #region Cabecalho
        /// <summary>
        /// Each of the three header buttons gets a transparent background and border, square
        /// corners and no shadow. The plain title is hidden and the icon title is shown with the
        /// controller-configuration text.
        /// </summary>
        public virtual void IniciarCabecalho()
        {
            CabecalhoProduto.Margin = new Thickness(0, 10 * MULTIPLICARTAMANHO, 0, 15 * MULTIPLICARTAMANHO);

            CabecalhoProduto.BotaoEsquerda.BackgroundColor = Color.Transparent;
            CabecalhoProduto.BotaoEsquerda.BorderColor = Color.Transparent;
            CabecalhoProduto.BotaoEsquerda.CornerRadius = 0;
            CabecalhoProduto.BotaoEsquerda.HasShadow = false;

            CabecalhoProduto.BotaoCentro.BackgroundColor = Color.Transparent;
            CabecalhoProduto.BotaoCentro.BorderColor = Color.Transparent;
            CabecalhoProduto.BotaoCentro.CornerRadius = 0;
            CabecalhoProduto.BotaoCentro.HasShadow = false;

            CabecalhoProduto.BotaoDireita.BackgroundColor = Color.Transparent;
            CabecalhoProduto.BotaoDireita.BorderColor = Color.Transparent;
            CabecalhoProduto.BotaoDireita.CornerRadius = 0;
            CabecalhoProduto.BotaoDireita.HasShadow = false;

            CabecalhoProduto.TituloComBackground.IsVisible = false;

            CabecalhoProduto.TituloComIcone.IsVisible = true;
            CabecalhoProduto.TituloComIcone.Imagem.IsVisible = true;
            CabecalhoProduto.TituloComIcone.Titulo.IsVisible = true;
            CabecalhoProduto.TituloComIcone.Titulo.Text = ListaTextos.ConfigurarProdutoConfiguracoesDoControlador;
        }
        #endregion

        #region Template
        /// <summary>
        /// Builds a card with a title bar and two label/value rows, one for sections and one for
        /// motors. The grid has five star columns summing to 1.0: thin gutters at columns 0 and 4,
        /// labels in column 1, an empty gap in column 2 and values in column 3. Rows 0, 2 and 4
        /// carry the title and the two lines, while rows 1, 3 and 5 act as spacing.
        /// </summary>
        protected virtual ProportionalFrame CriarTemplateQuantidades()
        {
            var moldura = new ProportionalFrame
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                BackgroundColor = Color.FromHex("#FAFAFA"),
                BorderColor = Color.FromHex("#717171"),
                CornerRadius = 5,
                HasShadow = false
            };

            var grade = new ProportionalGrid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(0.016, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(0.464, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(0.179, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(0.325, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(0.016, GridUnitType.Star) }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(0.243, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(0.045, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(0.288, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(0.090, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(0.288, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(0.045, GridUnitType.Star) }
                }
            };

            var titulo = new ProportionalLabel
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                BackgroundColor = Color.FromHex("#323232"),
                FontSize = 24,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = ListaTextos.ConfigurarProdutoConfiguracoesDoControlador,
                TextColor = Color.FromHex("#FAFAFA"),
                VerticalTextAlignment = TextAlignment.Center
            };
            Grid.SetRow(titulo, 0);
            Grid.SetColumn(titulo, 0);
            // The title spans all five columns, so it stretches across the gutters.
            Grid.SetColumnSpan(titulo, 5);
            grade.Children.Add(titulo);

            var rotuloSecoes = new ProportionalLabel
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                FontSize = 28,
                Text = ListaTextos.ConfigurarProdutoQuantidadeDeSecoes
            };
            Grid.SetRow(rotuloSecoes, 2);
            Grid.SetColumn(rotuloSecoes, 1);
            grade.Children.Add(rotuloSecoes);

            // Starts at "1". Nothing in this method binds it to the view model.
            var valorSecoes = new ProportionalLabel
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                FontAttributes = FontAttributes.Bold,
                FontSize = 28,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                IsVisible = true,
                Text = "1",
                VerticalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Center
            };
            // A dynamic resource, so the text color follows later changes to the "Chumbo" resource
            // instead of being fixed at creation.
            valorSecoes.SetDynamicResource(Label.TextColorProperty, "Chumbo");
            Grid.SetRow(valorSecoes, 2);
            Grid.SetColumn(valorSecoes, 3);
            grade.Children.Add(valorSecoes);

            var rotuloMotores = new ProportionalLabel
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                FontSize = 28,
                Text = ListaTextos.ConfigurarProdutoQuantidadeMotores
            };
            Grid.SetRow(rotuloMotores, 4);
            Grid.SetColumn(rotuloMotores, 1);
            grade.Children.Add(rotuloMotores);

            var valorMotores = new ProportionalLabel
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                FontAttributes = FontAttributes.Bold,
                FontSize = 28,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = "1",
                VerticalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Center
            };
            valorMotores.SetDynamicResource(Label.TextColorProperty, "Chumbo");

            // Unlike the sections value, the motors value is wrapped in a transparent, shadowless
            // frame before being placed in row 4, column 3.
            var molduraMotores = new ProportionalFrame
            {
                BackgroundColor = Color.Transparent,
                HasShadow = false,
                Content = valorMotores
            };
            Grid.SetRow(molduraMotores, 4);
            Grid.SetColumn(molduraMotores, 3);
            grade.Children.Add(molduraMotores);

            moldura.Content = grade;
            return moldura;
        }
        #endregion

        #region Events
        /// <summary>
        /// Runs only for a non-null view that is hidden. It shows the view at scale 0, then
        /// animates to 0.95, 1.05 and back to 1, at 50 ms per step, about 150 ms in all. As an
        /// async void method, callers do not wait for it.
        /// </summary>
        protected async void AnimacaoAparecer(Xamarin.Forms.View pViewParaAparecer)
        {
            if (pViewParaAparecer != null && !pViewParaAparecer.IsVisible)
            {
                pViewParaAparecer.IsVisible = true;
                pViewParaAparecer.Scale = 0;
                await pViewParaAparecer.ScaleTo(0.95, 50, Easing.BounceOut);
                await pViewParaAparecer.ScaleTo(1.05, 50, Easing.BounceOut);
                await pViewParaAparecer.ScaleTo(1, 50, Easing.BounceOut);
            }
        }

        /// <summary>
        /// Runs only for a visible view: it shrinks it to scale 0 in 50 ms and then hides it. Scale
        /// is reset to 1 afterwards, so the view has normal size if it is later shown without
        /// AnimacaoAparecer.
        /// </summary>
        protected async void AnimacaoDesaparecer(Xamarin.Forms.View pViewParaDesaparecer)
        {
            if (pViewParaDesaparecer != null && pViewParaDesaparecer.IsVisible)
            {
                await pViewParaDesaparecer.ScaleTo(0, 50, Easing.BounceOut);
                pViewParaDesaparecer.IsVisible = false;
                pViewParaDesaparecer.Scale = 1;
            }
        }
        #endregion
        #endregion
    }
}
