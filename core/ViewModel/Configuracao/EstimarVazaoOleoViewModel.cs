using System.Collections.ObjectModel;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Estados;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao
{
    /// <summary>
    /// Estimate of the hydraulic oil flow the motor needs: its displacement times the highest RPM
    /// the max-RPM test measured. Each value has an info popup.
    /// </summary>
    public class EstimarVazaoOleoViewModel : PresentationModelBase<Void, Void>
    {
        readonly Dispositivo dispositivo;

        public EstimarVazaoOleoViewModel(Dispositivo dispositivo)
        {
            this.dispositivo = dispositivo;
            BtnVoltar = new SynchronizedCommand(() => Finish(Void.Value));
            BtnImagemInformacaoValorRpm = BotaoDeTela.Abrir<AvisoVazaoDeOleoValorRpmPopUpViewModel>(() => Contexto, e => InforValorRpmPressionado = e);
            BtnImagemInformacaoCilindrada = BotaoDeTela.Abrir<AvisoVazaoDeOleoCilindradaPopUpViewModel>(() => Contexto, e => InforCilindradaPressionado = e);
            BtnImagemInformacaoVazao = BotaoDeTela.Abrir<AvisoVazaoDeOleoVazaoPopUpViewModel>(() => Contexto, e => InforVazaoPressionado = e);
        }

        public SynchronizedCommand BtnVoltar { get; }

        /// <summary>Highest RPM of the motor, from the max-RPM test.</summary>
        public float RpmMaximo { get; set; }

        /// <summary>Displacements of the hydraulic motors, cc per turn.</summary>
        public ObservableCollection<int> ListaDeMotorHidraulico { get; } = new ObservableCollection<int> { 50, 80, 100, 125, 160, 200, 250, 315, 400 };

        public int? MotorHidraulicoSelecionado { get; set; } = 100;

        /// <summary>Oil flow, l/min: cc per turn times turns per minute, in litres.</summary>
        public float VazaoDeOleo => (MotorHidraulicoSelecionado ?? 0) * RpmMaximo / 1000f;

        public EstadosDoBotao InforValorRpmPressionado { get; set; }

        public SynchronizedCommand BtnImagemInformacaoValorRpm { get; }

        public EstadosDoBotao InforCilindradaPressionado { get; set; }

        public SynchronizedCommand BtnImagemInformacaoCilindrada { get; }

        public EstadosDoBotao InforVazaoPressionado { get; set; }

        public SynchronizedCommand BtnImagemInformacaoVazao { get; }

        protected override void AoIniciar(Void input) => RpmMaximo = dispositivo.ControladorFertil.RpmMaximoMedido;
    }
}
