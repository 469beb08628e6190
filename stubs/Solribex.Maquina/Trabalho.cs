// Stand-in for the spreader's controller (a device, not rebuilt): the work of a session with a
// guidance vehicle. The vehicle runs at the working speed while the application is on, and
// every stretch applied is recorded as a worked polygon (the implement's width along the path)
// with the dose applied on it; the worked area follows. The vehicle also records the straight
// shot the compass confirms.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloBase.Trabalhos.Dados;
using Solribex.Mathematics.Model.Geographic;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo
{
    /// <summary>The vehicle's work readings, ha.</summary>
    public class IndicadoresVeiculo : ModeloNotificavel
    {
        public float AreaTrabalhada { get; internal set; }

        /// <summary>Area driven with the application off; this vehicle stands still then, so it stays 0.</summary>
        public float AreaSemAplicar { get; internal set; }
    }

    public partial class ModeloAplicacaoControladorVeiculoGuia
    {
        public IndicadoresVeiculo Indicadores { get; } = new IndicadoresVeiculo();

        /// <summary>Length of the straight shot's line, metres.</summary>
        public const double ComprimentoDoTiroReto = 100;

        /// <summary>Records a straight line from the vehicle's position along its heading (north).</summary>
        public void CriarTiroReto()
        {
            var tipo = TipoDeLinha;
            var posicao = Posicao;
            TipoDeLinha = TipoDeLinha.RetaAB;
            Gravar(new List<Position2D> { posicao, new Position2D(posicao.X, posicao.Y + ComprimentoDoTiroReto) });
            TipoDeLinha = tipo;
        }
    }
}

namespace Solribex.Maquina.Controladores.ModeloAplicacao
{
    public partial class Dispositivo
    {

        bool veiculoAcompanhando;
        Position2D inicioDoTrecho;

        /// <summary>The stretches applied so far, each with the dose applied on it.</summary>
        public ObservableCollection<PoligonoDeTrabalho> Trabalhos { get; } = new ObservableCollection<PoligonoDeTrabalho>();

        /// <summary>The map of the work recorded so far, or null while nothing has been applied.</summary>
        public InformacaoShapePoligono CarregarTrabalhos() =>
            Trabalhos.Count == 0 ? null : new InformacaoShapePoligono(Trabalhos.ToList());

        void ConectarVeiculoGuia()
        {
            if (!veiculoAcompanhando)
            {
                veiculoAcompanhando = true;
                ControladorFertil.Sensores.PropertyChanged += AoMudarSensores;
                ControladorFertil.Controlador.PropertyChanged += AoMudarStatus;
            }
            ControladorVeiculoGuia.Conectar(ControladorFertil.Controlador);
            VeiculoTrabalhando();
        }

        void AoMudarSensores(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ControladorFertil.Sensores.Velocidade))
                ControladorVeiculoGuia.DefinirVelocidade(ControladorFertil.Sensores.Velocidade.Value);
        }

        void AoMudarStatus(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(ControladorFertil.Controlador.StatusControlador))
                return;
            var posicao = ControladorVeiculoGuia.Posicao;
            if (ControladorFertil.Controlador.StatusControlador.Status)
            {
                inicioDoTrecho = posicao;
                return;
            }
            if (posicao.Y <= inicioDoTrecho.Y)
                return;
            var meia = ControladorFertil.Parametros.LarguraDoImplemento / 2.0;
            Trabalhos.Add(new PoligonoDeTrabalho(new List<Position2D>
            {
                new Position2D(inicioDoTrecho.X - meia, inicioDoTrecho.Y),
                new Position2D(inicioDoTrecho.X + meia, inicioDoTrecho.Y),
                new Position2D(posicao.X + meia, posicao.Y),
                new Position2D(posicao.X - meia, posicao.Y)
            }, ControladorFertil.ComandoAtual.DoseProduto1));
            ControladorVeiculoGuia.Indicadores.AreaTrabalhada +=
                (float)((posicao.Y - inicioDoTrecho.Y) * ControladorFertil.Parametros.LarguraDoImplemento / 10000.0);
        }
    }
}
