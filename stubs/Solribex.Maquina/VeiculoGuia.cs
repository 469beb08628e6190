// Stand-in for the guidance vehicle's controller (a device, not rebuilt): it records the guide
// lines, the headland and the flags it is told to make, at the vehicle's position, and raises
// its events. While the application is on, the vehicle runs north at the working speed.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloBase.Controladores;
using Solribex.Mathematics.Model.Geographic;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo
{
    public enum TipoDeLinha
    {
        RetaAB,
        CurvaAB,
        CurvaLivre
    }

    /// <summary>A recorded guide line.</summary>
    public class LinhaGuia
    {
        public LinhaGuia(string nome, TipoDeLinha tipo, IReadOnlyList<Position2D> pontos)
        {
            Nome = nome;
            Tipo = tipo;
            Pontos = pontos;
        }

        public string Nome { get; }

        public TipoDeLinha Tipo { get; }

        public IReadOnlyList<Position2D> Pontos { get; }

        public override string ToString() => Nome;
    }

    public partial class ModeloAplicacaoControladorVeiculoGuia : ModeloNotificavel
    {
        /// <summary>Distance of one headland realignment step, metres.</summary>
        public const double PassoDeRealinhamento = 0.05;

        readonly List<Position2D> trajetoCurvaLivre = new List<Position2D>();
        Position2D? pontoA;
        Position2D partida;
        DateTime partidaEm = DateTime.Now;
        float velocidade;
        Position2D deslocamentoBordadura;
        IReadOnlyList<Position2D> bordadura;

        public ModeloAplicacaoControladorVeiculoGuia()
        {
            ComandoExibirTipoDeLinha = new ComandoDaMaquina(_ => ExibindoTiposDeLinha = true);
            ComandoRealinharBordaduraDireita = new ComandoDaMaquina(_ => DeslocarBordadura(PassoDeRealinhamento, 0));
            ComandoRealinharBordaduraEsquerda = new ComandoDaMaquina(_ => DeslocarBordadura(-PassoDeRealinhamento, 0));
            ComandoRealinharBordaduraFrente = new ComandoDaMaquina(_ => DeslocarBordadura(0, PassoDeRealinhamento));
            ComandoRealinharBordaduraTraz = new ComandoDaMaquina(_ => DeslocarBordadura(0, -PassoDeRealinhamento));
            ComandoRealinharBordaduraCentro = new ComandoDaMaquina(_ => DeslocarBordadura(-deslocamentoBordadura.X, -deslocamentoBordadura.Y));
            ComandoFecharBussolaTiroRecto = new ComandoDaMaquina(aberta => BussolaAberta = aberta is bool b && b);
        }

        public event Action<Position2D> PontoACriado;

        public event Action<Position2D> PontoBCriado;

        /// <summary>The fertiliser controller the vehicle works with; set when a session opens.</summary>
        public Controlador Controlador { get; private set; }

        public ICommand ComandoExibirTipoDeLinha { get; }
        public ICommand ComandoRealinharBordaduraDireita { get; }
        public ICommand ComandoRealinharBordaduraCentro { get; }
        public ICommand ComandoRealinharBordaduraEsquerda { get; }
        public ICommand ComandoRealinharBordaduraFrente { get; }
        public ICommand ComandoRealinharBordaduraTraz { get; }
        public ICommand ComandoFecharBussolaTiroRecto { get; }

        public bool ExibindoTiposDeLinha { get; private set; }

        public bool BussolaAberta { get; private set; }

        public TipoDeLinha TipoDeLinha { get; private set; }

        /// <summary>Every recorded line, of every type.</summary>
        public ObservableCollection<LinhaGuia> Linhas { get; } = new ObservableCollection<LinhaGuia>();

        public LinhaGuia LinhaSelecionada { get; private set; }

        public bool BordaduraVisivel { get; private set; } = true;

        public bool MargemVisivel { get; private set; }

        public List<Position2D> Bandeiras { get; } = new List<Position2D>();

        /// <summary>What the map draws: the lines, the visible headland and margin, and the flags.</summary>
        public ObservableCollection<LinhaGuia> ColecaoDeInformacaoShapeLinhaMutable => Linhas;

        public ObservableCollection<IReadOnlyList<Position2D>> ColecaoDeInformacaoShapePoligonoMutable { get; } = new ObservableCollection<IReadOnlyList<Position2D>>();

        public ObservableCollection<Position2D> ColecaoDeInformacaoShapePontoMutable { get; } = new ObservableCollection<Position2D>();

        /// <summary>Where the vehicle is now.</summary>
        public Position2D Posicao =>
            new Position2D(partida.X, partida.Y + velocidade / 3.6 * (DateTime.Now - partidaEm).TotalSeconds);

        public void Conectar(Controlador controlador) => Controlador = controlador;

        /// <summary>Sets the speed the vehicle runs at: the controller's speed reading, 0 while the application is off.</summary>
        public void DefinirVelocidade(float kmPorHora)
        {
            partida = Posicao;
            partidaEm = DateTime.Now;
            velocidade = kmPorHora;
        }

        public void SelecionarTipoDeLinha(TipoDeLinha tipo)
        {
            TipoDeLinha = tipo;
            ExibindoTiposDeLinha = false;
            pontoA = null;
            trajetoCurvaLivre.Clear();
        }

        public void CriarPontoA()
        {
            var posicao = Posicao;
            pontoA = posicao;
            trajetoCurvaLivre.Clear();
            trajetoCurvaLivre.Add(posicao);
            PontoACriado?.Invoke(posicao);
        }

        /// <summary>Closes the line started at A; without an A it does nothing.</summary>
        public void CriarPontoB()
        {
            if (pontoA == null)
                return;
            var posicao = Posicao;
            var pontos = TipoDeLinha == TipoDeLinha.RetaAB
                ? new List<Position2D> { pontoA.Value, posicao }
                : trajetoCurvaLivre.Append(posicao).ToList();
            Gravar(pontos);
            pontoA = null;
            PontoBCriado?.Invoke(posicao);
        }

        /// <summary>Records the free curve driven so far, from the vehicle's first position.</summary>
        public void GravarCurvaLivre()
        {
            trajetoCurvaLivre.Add(Posicao);
            Gravar(trajetoCurvaLivre.ToList());
            trajetoCurvaLivre.Clear();
            trajetoCurvaLivre.Add(Posicao);
        }

        /// <summary>Moves the selected line to pass through the vehicle's position.</summary>
        public void Realinhar()
        {
            if (LinhaSelecionada == null)
                return;
            var posicao = Posicao;
            var inicio = LinhaSelecionada.Pontos[0];
            var pontos = LinhaSelecionada.Pontos.Select(p => new Position2D(p.X + posicao.X - inicio.X, p.Y)).ToList();
            var realinhada = new LinhaGuia(LinhaSelecionada.Nome, LinhaSelecionada.Tipo, pontos);
            Linhas[Linhas.IndexOf(LinhaSelecionada)] = realinhada;
            LinhaSelecionada = realinhada;
        }

        public IEnumerable<string> NomesDasLinhas(TipoDeLinha tipo) => Linhas.Where(l => l.Tipo == tipo).Select(l => l.Nome);

        public void SelecionarLinha(string nome) =>
            LinhaSelecionada = Linhas.FirstOrDefault(l => l.Nome == nome) ?? LinhaSelecionada;

        public void ApagarLinha(string nome)
        {
            var linha = Linhas.FirstOrDefault(l => l.Nome == nome);
            if (linha == null)
                return;
            Linhas.Remove(linha);
            if (LinhaSelecionada == linha)
                LinhaSelecionada = null;
        }

        /// <summary>Makes a headland: a band of the implement's width around the vehicle's position.</summary>
        public void CriarBordadura(float largura)
        {
            var centro = Posicao;
            var meia = Math.Max(largura, 1f) / 2.0;
            bordadura = new List<Position2D>
            {
                new Position2D(centro.X - meia, centro.Y - meia),
                new Position2D(centro.X + meia, centro.Y - meia),
                new Position2D(centro.X + meia, centro.Y + meia),
                new Position2D(centro.X - meia, centro.Y + meia)
            };
            deslocamentoBordadura = default;
            BordaduraVisivel = true;
            AtualizarPoligonos();
        }

        public void MostrarOcultarBordadura()
        {
            BordaduraVisivel = !BordaduraVisivel;
            AtualizarPoligonos();
        }

        public void MostrarOcultarMargemBordadura()
        {
            MargemVisivel = !MargemVisivel;
            AtualizarPoligonos();
        }

        public Position2D DeslocamentoBordadura => deslocamentoBordadura;

        void DeslocarBordadura(double x, double y)
        {
            deslocamentoBordadura = new Position2D(deslocamentoBordadura.X + x, deslocamentoBordadura.Y + y);
            OnPropertyChanged(nameof(DeslocamentoBordadura));
            AtualizarPoligonos();
        }

        public void CriarBandeira()
        {
            Bandeiras.Add(Posicao);
            AtualizarPontos();
        }

        void Gravar(List<Position2D> pontos)
        {
            var numero = Linhas.Count(l => l.Tipo == TipoDeLinha) + 1;
            while (Linhas.Any(l => l.Nome == $"{Nome(TipoDeLinha)} {numero}"))
                numero++;
            var nome = $"{Nome(TipoDeLinha)} {numero}";
            var linha = new LinhaGuia(nome, TipoDeLinha, pontos);
            Linhas.Add(linha);
            LinhaSelecionada = linha;
        }

        static string Nome(TipoDeLinha tipo) => tipo == TipoDeLinha.RetaAB ? "Reta AB" : tipo == TipoDeLinha.CurvaAB ? "Curva AB" : "Curva Livre";

        void AtualizarPoligonos()
        {
            ColecaoDeInformacaoShapePoligonoMutable.Clear();
            if (bordadura == null)
                return;
            var deslocada = bordadura.Select(p => new Position2D(p.X + deslocamentoBordadura.X, p.Y + deslocamentoBordadura.Y)).ToList();
            if (BordaduraVisivel)
                ColecaoDeInformacaoShapePoligonoMutable.Add(deslocada);
            if (MargemVisivel)
                ColecaoDeInformacaoShapePoligonoMutable.Add(deslocada.Select(p => new Position2D(p.X * 1.1, p.Y * 1.1)).ToList());
        }

        void AtualizarPontos()
        {
            ColecaoDeInformacaoShapePontoMutable.Clear();
            foreach (var bandeira in Bandeiras)
                ColecaoDeInformacaoShapePontoMutable.Add(bandeira);
        }
    }
}
