// Stand-in for the spreader's controller (a device, not rebuilt): its alarm source. It watches
// the controller's state and raises an alarm when the tank reaches its alarm level (plain) or
// when the application is switched on with an empty tank (critical).
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil;

namespace Solribex.Maquina.Controladores.ModeloAplicacao
{
    /// <summary>An alarm the controller raised.</summary>
    public class AlarmeDaMaquina
    {
        public AlarmeDaMaquina(string nome, bool critico, DateTime momento)
        {
            Nome = nome;
            Critico = critico;
            Momento = momento;
        }

        public string Nome { get; }

        public bool Critico { get; }

        public DateTime Momento { get; }

        public override string ToString() => $"{Momento:dd/MM/yyyy HH:mm:ss} - {Nome}";
    }

    /// <summary>
    /// Follows the fertiliser controller and raises each alarm once when its condition starts;
    /// it is raised again only after the condition has cleared.
    /// </summary>
    public class MonitorDeAlarmes : ModeloNotificavel
    {
        public const string TanqueVazio = "Tanque de produto vazio";
        public const string AplicacaoComTanqueVazio = "Aplicação ligada com o tanque vazio";

        readonly ModeloAplicacaoControladorFertil controlador;
        bool tanqueNoNivelDeAlarme;
        bool aplicandoSemProduto;

        public MonitorDeAlarmes(ModeloAplicacaoControladorFertil controlador)
        {
            this.controlador = controlador;
            controlador.Indicadores.PropertyChanged += AoMudar;
            controlador.Controlador.PropertyChanged += AoMudar;
            controlador.Parametros.PropertyChanged += AoMudar;
            Verificar();
        }

        /// <summary>The last alarm raised, of any kind.</summary>
        public AlarmeDaMaquina UltimoAlarme { get; private set; }

        /// <summary>The last critical alarm raised.</summary>
        public AlarmeDaMaquina UltimoAlarmeCritico { get; private set; }

        /// <summary>Every critical alarm raised, the newest first.</summary>
        public ObservableCollection<AlarmeDaMaquina> AlarmesCriticos { get; } = new ObservableCollection<AlarmeDaMaquina>();

        void AoMudar(object sender, PropertyChangedEventArgs e) => Verificar();

        void Verificar()
        {
            var quantidade = controlador.Indicadores.QuantidadeProduto1;
            var vazio = quantidade <= 0f;
            var noNivelDeAlarme = quantidade <= (controlador.Parametros.NivelDeAlarmeP1 ?? 0f);
            var aplicando = controlador.Controlador.StatusControlador.Status;

            if (noNivelDeAlarme && !tanqueNoNivelDeAlarme)
                Disparar(new AlarmeDaMaquina(TanqueVazio, false, DateTime.Now));
            tanqueNoNivelDeAlarme = noNivelDeAlarme;

            if (vazio && aplicando && !aplicandoSemProduto)
                Disparar(new AlarmeDaMaquina(AplicacaoComTanqueVazio, true, DateTime.Now));
            aplicandoSemProduto = vazio && aplicando;
        }

        void Disparar(AlarmeDaMaquina alarme)
        {
            if (alarme.Critico)
            {
                AlarmesCriticos.Insert(0, alarme);
                UltimoAlarmeCritico = alarme;
            }
            UltimoAlarme = alarme;
        }
    }

    public partial class Dispositivo
    {
        MonitorDeAlarmes alarmes;

        /// <summary>The machine's alarm source; it starts watching when first asked for.</summary>
        public MonitorDeAlarmes Alarmes => alarmes ?? (alarmes = new MonitorDeAlarmes(ControladorFertil));
    }
}
