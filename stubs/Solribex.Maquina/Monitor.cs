// Stand-in for the spreader's controller (a device, not rebuilt): what the machine's map shows.
// The devices monitor lists the controllers (implements) and the vehicles working; the
// fertiliser controller draws its guidance vehicle's lines, headland and flags and reads its
// distance to the selected line, once a vehicle is connected (none without one).
using System;
using System.Collections;
using System.Collections.ObjectModel;
using PropertyChanged;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;

namespace Solribex.Maquina.Controladores.ModeloAplicacao
{
    public class MonitorControladores
    {
        public ObservableCollection<object> Controladores { get; } = new ObservableCollection<object>();
    }

    public class MonitorDispositivosTrabalhando : ModeloNotificavel
    {
        public ObservableCollection<object> DispositivosTrabalhando { get; } = new ObservableCollection<object>();

        /// <summary>The device the map follows.</summary>
        public object Selecionado { get; internal set; }
    }

    public class MonitorDispositivos
    {
        public MonitorControladores MonitorControladores { get; } = new MonitorControladores();

        public MonitorDispositivosTrabalhando MonitorDispositivosTrabalhando { get; } = new MonitorDispositivosTrabalhando();
    }

    public partial class Dispositivo
    {
        MonitorDispositivos monitor;

        /// <summary>The controllers and the working vehicles of the machine.</summary>
        public MonitorDispositivos MonitorDispositivos
        {
            get
            {
                if (monitor != null)
                    return monitor;
                monitor = new MonitorDispositivos();
                monitor.MonitorControladores.Controladores.Add(ControladorFertil);
                return monitor;
            }
        }

        /// <summary>The guidance vehicle starts working with the fertiliser controller.</summary>
        void VeiculoTrabalhando()
        {
            ControladorFertil.VeiculoGuia = ControladorVeiculoGuia;
            var trabalhando = MonitorDispositivos.MonitorDispositivosTrabalhando;
            if (!trabalhando.DispositivosTrabalhando.Contains(ControladorVeiculoGuia))
                trabalhando.DispositivosTrabalhando.Add(ControladorVeiculoGuia);
            trabalhando.Selecionado = ControladorVeiculoGuia;
        }
    }
}

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Fertil
{
    public partial class ModeloAplicacaoControladorFertil
    {
        /// <summary>The guidance vehicle the controller works with, once one is connected.</summary>
        public ModeloAplicacaoControladorVeiculoGuia VeiculoGuia { get; internal set; }

        [DependsOn(nameof(VeiculoGuia))]
        public IEnumerable ColecaoDeInformacaoShapeLinhaMutable => VeiculoGuia?.ColecaoDeInformacaoShapeLinhaMutable;

        [DependsOn(nameof(VeiculoGuia))]
        public IEnumerable ColecaoDeInformacaoShapePolygonMutable => VeiculoGuia?.ColecaoDeInformacaoShapePoligonoMutable;

        [DependsOn(nameof(VeiculoGuia))]
        public IEnumerable ColecaoDeInformacaoShapePontoMutable => VeiculoGuia?.ColecaoDeInformacaoShapePontoMutable;

        /// <summary>How the controller's map is viewed: following the machine, in perspective.</summary>
        public bool NavigationMode { get; set; }

        public bool PerspectiveMode { get; set; }

        /// <summary>Distance from the vehicle to the selected line, metres (negative: the line is to the left).</summary>
        public double DistanceToLine
        {
            get
            {
                var linha = VeiculoGuia?.LinhaSelecionada;
                if (linha == null || linha.Pontos.Count < 2)
                    return 0;
                var a = linha.Pontos[0];
                var b = linha.Pontos[linha.Pontos.Count - 1];
                var p = VeiculoGuia.Posicao;
                var comprimento = Math.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y));
                return comprimento == 0 ? 0 : ((b.X - a.X) * (p.Y - a.Y) - (b.Y - a.Y) * (p.X - a.X)) / comprimento;
            }
        }

        /// <summary>Number of the selected line among the recorded ones; 0 with none.</summary>
        public int LineNumber => VeiculoGuia?.LinhaSelecionada == null ? 0 : VeiculoGuia.Linhas.IndexOf(VeiculoGuia.LinhaSelecionada) + 1;

        /// <summary>The light bar's arrow shows while a line is followed.</summary>
        public bool ArrowOn => LineNumber > 0;
    }
}
