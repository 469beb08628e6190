/*
 * Builds a Xamarin.Forms page that wraps a selector model and drives its button bars. It creates a
 * status bar of connection icons, a left bar that switches between the Configuração, Operação,
 * Navegação and Relatorio screens, and a right bar whose seven positions change with the current
 * screen and with nested submenus. RunAsync subscribes to the model's PropertyChanged, Finish and
 * FinishWithError unsubscribe, and each ConteudoAtual change picks the right bar from
 * EnumTelaRoot. When the model is a SeletorFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia,
 * point-creation events from its guide controller enable the later line buttons. In that case the
 * power button's Selecionado also follows the controller's status.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using PropertyChanged;
using Xamarin.Forms;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Enums;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia;
using Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloBase.Trabalhos.Dados;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloBase.Controladores;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;
using Solribex.Mathematics.Model.Drawing;
using Solribex.Mathematics.Model.Geographic;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Collections;
using Solribex.Presentation.View.Components;
using Solribex.Presentation.View.Components.Relatorio.Strategies;
using Solribex.Presentation.View.Components.Seletor;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View
{
    /// <summary>
    /// The PropertyChanged weaving attribute injects change notification into the auto-properties,
    /// so assigning BarraTelas, BarrasLateraisVisiveis or TelaLogVisivel updates bound views
    /// without explicit calls. TConfig must be both a ConfiguracaoFertil and an
    /// ISeletorModeloApresentacaoFertil, because this class reads the model's screen commands,
    /// content collections and button commands. It also reads EnumTelaRoot and forwards RunAsync
    /// and Finish to the model.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public abstract class SeletorConfiguracaoApresentacaoFertil<TConfig>
        : ContentPage,
        PresenterBase<
            TConfig,
            SessaoDoDispositivo,
            Void>,
        PresenterHandle,
        IModeloApresentacaoSeletor
        where TConfig : ConfiguracaoFertil,
        ISeletorModeloApresentacaoFertil
    {
        /// <summary>
        /// Composite format string for embedded image resource names. For example,
        /// string.Format(ImagePrefix, "icone_bussola.png") yields
        /// "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.icone_bussola.png". Every Imagem and
        /// ImagemSelecionado in this class is built this way.
        /// </summary>
        public static readonly string ImagePrefix = "Solribex.Aplicacao.Fertil.BasicFertil.Imagens.{0}";

        /// <summary>
        /// Button layouts for the left bar and each right-bar submenu, each holding seven entries
        /// where null pads unused positions. They are filled once in the constructor with the
        /// button instances that exist at that moment. A button field reassigned later would
        /// therefore not appear in these lists.
        /// </summary>
        private readonly List<ModeloApresentacaoBotaoInterativo> listaBotoesBarraEsquerda;
        private readonly List<ModeloApresentacaoBotaoInterativo> listaBotoesExibirMenuTipoDeLinhas;
        private readonly List<ModeloApresentacaoBotaoInterativo> listaBotoesExibirMenuBordadura;
        private readonly List<ModeloApresentacaoBotaoInterativo> listaBotoesExibirMenuBandeira;
        private readonly List<ModeloApresentacaoBotaoInterativo> listaBotoesExibirMenuRetaAb;
        private readonly List<ModeloApresentacaoBotaoInterativo> listaBotoesExibirMenuCurvaAb;
        private readonly List<ModeloApresentacaoBotaoInterativo> listaBotoesExibirMenuCurvaLivre;
        private readonly List<ModeloApresentacaoBotaoInterativo> listaBotoesExibirMenuTiroReto;
        /// <summary>
        /// Six status icons in display order: 4G, Wi-Fi, Bluetooth, two radios and satellite. Each
        /// icon maps EstadoIconeBarraStatus values to image names.
        /// </summary>
        private SimpleObservableRangeCollection<ModeloApresentacaoIconeBarraStatus> iconeBarraStatus;
        /// <summary>
        /// Shared by every right-bar layout at the seventh position. Dispose releases only this
        /// button, and OnControladorPropertyChanged keeps its Selecionado in step with the
        /// controller status.
        /// </summary>
        private ModeloApresentacaoBotaoPower botaoPowerFertil;
        private ModeloApresentacaoBotaoInterativoSelecionavel botaoNavegacao;
        private ModeloApresentacaoBotaoInterativoSelecionavel botaoRelatorio;
        private ModeloApresentacaoBotaoInterativoSelecionavel botaoOperacao;
        private ModeloApresentacaoBotaoInterativoSelecionavel botaoConfiguracao;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoSair;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoExibirTrabalho;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoExibirDose;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoExibirAlarme;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoTipoLinhaGuia;
        /// <summary>
        /// A single back button shared by all submenus. Each ExibirMenu method reassigns its
        /// Comando so it returns to that submenu's parent level.
        /// </summary>
        private ModeloApresentacaoBotaoInterativoBiFasico botaoVoltar;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoRetaAb;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoBussola;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoReajustar;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoApagarLinhaReajustar;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoCurvaAb;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoCurvaLivre;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoPontoA;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoPontoB;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoGravarCurvaLivre;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoRealinhar;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoGerenciarABCurva;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoGerenciarABReta;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoBordadura;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoCriarBordadura;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoBandeira;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoTesoura;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoCriarBandeira;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoOcultarBandeira;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoOcultarBordadura;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoMargemBordadura;
        private ModeloApresentacaoBotaoInterativoBiFasico botaoRealinharBordadura;
        /// <summary>
        /// Passed to ModeloApresentacaoBarraStatus in CriarBarraStatus, so it must be assigned
        /// before that call.
        /// </summary>
        private SynchronizationContext synchronizationContext;

        /// <summary>
        /// Receives entries through AdicionarItemTelaLog and is emptied by LimparTelaLog.
        /// Visibility is tracked separately in TelaLogVisivel, so hiding the log keeps its items.
        /// </summary>
        public ObservableCollection<IItemLog> ItemsTelaLog { get; } = new ObservableCollection<IItemLog>();

        protected SeletorConfiguracaoApresentacaoFertil(
            TConfig modeloApresentacao,
            SynchronizationContext synchronizationContext)
        {
            // ModeloApresentacao and synchronizationContext are stored first because
            // CriarBotoesDasBarras reads the model's commands and CriarBarraStatus reads the
            // context.
            ModeloApresentacao = modeloApresentacao;
            this.synchronizationContext = synchronizationContext;

            CriarBarraStatus();
            // Buttons must exist before the lists below are built. Otherwise the lists would
            // capture null in place of each button.
            CriarBotoesDasBarras();

            // The left bar holds the four screen buttons in positions one to four, two nulls, and
            // botaoSair at position seven. It is built from buttons that CriarBotoesDasBarras
            // always creates, whatever the model type.
            listaBotoesBarraEsquerda = new List<ModeloApresentacaoBotaoInterativo>
            {
                botaoConfiguracao,
                botaoOperacao,
                botaoNavegacao,
                botaoRelatorio,
                null,
                null,
                botaoSair
            };

            BarraGrupoTelas = new ModeloApresentacaoBarraBotoesInterativos(listaBotoesBarraEsquerda);

            // Each submenu list keeps botaoVoltar at position six and botaoPowerFertil at position
            // seven. For models other than
            // SeletorFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia, these buttons are never
            // created, so such lists hold only nulls.
            listaBotoesExibirMenuTipoDeLinhas = new List<ModeloApresentacaoBotaoInterativo>
            {
                botaoRetaAb,
                botaoCurvaAb,
                botaoCurvaLivre,
                null,
                null,
                botaoVoltar,
                botaoPowerFertil
            };

            listaBotoesExibirMenuBordadura = new List<ModeloApresentacaoBotaoInterativo>
            {
                botaoCriarBordadura,
                botaoOcultarBordadura,
                botaoMargemBordadura,
                botaoRealinharBordadura,
                null,
                botaoVoltar,
                botaoPowerFertil
            };

            listaBotoesExibirMenuBandeira = new List<ModeloApresentacaoBotaoInterativo>
            {
                botaoCriarBandeira,
                botaoOcultarBandeira,
                null,
                null,
                null,
                botaoVoltar,
                botaoPowerFertil
            };

            listaBotoesExibirMenuRetaAb = new List<ModeloApresentacaoBotaoInterativo>
            {
                botaoPontoA,
                botaoPontoB,
                botaoRealinhar,
                botaoReajustar,
                botaoGerenciarABReta,
                botaoVoltar,
                botaoPowerFertil
            };

            listaBotoesExibirMenuCurvaAb = new List<ModeloApresentacaoBotaoInterativo>
            {
                botaoPontoA,
                botaoPontoB,
                botaoRealinhar,
                botaoGerenciarABCurva,
                null,
                botaoVoltar,
                botaoPowerFertil
            };

            listaBotoesExibirMenuCurvaLivre = new List<ModeloApresentacaoBotaoInterativo>
            {
                botaoGravarCurvaLivre,
                null,
                null,
                null,
                null,
                botaoVoltar,
                botaoPowerFertil
            };

            listaBotoesExibirMenuTiroReto = new List<ModeloApresentacaoBotaoInterativo>
            {
                botaoBussola,
                botaoReajustar,
                botaoApagarLinhaReajustar,
                null,
                null,
                botaoVoltar,
                botaoPowerFertil
            };

            // Shows the Configuração right bar up front, matching the left-bar button selected
            // just below. For other model types BarraTelas stays null until a screen change builds
            // it.
            if (ModeloApresentacao is SeletorFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia)
            {
                ExibirBarraDireitaConfiguracao();
            }

            // Assigning the woven property raises its change notification, so the side bars appear
            // once the view binds to this page.
            BarrasLateraisVisiveis = true;

            // Marks Configuração as the selected left-bar button, matching the right bar shown at
            // construction.
            if (botaoConfiguracao != null)
                botaoConfiguracao.Selecionado = true;

            // Wires guide-controller events only for this model type. Each -= before += makes sure
            // a handler is attached once even if it is already present.
            switch (ModeloApresentacao)
            {
                case SeletorFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia seletor:
                    seletor.ModeloAplicacaoControladorVeiculoGuia.PropertyChanged -= OnControladorVeiculoGuiaPropertyChanged;
                    // Watching the controller's property changes lets
                    // OnControladorVeiculoGuiaPropertyChanged hook each new Controlador as it is
                    // assigned.
                    seletor.ModeloAplicacaoControladorVeiculoGuia.PropertyChanged +=
                        OnControladorVeiculoGuiaPropertyChanged;

                    // Point A creation enables botaoPontoB and botaoReajustar. Point B creation
                    // enables the Realinhar and Gerenciar AB buttons.
                    seletor.ModeloAplicacaoControladorVeiculoGuia.PontoACriado -= EventPontoACriadoSeletor;
                    seletor.ModeloAplicacaoControladorVeiculoGuia.PontoACriado += EventPontoACriadoSeletor;

                    seletor.ModeloAplicacaoControladorVeiculoGuia.PontoBCriado -= EventPontoBCriadoSeletor;
                    seletor.ModeloAplicacaoControladorVeiculoGuia.PontoBCriado += EventPontoBCriadoSeletor;
                    break;
            }
        }

        /// <summary>
        /// Called by ConteudoAtualOnPropertyChanged for every model property change, before this
        /// class handles ConteudoAtual itself.
        /// </summary>
        protected abstract void ModeloApresentacaoOnPropertyChanged(object sender, PropertyChangedEventArgs e);

        public TConfig ModeloApresentacao { get; }

        public ModeloApresentacaoBarraStatus BarraStatus { get; set; }

        public ModeloApresentacaoBarraBotoesInterativos BarraGrupoTelas { get; set; }

        public ModeloApresentacaoBarraBotoesInterativos BarraTelas { get; set; }

        /// <summary>
        /// Pass-through to the model's collection. Change notification for ConteudoAtual is raised
        /// by hand in ConteudoAtualOnPropertyChanged because the weaver cannot see changes made
        /// inside the model.
        /// </summary>
        public ObservableCollection<IModeloApresentacaoConteudoPrincipal> ConteudosPrincipais =>
            ModeloApresentacao.ConteudosPrincipais;

        public IModeloApresentacaoConteudoPrincipal ConteudoAtual => ModeloApresentacao.ConteudoAtual;

        public bool ValorBoleano { get; set; }

        public bool BarrasLateraisVisiveis { get; set; }

        public bool TelaLogHabilitada { get; set; }

        public bool TelaLogVisivel { get; set; }

        public void AdicionarItemTelaLog(IItemLog itemLog)
        {
            ItemsTelaLog.Add(itemLog);
        }

        public void EsconderTelaLog()
        {
            TelaLogVisivel = false;
        }

        public void ExibirTelaLog()
        {
            TelaLogVisivel = true;
        }

        public void LimparTelaLog()
        {
            ItemsTelaLog.Clear();
        }

        /// <summary>
        /// Releases only the power button. Event subscriptions made in the constructor are left
        /// attached.
        /// </summary>
        public void Dispose()
        {
            botaoPowerFertil?.Dispose();
        }

        /// <summary>
        /// Detaches the handler that RunAsync attached before handing completion to the model. Each
        /// RunAsync call therefore needs a matching Finish or FinishWithError to keep handlers from
        /// stacking.
        /// </summary>
        public Task<bool> Finish(Void result)
        {
            ModeloApresentacao.PropertyChanged -= ConteudoAtualOnPropertyChanged;
            return ModeloApresentacao.Finish(result);
        }

        public Task<bool> FinishWithError(Exception exception)
        {
            ModeloApresentacao.PropertyChanged -= ConteudoAtualOnPropertyChanged;
            return ModeloApresentacao.FinishWithError(exception);
        }

        public async Task<Void> RunAsync(
            SessaoDoDispositivo input,
            PresentationExecutionContext context,
            CancellationToken cancellationToken = default)
        {
            // Subscribes before the model runs so that ConteudoAtual changes made during the run
            // already drive the right bar.
            ModeloApresentacao.PropertyChanged += ConteudoAtualOnPropertyChanged;

            // WithSync is applied to the model's task, and RunAsync returns Void.Value only after
            // that task completes.
            await ModeloApresentacao.RunAsync(input, context, cancellationToken).WithSync();

            return Void.Value;
        }

        /// <summary>
        /// Explicit interface implementation that exposes the page's own Title, inherited from
        /// Page, to PresenterHandle callers.
        /// </summary>
        string PresenterHandle.Title => base.Title;

        /// <summary>
        /// Dispatches model property changes: every change first goes to the abstract handler, then
        /// a ConteudoAtual change is re-raised on this page. After that, for the guide-model type,
        /// the right bar is swapped to match EnumTelaRoot.
        /// </summary>
        private void ConteudoAtualOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ModeloApresentacaoOnPropertyChanged(sender, e);

            if (e.PropertyName == nameof(ModeloApresentacao.ConteudoAtual))
            {
                // e.PropertyName is "ConteudoAtual" here, so bindings to this page's ConteudoAtual
                // refresh.
                OnPropertyChanged(e.PropertyName);
                switch (ModeloApresentacao)
                {
                    case SeletorFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia
                        seletor:
                    {
                        // Each root screen has its own right-bar layout. An EnumTelaRoot value not
                        // listed leaves the current bar unchanged.
                        switch (ModeloApresentacao.EnumTelaRoot)
                        {
                            case EnumTelaRoot.Operacao:
                                ExibirBarraDireitaOperacao();
                                break;

                            case EnumTelaRoot.Configuracao:
                                ExibirBarraDireitaConfiguracao();
                                break;

                            case EnumTelaRoot.Navegacao:
                                ExibirBarraDireitaNavegacao();
                                break;

                            case EnumTelaRoot.Relatorio:
                                ExibirBarraDireitaRelatorio();
                                break;
                        }
                    }
                        break;
                }
            }
        }

        /// <summary>
        /// Handles PontoACriado: after point A exists, point B and Reajustar can be pressed. Each
        /// null check covers the case where the button was not created.
        /// </summary>
        private void EventPontoACriadoSeletor(Position2D posponto)
        {
            if (botaoPontoB != null)
                botaoPontoB.Habilitado = true;

            if (botaoReajustar != null)
                botaoReajustar.Habilitado = true;
        }

        /// <summary>
        /// Handles PontoBCriado: with both points set, Realinhar and both Gerenciar AB buttons
        /// become usable. The Gerenciar AB buttons switch to the white-background image.
        /// </summary>
        private void EventPontoBCriadoSeletor(Position2D posponto)
        {
            if (botaoRealinhar != null)
                botaoRealinhar.Habilitado = true;

            if (botaoGerenciarABReta != null)
            {
                botaoGerenciarABReta.Habilitado = true;
                botaoGerenciarABReta.Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix,
                    "icone_gerenciar_ab_fundo_branco.png");
            }

            if (botaoGerenciarABCurva != null)
            {
                botaoGerenciarABCurva.Habilitado = true;
                botaoGerenciarABCurva.Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix,
                    "icone_gerenciar_ab_fundo_branco.png");
            }
        }

        /// <summary>
        /// Flips ValorBoleano and raises its change explicitly by name.
        /// </summary>
        private void AlterarImagem_Clicked(object sender, EventArgs e)
        {
            ValorBoleano = !ValorBoleano;
            OnPropertyChanged(nameof(ValorBoleano));
        }

        /// <summary>
        /// Right bar for Configuração: Trabalho at position one, Dose at six and power at seven. An
        /// existing bar is refilled in place so views bound to BarraTelas keep the same object. The
        /// bar is only created when none exists. The awaited task is already complete, so the
        /// method finishes synchronously on the calling thread.
        /// </summary>
        private async void ExibirBarraDireitaConfiguracao()
        {
            if (BarraTelas != null)
            {
                // The first argument is an empty list of selectable buttons. Only the
                // seven-position list of interactive buttons fills the bar.
                BarraTelas.SubstituirTodosBotoes(
                    new List<ModeloApresentacaoBotaoInterativoSelecionavel>(),
                    new List<ModeloApresentacaoBotaoInterativo>
                    {
                        botaoExibirTrabalho,
                        null,
                        null,
                        null,
                        null,
                        botaoExibirDose,
                        botaoPowerFertil
                    });

                await Task.CompletedTask;
            }
            else
            {
                // First use: there is no bar yet, so a new one is assigned, and the woven setter
                // notifies bindings of the new BarraTelas.
                BarraTelas = new ModeloApresentacaoBarraBotoesInterativos(new List<ModeloApresentacaoBotaoInterativo>
                {
                    botaoExibirTrabalho,
                    null,
                    null,
                    null,
                    null,
                    botaoExibirDose,
                    botaoPowerFertil
                });

                await Task.CompletedTask;
            }
        }

        /// <summary>
        /// Right bar for Operação: Alarme at position five, Dose at six and power at seven, with
        /// the first four left null. It follows the same refill-or-create rule as the Configuração
        /// bar.
        /// </summary>
        private async void ExibirBarraDireitaOperacao()
        {
            if (BarraTelas != null)
            {
                BarraTelas.SubstituirTodosBotoes(
                    new List<ModeloApresentacaoBotaoInterativoSelecionavel>(),
                    new List<ModeloApresentacaoBotaoInterativo>
                    {
                        null,
                        null,
                        null,
                        null,
                        botaoExibirAlarme,
                        botaoExibirDose,
                        botaoPowerFertil
                    });

                await Task.CompletedTask;
            }
            else
            {
                BarraTelas = new ModeloApresentacaoBarraBotoesInterativos(new List<ModeloApresentacaoBotaoInterativo>
                {
                    null,
                    null,
                    null,
                    null,
                    botaoExibirAlarme,
                    botaoExibirDose,
                    botaoPowerFertil
                });

                await Task.CompletedTask;
            }
        }

        /// <summary>
        /// Right bar for Navegação: TipoDeLinhas, Bordadura and Bandeira at positions one to three,
        /// power at seven. The back buttons of the TipoDeLinhas, Bordadura and Bandeira submenus
        /// return here.
        /// </summary>
        private async void ExibirBarraDireitaNavegacao()
        {
            if (botaoTipoLinhaGuia == null)
                await Task.CompletedTask;

            if (BarraTelas != null)
            {
                BarraTelas.SubstituirTodosBotoes(
                    new List<ModeloApresentacaoBotaoInterativoSelecionavel>(),
                    new List<ModeloApresentacaoBotaoInterativo>
                    {
                        botaoTipoLinhaGuia,
                        botaoBordadura,
                        botaoBandeira,
                        null,
                        null,
                        null,
                        botaoPowerFertil
                    });

                await Task.CompletedTask;
            }
            else
            {
                BarraTelas = new ModeloApresentacaoBarraBotoesInterativos(new List<ModeloApresentacaoBotaoInterativo>
                {
                    botaoTipoLinhaGuia,
                    botaoBordadura,
                    botaoBandeira,
                    null,
                    null,
                    null,
                    botaoPowerFertil
                });

                await Task.CompletedTask;
            }
        }

        /// <summary>
        /// Right bar for Relatorio: only the power button, at position seven, with the first six
        /// positions null.
        /// </summary>
        private async void ExibirBarraDireitaRelatorio()
        {
            if (BarraTelas != null)
            {
                BarraTelas.SubstituirTodosBotoes(
                    new List<ModeloApresentacaoBotaoInterativoSelecionavel>(),
                    new List<ModeloApresentacaoBotaoInterativo>
                    {
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        botaoPowerFertil
                    });

                await Task.CompletedTask;
            }
            else
            {
                BarraTelas = new ModeloApresentacaoBarraBotoesInterativos(new List<ModeloApresentacaoBotaoInterativo>
                {
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    botaoPowerFertil
                });

                await Task.CompletedTask;
            }
        }

        /// <summary>
        /// Builds the six status icons and the status bar. The 4G icon maps only Desativado and
        /// Sincronizando, both to the same image, while the other five have grey, red and green
        /// images for Desativado, Sincronizando and Ativado.
        /// </summary>
        private void CriarBarraStatus()
        {
            iconeBarraStatus = new SimpleObservableRangeCollection<ModeloApresentacaoIconeBarraStatus>
            {
                new ModeloApresentacaoIconeBarraStatus(new Dictionary<EstadoIconeBarraStatus, string>
                {
                    {
                        EstadoIconeBarraStatus.Desativado,
                        string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_quatro_g.png")
                    },
                    {
                        EstadoIconeBarraStatus.Sincronizando,
                        string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_quatro_g.png")
                    }
                }),
                new ModeloApresentacaoIconeBarraStatus(new Dictionary<EstadoIconeBarraStatus, string>
                {
                    {
                        EstadoIconeBarraStatus.Desativado,
                        string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_wifi_cinza.png")
                    },
                    {
                        EstadoIconeBarraStatus.Sincronizando,
                        string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_wifi_vermelho.png")
                    },
                    {
                        EstadoIconeBarraStatus.Ativado,
                        string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_wifi_verde.png")
                    }
                }),
                new ModeloApresentacaoIconeBarraStatus(new Dictionary<EstadoIconeBarraStatus, string>
                {
                    {
                        EstadoIconeBarraStatus.Desativado,
                        string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_bluetooth_cinza.png")
                    },
                    {
                        EstadoIconeBarraStatus.Sincronizando,
                        string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_bluetooth_vermelho.png")
                    },
                    {
                        EstadoIconeBarraStatus.Ativado,
                        string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_bluetooth_verde.png")
                    }
                }),
                new ModeloApresentacaoIconeBarraStatus(new Dictionary<EstadoIconeBarraStatus, string>
                {
                    {
                        EstadoIconeBarraStatus.Desativado,
                        string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_radio_cinza.png")
                    },
                    {
                        EstadoIconeBarraStatus.Sincronizando,
                        string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_radio_vermelho.png")
                    },
                    {
                        EstadoIconeBarraStatus.Ativado,
                        string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_radio_verde.png")
                    }
                }),
                new ModeloApresentacaoIconeBarraStatus(new Dictionary<EstadoIconeBarraStatus, string>
                {
                    {
                        EstadoIconeBarraStatus.Desativado,
                        string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_radio2_cinza.png")
                    },
                    {
                        EstadoIconeBarraStatus.Sincronizando,
                        string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_radio2_vermelho.png")
                    },
                    {
                        EstadoIconeBarraStatus.Ativado,
                        string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_radio2_verde.png")
                    }
                }),
                new ModeloApresentacaoIconeBarraStatus(new Dictionary<EstadoIconeBarraStatus, string>
                {
                    {
                        EstadoIconeBarraStatus.Desativado,
                        string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_satelite_cinza.png")
                    },
                    {
                        EstadoIconeBarraStatus.Sincronizando,
                        string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_satelite_vermelho.png")
                    },
                    {
                        EstadoIconeBarraStatus.Ativado,
                        string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_satelite_verde.png")
                    }
                }),
            };

            // Uses the synchronizationContext field, which the constructor assigns before calling
            // this method. "Fertil" is passed as the bar's text.
            BarraStatus =
                new ModeloApresentacaoBarraStatus(synchronizationContext, iconeBarraStatus, "Fertil");
        }

        /// <summary>
        /// Creates every button. The four screen buttons and Sair are always built from the model's
        /// commands. All right-bar and submenu buttons are built only when the model is a
        /// SeletorFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia, and otherwise stay null.
        /// </summary>
        private void CriarBotoesDasBarras()
        {
            // permitirSelecaoUnica is set on all four screen buttons, and each has a white image
            // plus a chumbo or black one for ImagemSelecionado.
            botaoOperacao = new ModeloApresentacaoBotaoInterativoSelecionavel(ModeloApresentacao.ExibirOperacao, null,
                permitirSelecaoUnica: true)
            {
                Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "operario_branco.png"),
                ImagemSelecionado = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "operario_chumbo.png"),
                Titulo = "Operação"
            };

            botaoConfiguracao = new ModeloApresentacaoBotaoInterativoSelecionavel(
                ModeloApresentacao.ExibirConfiguracao, null, permitirSelecaoUnica: true)
            {
                Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "engrenagem_branca.png"),
                ImagemSelecionado = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "engrenagem_chumbo.png"),
                Titulo = "Configuração"
            };

            botaoRelatorio = new ModeloApresentacaoBotaoInterativoSelecionavel(
                ModeloApresentacao.ExibirRelatorio, null,
                permitirSelecaoUnica: true)
            {
                Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "ProductBranco.png"),
                ImagemSelecionado = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "ProductPreto.png"),
                Titulo = "Relatorio"
            };

            botaoNavegacao = new ModeloApresentacaoBotaoInterativoSelecionavel(
                ModeloApresentacao.ExibirNavegacao, null,
                permitirSelecaoUnica: true)
            {
                Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "navegacao_branca.png"),
                ImagemSelecionado = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "navegacao_chumbo.png"),
                Titulo = "Navegação"
            };

            // Sair runs the model's Sair command, with EfeitoPressionado turned off.
            botaoSair = new ModeloApresentacaoBotaoInterativoBiFasico(ModeloApresentacao.Sair, null
            )
            {
                Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_sair.png"),
                ImagemSelecionado =
                    string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_sair_preto.png"),
                Titulo = "Sair",
                EfeitoPressionado = false
            };

            if (ModeloApresentacao is SeletorFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia)
            {
                // Buttons that open submenus wrap local methods in SynchronizedCommand with
                // SynchronizeDirect. Buttons that act on the map are given the model's own
                // commands directly.
                botaoTipoLinhaGuia = new ModeloApresentacaoBotaoInterativoBiFasico(new SynchronizedCommand(
                    ExibirMenuTipoDeLinhas, SynchronizationBehavior.SynchronizeDirect), null)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_tipo_de_linhas.png"),
                    Titulo = "Tipo de Linha",
                    Selecionado = false
                };

                botaoRetaAb = new ModeloApresentacaoBotaoInterativoBiFasico(
                    new SynchronizedCommand(ExibirMenuRetaAb, SynchronizationBehavior.SynchronizeDirect), null)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_reta_ab.png"),
                    Titulo = "Reta AB"
                };

                botaoCurvaAb = new ModeloApresentacaoBotaoInterativoBiFasico(
                    new SynchronizedCommand(ExibirMenuCurvaAb, SynchronizationBehavior.SynchronizeDirect), null)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_curva_ab.png"),
                    Titulo = "Curva AB"
                };

                botaoCurvaLivre = new ModeloApresentacaoBotaoInterativoBiFasico(
                    new SynchronizedCommand(ExibirMenuCurvaLivre, SynchronizationBehavior.SynchronizeDirect), null)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_curva_livre.png"),
                    Titulo = "Curva Livre"
                };

                botaoBordadura = new ModeloApresentacaoBotaoInterativoBiFasico(
                    new SynchronizedCommand(ExibirMenuBordadura, SynchronizationBehavior.SynchronizeDirect), null)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_bordadura.png"),
                    Titulo = "Bordadura"
                };

                botaoCriarBordadura =  new ModeloApresentacaoBotaoInterativoBiFasico(
                    ModeloApresentacao.BotaoCriarBordadura, null)
                {
                        Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_novo.png"),
                    Titulo = "Novo"
                };

                botaoOcultarBordadura =  new ModeloApresentacaoBotaoInterativoBiFasico(
                    ModeloApresentacao.BotaoMostrarOcultarBordadura, null)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_ocultar.png"),
                    Titulo = "Ocultar"
                };

                botaoMargemBordadura = new ModeloApresentacaoBotaoInterativoBiFasico(
                    ModeloApresentacao.BotaoMostrarOcultarMargemBordadura, null)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_limites.png"),
                    Titulo = "Margem"
                };

                botaoRealinharBordadura =  new ModeloApresentacaoBotaoInterativoBiFasico(
                    ModeloApresentacao.BotaoRealinharBordadura, null)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_realinhar_fundo_preto.png"),
                    Titulo = "Realinhar"
                };

                botaoPontoA =  new ModeloApresentacaoBotaoInterativoBiFasico(
                    ModeloApresentacao.BotaoPontoA, null)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_marcacao_a_fundo_branco.png"),
                    Titulo = "Ponto A"
                };

                // Starts disabled. EventPontoACriadoSeletor enables it once point A is created.
                botaoPontoB =  new ModeloApresentacaoBotaoInterativoBiFasico(
                    ModeloApresentacao.BotaoPontoB, null)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_marcacao_b_fundo_branco.png"),
                    Titulo = "Ponto B",
                    Habilitado = false
                };

                botaoBussola =  new ModeloApresentacaoBotaoInterativoBiFasico(
                    ModeloApresentacao.BotaoBussola, null)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_bussola.png"),
                    Titulo = "Bússola"
                };

                // Starts disabled and is enabled with point A. Its Comando is replaced in the
                // initializer by a lambda that runs the model's BotaoPontoB command. The lambda
                // then enables Realinhar and both Gerenciar AB buttons with their white-background
                // images.
                botaoReajustar = new ModeloApresentacaoBotaoInterativoBiFasico(
                    ModeloApresentacao.BotaoReajustar, null)
                {
                    Comando = new SynchronizedCommand(() =>
                    {
                        // Point B is registered through the model first, and the buttons below are
                        // enabled afterwards.
                        ModeloApresentacao.BotaoPontoB.Execute(null);

                        // All three buttons must exist before any is changed. They are created in
                        // the same branch as this one, so in practice they do.
                        if (botaoRealinhar == null) return;

                        if (botaoGerenciarABReta == null) return;

                        if (botaoGerenciarABCurva == null) return;

                        botaoRealinhar.Habilitado = true;
                        botaoRealinhar.Imagem =
                            string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_realinhar_fundo_branco.png");

                        botaoGerenciarABReta.Habilitado = true;
                        botaoGerenciarABReta.Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix,
                            "icone_gerenciar_ab_fundo_branco.png");

                        botaoGerenciarABCurva.Habilitado = true;
                        botaoGerenciarABCurva.Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix,
                            "icone_gerenciar_ab_fundo_branco.png");
                    },
                        SynchronizationBehavior.SynchronizeDirect),
                    Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_alinhar.png"),
                    Titulo = "Reajustar",
                    Habilitado = false
                };

                botaoApagarLinhaReajustar = new ModeloApresentacaoBotaoInterativoBiFasico(
                    ModeloApresentacao.BotaoApagarLinhaTiroReto, null)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_apagar_ponto.png"),
                    Titulo = "Apagar Linha"
                };

                botaoGravarCurvaLivre =  new ModeloApresentacaoBotaoInterativoBiFasico(
                    ModeloApresentacao.BotaoGravarCurvaLivre, null)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_gravar_curva.png"),
                    Titulo = "Gravar"
                };

                botaoBandeira = new ModeloApresentacaoBotaoInterativoBiFasico(
                    new SynchronizedCommand(ExibirMenuBandeira, SynchronizationBehavior.SynchronizeDirect), null)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_bandeira.png"),
                    Titulo = "Bandeira"
                };

                botaoCriarBandeira =  new ModeloApresentacaoBotaoInterativoBiFasico(
                    ModeloApresentacao.BotaoCriarBandeira, null)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_adicionar_bandeira.png"),
                    Titulo = "Adicionar"
                };

                botaoOcultarBandeira = new ModeloApresentacaoBotaoInterativoBiFasico(
                    ModeloApresentacao.BotaoOcultarExibirBandeira, null)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix,
                        "icone_ocultar_exibir_bandeira.png"),
                    Titulo = "Ocultar"
                };

                botaoTesoura =new ModeloApresentacaoBotaoInterativoBiFasico(
                    ModeloApresentacao.BotaoTesoura, null)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_tesoura.png"),
                    Titulo = "Tesoura"
                };

                // Starts disabled with the black-background image. The Reajustar command swaps it
                // to the white image, and EventPontoBCriadoSeletor enables it without changing the
                // image.
                botaoRealinhar = new ModeloApresentacaoBotaoInterativoBiFasico(
                    ModeloApresentacao.BotaoRealinhar, null)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_realinhar_fundo_preto.png"),
                    Titulo = "Realinhar",
                    Habilitado = false
                };

                botaoVoltar = new ModeloApresentacaoBotaoInterativoBiFasico(
                    ModeloApresentacao.BotaoVoltarMenu, null)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_voltar.png"),
                    Titulo = "Voltar"
                };

                // Unlike botaoGerenciarABReta, this button starts enabled with the plain icon. It
                // receives the white-background icon after point B is created.
                botaoGerenciarABCurva =  new ModeloApresentacaoBotaoInterativoBiFasico(
                    ModeloApresentacao.BotaoGerenciarABCurva, null)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_gerenciar_ab.png"),
                    Titulo = "Gerenciar AB"
                };

                // Starts disabled with the black-background image until point B exists.
                botaoGerenciarABReta =  new ModeloApresentacaoBotaoInterativoBiFasico(
                    ModeloApresentacao.BotaoGerenciarABReta, null)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_gerenciar_ab_fundo_preto.png"),
                    Titulo = "Gerenciar AB",
                    Habilitado = false
                };

                // The power button runs TaskComandoPower, which may load a shape before it
                // forwards to the model's BotaoPower.
                botaoPowerFertil = new ModeloApresentacaoBotaoPower
                {
                    Comando =
                        new SynchronizedCommand(TaskComandoPower, SynchronizationBehavior.SynchronizeDirect),
                    Habilitado = true,
                    EfeitoPressionado = false
                };

                botaoExibirDose = new ModeloApresentacaoBotaoInterativoBiFasico(
                    ModeloApresentacao.ExibirDose, null)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_dose_teorica.png"),
                    Titulo = "Dose"
                };

                botaoExibirAlarme =  new ModeloApresentacaoBotaoInterativoBiFasico(
                    ModeloApresentacao.ExibirAlarme, null)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_warning.png"),
                    Titulo = "Alarme"
                };

                botaoExibirTrabalho = new ModeloApresentacaoBotaoInterativoBiFasico(
                    ModeloApresentacao.ExibirTrabalho, null)
                {
                    Imagem = string.Format(CultureInfo.CurrentCulture, ImagePrefix, "icone_trabalho.png"),
                    Titulo = "Trabalho"
                };
            }
        }

        /// <summary>
        /// On the first press, while ColecaoDeInformacaoShapePoligono is empty, this loads the
        /// startup shape and adds it with a legend before it runs the model's power command. Later
        /// presses skip the load because the collection already holds an entry. The power command
        /// runs whether or not a shape was found.
        /// </summary>
        private async Task TaskComandoPower()
        {
            if (ModeloApresentacao.ColecaoDeInformacaoShapePoligono.Count < 1)
            {
                // A null result leaves the collection empty, so the next press tries the load
                // again.
                InformacaoShapePoligono coleta = await ModeloApresentacao.CarregarShapeAoInicializar().WithSync();

                if (coleta != null)
                {
                    // The legend spans the Coluna1 range of the polygons. For example, values 2.5,
                    // 4.0 and 3.1 give min 2.5 and max 4.0, shaded from YellowGreen to DarkGreen.
                    // Poligonos needs at least one entry, since Enumerable.Max and Min throw
                    // InvalidOperationException on an empty sequence.
                    float max = coleta.Poligonos.Max(x => x.Coluna1);

                    float min = coleta.Poligonos.Min(x => x.Coluna1);

                    coleta.Legenda = new LegendaAscendingCustomStrategy(Colors.YellowGreen,
                        Colors.DarkGreen, min, max,
                        new Paint(5.0f, Colors.Black, true));

                    // The loaded shape is shown by the Produtividade column and made visible
                    // before it is added.
                    coleta.Coluna = ColunaSelecionada.Produtividade;

                    coleta.Visivel = true;

                    ModeloApresentacao.ColecaoDeInformacaoShapePoligono.Add(coleta);

                    // nameof yields only "ColecaoDeInformacaoShapePoligono", so the change is
                    // raised under that name on this page.
                    OnPropertyChanged(nameof(ModeloApresentacao.ColecaoDeInformacaoShapePoligono));
                }
            }

            ModeloApresentacao.BotaoPower.Execute(null);
        }

        /// <summary>
        /// Opens the line-type submenu. For the guide model it first runs the controller's
        /// ComandoExibirTipoDeLinha. Back then leads to the Navegação bar.
        /// </summary>
        private void ExibirMenuTipoDeLinhas()
        {
            switch (ModeloApresentacao)
            {
                case SeletorFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia
                    seletor:
                    seletor.ModeloAplicacaoControladorVeiculoGuia.ComandoExibirTipoDeLinha.Execute(null);
                    break;
            }

            // botaoVoltar is shared, so each submenu sets where Back leads. Here it leads to the
            // Navegação right bar.
            if (botaoVoltar != null)
                botaoVoltar.Comando = new SynchronizedCommand(ExibirBarraDireitaNavegacao,
                    SynchronizationBehavior.SynchronizeDirect);

            // Here only BarraTelas itself is checked. The other submenus also require
            // BotoesInterativos and create a new bar when it is null.
            if (BarraTelas != null)
            {
                BarraTelas.SubstituirTodosBotoes(new List<ModeloApresentacaoBotaoInterativoSelecionavel>(),
                    listaBotoesExibirMenuTipoDeLinhas);
            }
            else
            {
                BarraTelas =
                    new ModeloApresentacaoBarraBotoesInterativos(listaBotoesExibirMenuTipoDeLinhas);
            }
        }

        /// <summary>
        /// Opens the Bordadura submenu with Novo, Ocultar, Margem and Realinhar. Back leads to the
        /// Navegação bar.
        /// </summary>
        private void ExibirMenuBordadura()
        {
            if (botaoVoltar != null)
                botaoVoltar.Comando = new SynchronizedCommand(ExibirBarraDireitaNavegacao,
                    SynchronizationBehavior.SynchronizeDirect);

            // A bar whose BotoesInterativos is null is replaced by a new one rather than refilled.
            if (BarraTelas?.BotoesInterativos != null)
            {
                BarraTelas.SubstituirTodosBotoes(new List<ModeloApresentacaoBotaoInterativoSelecionavel>(),
                    listaBotoesExibirMenuBordadura);
            }
            else
            {
                BarraTelas = new ModeloApresentacaoBarraBotoesInterativos(listaBotoesExibirMenuBordadura);
            }
        }

        /// <summary>
        /// Opens the Bandeira submenu with Adicionar and Ocultar. Back leads to the Navegação bar.
        /// </summary>
        private void ExibirMenuBandeira()
        {
            if (botaoVoltar != null)
                botaoVoltar.Comando = new SynchronizedCommand(ExibirBarraDireitaNavegacao,
                    SynchronizationBehavior.SynchronizeDirect);

            if (BarraTelas?.BotoesInterativos != null)
            {
                BarraTelas.SubstituirTodosBotoes(new List<ModeloApresentacaoBotaoInterativoSelecionavel>(),
                    listaBotoesExibirMenuBandeira);
            }
            else
            {
                BarraTelas = new ModeloApresentacaoBarraBotoesInterativos(listaBotoesExibirMenuBandeira);
            }
        }

        /// <summary>
        /// Runs the model's BotaoRetaAB command, then shows Ponto A, Ponto B, Realinhar, Reajustar
        /// and Gerenciar AB. Back here leads to the line-type submenu, not to Navegação.
        /// </summary>
        private void ExibirMenuRetaAb()
        {
            ModeloApresentacao.BotaoRetaAB.Execute(null);
            if (botaoVoltar != null)
                botaoVoltar.Comando = new SynchronizedCommand(ExibirMenuTipoDeLinhas,
                    SynchronizationBehavior.SynchronizeDirect);

            if (BarraTelas?.BotoesInterativos != null)
            {
                BarraTelas.SubstituirTodosBotoes(new List<ModeloApresentacaoBotaoInterativoSelecionavel>(),
                    listaBotoesExibirMenuRetaAb);
            }
            else
            {
                BarraTelas = new ModeloApresentacaoBarraBotoesInterativos(listaBotoesExibirMenuRetaAb);
            }
        }

        /// <summary>
        /// Runs the model's BotaoCurvaAB command, then shows the Curva AB buttons, which include
        /// botaoGerenciarABCurva. Back leads to the line-type submenu.
        /// </summary>
        private void ExibirMenuCurvaAb()
        {
            ModeloApresentacao.BotaoCurvaAB.Execute(null);

            if (botaoVoltar != null)
                botaoVoltar.Comando = new SynchronizedCommand(ExibirMenuTipoDeLinhas,
                    SynchronizationBehavior.SynchronizeDirect);

            if (BarraTelas?.BotoesInterativos != null)
            {
                BarraTelas.SubstituirTodosBotoes(new List<ModeloApresentacaoBotaoInterativoSelecionavel>(),
                    listaBotoesExibirMenuCurvaAb);
            }
            else
            {
                BarraTelas = new ModeloApresentacaoBarraBotoesInterativos(listaBotoesExibirMenuCurvaAb);
            }
        }

        /// <summary>
        /// Runs the model's BotaoCurvaLivre command, then shows only Gravar in the first five
        /// positions. Back leads to the line-type submenu.
        /// </summary>
        private void ExibirMenuCurvaLivre()
        {
            ModeloApresentacao.BotaoCurvaLivre.Execute(null);

            if (botaoVoltar != null)
                botaoVoltar.Comando = new SynchronizedCommand(ExibirMenuTipoDeLinhas,
                    SynchronizationBehavior.SynchronizeDirect);

            if (BarraTelas?.BotoesInterativos != null)
            {
                BarraTelas.SubstituirTodosBotoes(new List<ModeloApresentacaoBotaoInterativoSelecionavel>(),
                    listaBotoesExibirMenuCurvaLivre);
            }
            else
            {
                BarraTelas = new ModeloApresentacaoBarraBotoesInterativos(listaBotoesExibirMenuCurvaLivre);
            }
        }

        /// <summary>
        /// Shows Bússola, Reajustar and Apagar Linha, with Back leading to the line-type submenu.
        /// Unlike the Reta AB and Curva menus, it runs no model command first.
        /// </summary>
        private void ExibirMenuTiroReto()
        {
            if (botaoVoltar != null)
                botaoVoltar.Comando = new SynchronizedCommand(ExibirMenuTipoDeLinhas,
                    SynchronizationBehavior.SynchronizeDirect);

            if (BarraTelas?.BotoesInterativos != null)
            {
                BarraTelas.SubstituirTodosBotoes(new List<ModeloApresentacaoBotaoInterativoSelecionavel>(),
                    listaBotoesExibirMenuTiroReto);
            }
            else
            {
                BarraTelas = new ModeloApresentacaoBarraBotoesInterativos(listaBotoesExibirMenuTiroReto);
            }
        }

        /// <summary>
        /// Subscribes to the controller whenever the guide model's Controlador property changes.
        /// Events from any sender other than a ModeloAplicacaoControladorVeiculoGuia are ignored.
        /// </summary>
        private void OnControladorVeiculoGuiaPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!(sender is Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.ModeloAplicacaoControladorVeiculoGuia
                modeloAplicacaoControlador)) return;

            if (e.PropertyName == nameof(
                    Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.ModeloAplicacaoControladorVeiculoGuia
                        .Controlador))
                if (modeloAplicacaoControlador.Controlador != null)
                {
                    // Removing before adding keeps at most one subscription on the same controller
                    // when Controlador is raised again with an unchanged instance.
                    modeloAplicacaoControlador.Controlador.PropertyChanged -= OnControladorPropertyChanged;
                    modeloAplicacaoControlador.Controlador.PropertyChanged += OnControladorPropertyChanged;
                }
        }

        /// <summary>
        /// Mirrors the controller's StatusControlador.Status into the power button's Selecionado.
        /// It does nothing when the button was never created. The cast assumes the sender is a
        /// Controlador, which holds for the subscriptions made above.
        /// </summary>
        private void OnControladorPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (botaoPowerFertil == null) return;

            Controlador ctrl = (Controlador)sender;

            if (e.PropertyName == nameof(Controlador.StatusControlador))
            {
                // Assigns only when the value differs, so a repeated status leaves the button
                // untouched.
                if (!(botaoPowerFertil.Selecionado == ctrl.StatusControlador.Status))
                    botaoPowerFertil.Selecionado = ctrl.StatusControlador.Status;
            }
        }
    }
}
