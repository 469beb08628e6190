// Stand-in for the controller's work records (a device, not rebuilt): a map of worked polygons
// with one value per polygon, as the power button loads it.
using System.Collections.Generic;

namespace Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloBase.Trabalhos.Dados
{
    public enum ColunaSelecionada
    {
        Produtividade
    }

    public class PoligonoDeTrabalho
    {
        public PoligonoDeTrabalho(IReadOnlyList<Mathematics.Model.Geographic.Position2D> pontos, float coluna1)
        {
            Pontos = pontos;
            Coluna1 = coluna1;
        }

        public IReadOnlyList<Mathematics.Model.Geographic.Position2D> Pontos { get; }

        /// <summary>The polygon's value in the selected column.</summary>
        public float Coluna1 { get; }
    }

    public class InformacaoShapePoligono
    {
        public InformacaoShapePoligono(IReadOnlyList<PoligonoDeTrabalho> poligonos)
        {
            Poligonos = poligonos;
        }

        public IReadOnlyList<PoligonoDeTrabalho> Poligonos { get; }

        /// <summary>How the values are coloured.</summary>
        public object Legenda { get; set; }

        public ColunaSelecionada Coluna { get; set; }

        public bool Visivel { get; set; }
    }
}
