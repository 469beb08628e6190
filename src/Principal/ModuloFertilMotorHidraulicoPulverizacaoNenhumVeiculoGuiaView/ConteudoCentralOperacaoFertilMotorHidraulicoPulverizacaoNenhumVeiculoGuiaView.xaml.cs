/*
 * Presents the central operating panel for a hydraulic-motor fertilizer spray with no vehicle
 * guidance, and turns button presses into changes on the controller's current command. The
 * constructor stores the view model, corrects the tank capacity if needed and sends the current
 * command. A static handler with the BindableProperty change-callback signature then builds three
 * dose buttons and two rate buttons, each wrapping one of the Task methods in a
 * SynchronizedCommand. Dose buttons copy a stored dose into ComandoAtual.DoseProduto1, while rate
 * buttons toggle ComandoAtual.TaxaVariada together with the paired VisivelFixa/VisivelVariada
 * flags, and each controller change is sent by executing ComandoAlterarComando after ComandoAtual
 * is edited. The tank button opens a freshly built context popup offering a fill action.
 */
using Solribex.Presentation.View;
using System;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using PropertyChanged;
using Rg.Plugins.Popup.Extensions;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Estados;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Solribex.Maquina.Controladores.Mensagens.Fertil;
using Solribex.Presentation.View.Components;
using Solribex.Presentation.View.Components.Application;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.Layout.XamarinForms.Seletor;
using Solribex.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static Solribex.Presentation.View.Layout.XamarinForms.Seletor.PosicaoMenuContexto;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Principal.ModuloFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	[AddINotifyPropertyChangedInterface]
	public partial class ConteudoCentralOperacaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView : ContentView
	{
		private EstadosDoBotao estadoTanqueOperacao;
		/// <summary>
		/// Holds the popup that TaskTanqueOperacao pushes; CriarMenuContextoTanqueOperacao replaces
		/// it with a new instance on every call.
		/// </summary>
		private MenuContexto menuContextoTanqueOperacao;

		public ConteudoCentralOperacaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView
			(ConteudoCentralOperacaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaViewModel modeloApresentacao)
		{
			// Checked first because every later step of the constructor dereferences the view
			// model.
			Requires.NotNull(modeloApresentacao, "modeloApresentacao");

			// Both are set before InitializeComponent so XAML bindings resolve against the view
			// model, and the menu built next can read Conteudo.
			BindingContext = Conteudo = modeloApresentacao;
			InitializeComponent();

			// Must follow InitializeComponent because the menu anchors to btnOperacaoTanque, an
			// element created from the XAML.
			CriarMenuContextoTanqueOperacao();

            // A missing tank capacity, or one below the current product quantity, is replaced with
            // 1000, or with the quantity when that is larger, and pushed to the controller. For
            // example, a capacity of 800 with 950 in the tank becomes 1000, while 1200 stays as it is.
            if (Conteudo.ConfiguracaoFertil.ModeloAplicacaoControladorFertil.ParametrosEditavel.CapacidadeDoTanqueP1 is null ||
				Conteudo.ConfiguracaoFertil.ModeloAplicacaoControladorFertil.ParametrosEditavel.CapacidadeDoTanqueP1 < Conteudo.ConfiguracaoFertil.ModeloAplicacaoControladorFertil.Indicadores.QuantidadeProduto1)
            {
                // The same fallback is applied whether the capacity is missing or too small, and a
                // quantity above 1000 is used as the capacity itself.
                Conteudo.ConfiguracaoFertil.ModeloAplicacaoControladorFertil.ParametrosEditavel.CapacidadeDoTanqueP1 =
                    Math.Max(Conteudo.ConfiguracaoFertil.ModeloAplicacaoControladorFertil.Indicadores.QuantidadeProduto1, 1000f);
                // The corrected capacity reaches the controller only through this parameter
                // command, which runs only when the capacity was changed.
                Conteudo.ConfiguracaoFertil.ModeloAplicacaoControladorFertil.ComandoAlteraParametro.Execute(null);
            }

			// The current command, with whatever dose and rate it already holds, is sent to the
			// controller during construction.
			Conteudo.ConfiguracaoFertil.ModeloAplicacaoControladorFertil.ComandoAlterarComando.Execute(null);
            Conteudo.ConfiguracaoFertil.ModeloAplicacaoControladorFertil.ComandoAlterarComando.Execute(null);

			// Wraps TaskTanqueOperacao; AbrirPopUpTanqueOperacao executes it on each tap of the
			// tank button.
			ComandoTanqueOperacao = new SynchronizedCommand(TaskTanqueOperacao);
		}

		public ICommand ComandoTanqueOperacao { get; }

		/// <summary>
		/// Null until CriarModulosDeTela runs, and the dose and rate handlers dereference these
		/// models, so they must not run before it.
		/// </summary>
		public ModeloApresentacaoBotaoInterativoSelecionavel ModeloApresentacaoBotaoInterativoDoseUm { get; set; }

		public ModeloApresentacaoBotaoInterativoSelecionavel ModeloApresentacaoBotaoInterativoDoseDois { get; set; }

		public ModeloApresentacaoBotaoInterativoSelecionavel ModeloApresentacaoBotaoInterativoDoseTres { get; set; }

		public ModeloApresentacaoBotaoInterativoSelecionavel ModeloApresentacaoBotaoInterativoTaxaFixa { get; set; }

		public ModeloApresentacaoBotaoInterativoSelecionavel ModeloApresentacaoBotaoInterativoTaxaVariada { get; set; }

		/// <summary>
		/// VisivelFixa and VisivelVariada are kept opposite by the rate handlers, which set one
		/// true and the other false.
		/// </summary>
		public bool VisivelFixa { get; set; }

		public bool VisivelVariada { get; set; }

		/// <summary>
		/// The setter writes only when the new state differs from the stored one.
		/// </summary>
		public EstadosDoBotao EstadoTanqueOperacao
		{
			get => estadoTanqueOperacao;
			set
			{
				if (estadoTanqueOperacao != value)
				{
					estadoTanqueOperacao = value;
				}
			}
		}

		/// <summary>
		/// Backed by ModeloApresentacaoProperty rather than a field, so reads and writes go through
		/// the bindable-property system.
		/// </summary>
		public ConteudoCentralOperacaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaViewModel Conteudo
		{
			get => (ConteudoCentralOperacaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaViewModel)GetValue(ModeloApresentacaoProperty);
			set => SetValue(ModeloApresentacaoProperty, value);
		}

		/// <summary>
		/// Copies Dose1 into the current command's product-one dose, sending 0 when Dose1 is null,
		/// pushes the command, then makes Dose 1 the only selected dose button.
		/// </summary>
		public void TaskBotaoDose1()
		{
			Conteudo.ModeloAplicacaoControladorFertilMotorHidraulico.ComandoAtual.DoseProduto1 = Conteudo.ConfiguracaoFertil.ModeloAplicacaoControladorFertil.Parametros.Dose1 ?? 0;
			Conteudo.ConfiguracaoFertil.ModeloAplicacaoControladorFertil.ComandoAlterarComando.Execute(null);

			ModeloApresentacaoBotaoInterativoDoseUm.Selecionado = true;
			ModeloApresentacaoBotaoInterativoDoseDois.Selecionado = false;
			ModeloApresentacaoBotaoInterativoDoseTres.Selecionado = false;
		}

		/// <summary>
		/// Same steps as TaskBotaoDose1 using Dose2; for example, a Dose2 of null sends 0 and
		/// selects only the second button.
		/// </summary>
		public void TaskBotaoDose2()
		{
			Conteudo.ModeloAplicacaoControladorFertilMotorHidraulico.ComandoAtual.DoseProduto1 = Conteudo.ConfiguracaoFertil.ModeloAplicacaoControladorFertil.Parametros.Dose2 ?? 0;
			Conteudo.ConfiguracaoFertil.ModeloAplicacaoControladorFertil.ComandoAlterarComando.Execute(null);

			ModeloApresentacaoBotaoInterativoDoseUm.Selecionado = false;
			ModeloApresentacaoBotaoInterativoDoseDois.Selecionado = true;
			ModeloApresentacaoBotaoInterativoDoseTres.Selecionado = false;
		}

		/// <summary>
		/// Same steps using Dose3, leaving only the third dose button selected.
		/// </summary>
		public void TaskBotaoDose3()
		{
			Conteudo.ModeloAplicacaoControladorFertilMotorHidraulico.ComandoAtual.DoseProduto1 = Conteudo.ConfiguracaoFertil.ModeloAplicacaoControladorFertil.Parametros.Dose3 ?? 0;
			Conteudo.ConfiguracaoFertil.ModeloAplicacaoControladorFertil.ComandoAlterarComando.Execute(null);

			ModeloApresentacaoBotaoInterativoDoseUm.Selecionado = false;
			ModeloApresentacaoBotaoInterativoDoseDois.Selecionado = false;
			ModeloApresentacaoBotaoInterativoDoseTres.Selecionado = true;
		}

		/// <summary>
		/// When the command is already fixed-rate, only the view is brought in line and nothing is
		/// sent; otherwise the command is switched to fixed rate and sent to the controller.
		/// </summary>
		public void TaskBotaoTaxaFixa()
		{
			if (Conteudo.ModeloAplicacaoControladorFertilMotorHidraulico.ComandoAtual.TaxaVariada == false)
			{
				// The chained assignment clears both the variable button's selection and
				// VisivelVariada.
				ModeloApresentacaoBotaoInterativoTaxaVariada.Selecionado = VisivelVariada = false;
				VisivelVariada = false;
				VisivelFixa = true;

				// Notifications are raised explicitly so bindings on the button models and
				// visibility flags refresh after Selecionado changes inside the models.
				this.OnPropertyChanged(nameof(ModeloApresentacaoBotaoInterativoTaxaVariada));
				this.OnPropertyChanged(nameof(ModeloApresentacaoBotaoInterativoTaxaFixa));

				this.OnPropertyChanged(nameof(VisivelVariada));
				this.OnPropertyChanged(nameof(VisivelFixa));

				return;
			}

			ModeloApresentacaoBotaoInterativoTaxaVariada.Selecionado = VisivelVariada = false;
			VisivelVariada = false;
			ModeloApresentacaoBotaoInterativoTaxaFixa.Selecionado = true;
			// ComandoAtual is edited before ComandoAlterarComando runs so the controller receives
			// the fixed-rate setting.
			Conteudo.ModeloAplicacaoControladorFertilMotorHidraulico.ComandoAtual.TaxaVariada = false;
			Conteudo.ConfiguracaoFertil.ModeloAplicacaoControladorFertil.ComandoAlterarComando.Execute(null);
			VisivelFixa = true;

			this.OnPropertyChanged(nameof(ModeloApresentacaoBotaoInterativoTaxaVariada));
			this.OnPropertyChanged(nameof(ModeloApresentacaoBotaoInterativoTaxaFixa));

			this.OnPropertyChanged(nameof(VisivelVariada));
			this.OnPropertyChanged(nameof(VisivelFixa));
		}

		/// <summary>
		/// Mirror of TaskBotaoTaxaFixa: if the command is already variable-rate, only the view
		/// changes; otherwise TaxaVariada is set true and sent.
		/// </summary>
		public void TaskBotaoTaxaVariada()
		{
			if (Conteudo.ModeloAplicacaoControladorFertilMotorHidraulico.ComandoAtual.TaxaVariada == true)
			{
				ModeloApresentacaoBotaoInterativoTaxaFixa.Selecionado = VisivelFixa = false;
				VisivelFixa = false;
				VisivelVariada = true;

				this.OnPropertyChanged(nameof(ModeloApresentacaoBotaoInterativoTaxaVariada));
				this.OnPropertyChanged(nameof(ModeloApresentacaoBotaoInterativoTaxaFixa));

				this.OnPropertyChanged(nameof(VisivelVariada));
				this.OnPropertyChanged(nameof(VisivelFixa));

				return;
			}

			// The chained assignment clears the fixed button's selection and hides the fixed panel
			// before the switch is sent.
			ModeloApresentacaoBotaoInterativoTaxaFixa.Selecionado = VisivelFixa = false;
			VisivelFixa = false;
			ModeloApresentacaoBotaoInterativoTaxaVariada.Selecionado = true;
			Conteudo.ModeloAplicacaoControladorFertilMotorHidraulico.ComandoAtual.TaxaVariada = true;
			Conteudo.ConfiguracaoFertil.ModeloAplicacaoControladorFertil.ComandoAlterarComando.Execute(null);
			VisivelVariada = true;

			this.OnPropertyChanged(nameof(ModeloApresentacaoBotaoInterativoTaxaVariada));
			this.OnPropertyChanged(nameof(ModeloApresentacaoBotaoInterativoTaxaFixa));

			this.OnPropertyChanged(nameof(VisivelVariada));
			this.OnPropertyChanged(nameof(VisivelFixa));
		}

		/// <summary>
		/// Acts only for this view type and a value that actually changed, rebuilding all five
		/// button models and then aligning the rate buttons with ComandoAtual.TaxaVariada; for
		/// example, TaxaVariada true leaves Taxa Variada selected and Taxa Fixa not.
		/// </summary>
		private static void OnModeloApresentacaoChanged(BindableObject bindable, object oldValue, object newValue)
		{
			var view = bindable as ConteudoCentralOperacaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView;
			if (view != null && oldValue != newValue)
			{
				view.OnPropertyChanged(nameof(view.Conteudo));

				// Rebuilding replaces every button model with a new instance, so selections made
				// on the old models no longer apply.
				if (view.Conteudo != null)
					view.CriarModulosDeTela();

				// Only the rate pair is synchronized from the command; the dose buttons are not
				// matched to DoseProduto1.
				if (view.ModeloApresentacaoBotaoInterativoTaxaVariada.Selecionado != view.Conteudo.ModeloAplicacaoControladorFertilMotorHidraulico.ComandoAtual.TaxaVariada)
				{
					view.ModeloApresentacaoBotaoInterativoTaxaVariada.Selecionado = view.Conteudo.ModeloAplicacaoControladorFertilMotorHidraulico.ComandoAtual.TaxaVariada;
					view.ModeloApresentacaoBotaoInterativoTaxaFixa.Selecionado = !view.Conteudo.ModeloAplicacaoControladorFertilMotorHidraulico.ComandoAtual.TaxaVariada;
				}
			}
		}

		/// <summary>
		/// Routes the tank button's tap through ComandoTanqueOperacao so it shares that command's
		/// SynchronizedCommand wrapping.
		/// </summary>
		private void AbrirPopUpTanqueOperacao(object sender, EventArgs e)
		{
			ComandoTanqueOperacao.Execute(null);
		}

		/// <summary>
		/// Each builder is independent; the order here only sets the order of change notifications.
		/// </summary>
		private void CriarModulosDeTela()
		{
			CriarBotaoDoseUm();
			CriarBotaoDoseDois();
			CriarBotaoDoseTres();
			CriarBotaoTaxaFixa();
			CriarBotaoTaxaVariada();
		}

		private void CriarBotaoDoseUm()
		{
			// The two empty strings and the two labels are passed positionally to the model's
			// constructor, and the wrapped command calls TaskBotaoDose1 when the button is
			// pressed.
			ModeloApresentacaoBotaoInterativoDoseUm =
				new ModeloApresentacaoBotaoInterativoSelecionavel(new SynchronizedCommand(TaskBotaoDose1), string.Empty, string.Empty, "Dose 1", "Dose 1");

			this.OnPropertyChanged(nameof(ModeloApresentacaoBotaoInterativoDoseUm));
		}

		private void CriarBotaoDoseDois()
		{
			ModeloApresentacaoBotaoInterativoDoseDois =
				new ModeloApresentacaoBotaoInterativoSelecionavel(new SynchronizedCommand(TaskBotaoDose2), string.Empty, string.Empty, "Dose 2", "Dose 2");

			this.OnPropertyChanged(nameof(ModeloApresentacaoBotaoInterativoDoseDois));
		}

		private void CriarBotaoDoseTres()
		{
			ModeloApresentacaoBotaoInterativoDoseTres =
				new ModeloApresentacaoBotaoInterativoSelecionavel(new SynchronizedCommand(TaskBotaoDose3), string.Empty, string.Empty, "Dose 3", "Dose 3");

			this.OnPropertyChanged(nameof(ModeloApresentacaoBotaoInterativoDoseTres));
		}

		private void CriarBotaoTaxaFixa()
		{
			ModeloApresentacaoBotaoInterativoTaxaFixa =
				new ModeloApresentacaoBotaoInterativoSelecionavel(new SynchronizedCommand(TaskBotaoTaxaFixa), string.Empty, string.Empty, "Taxa Fixa", "Taxa Fixa");

			this.OnPropertyChanged(nameof(ModeloApresentacaoBotaoInterativoTaxaFixa));
		}

		private void CriarBotaoTaxaVariada()
		{
			ModeloApresentacaoBotaoInterativoTaxaVariada =
				new ModeloApresentacaoBotaoInterativoSelecionavel(new SynchronizedCommand(TaskBotaoTaxaVariada), string.Empty, string.Empty, "Taxa Variada", "Taxa Variada");

			this.OnPropertyChanged(nameof(ModeloApresentacaoBotaoInterativoTaxaVariada));
		}

		private void CriarMenuContextoTanqueOperacao()
		{
			// The menu holds a single item, Encher, bound to the view model's fill-tank command.
			var menus = new ObservableCollection<IModeloApresentacaoItemMenu>();

			menus.Add(new ModeloApresentacaoItemMenu(Conteudo.MenusInterativosDoPopUp.ComandoBtnEncherTanque, "Encher", ""));

			var modeloApresentacao = new ModeloApresentacaoMenuContexto(menus, "Tanque", "");

			// Anchored to btnOperacaoTanque with Direita choosing the side it opens on; the
			// settings below fix title alignment, font sizes, border and item margins.
			menuContextoTanqueOperacao = new MenuContexto(modeloApresentacao, btnOperacaoTanque, Direita)
			{
				AlinhamentoTitulo = AlinhamentoTexto.Centro,
				TamanhoFonteTitulo = 24,
				TamanhoFonteItem = 28,
				LarguraBorda = 1,
				RaioBorda = 5,
				MargemDosItens = new Thickness(100, 15, 100, 15),
			};

			this.OnPropertyChanged(nameof(CriarMenuContextoTanqueOperacao));
		}

		/// <summary>
		/// Rebuilds the menu before each push so the popup is a new instance bound to the current
		/// Conteudo, then shows it with animation through Rg.Plugins.Popup.
		/// </summary>
		private async Task TaskTanqueOperacao()
		{
			CriarMenuContextoTanqueOperacao();
			await Navigation.PushPopupAsync(menuContextoTanqueOperacao, true).WithSync();
		}
	}
}
