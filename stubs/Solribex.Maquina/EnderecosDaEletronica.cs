// Stand-in for the spreader's controller (a device, not rebuilt): the addresses of its electronic
// components on the machine's bus (module and output), which the address screens set, and the
// components found at those addresses.
using System.Collections.Generic;
using System.Linq;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Fertil
{
    public partial class ParametrosFertil
    {
        /// <summary>Module of the product's motor; its section cuts sit on the same module.</summary>
        public int? EnderecoModuloProduto { get; set; } = 1;

        /// <summary>Output of the product's motor; section N is on the N-th output after it.</summary>
        public int? EnderecoSaidaProduto { get; set; } = 1;

        public int? EnderecoModuloDisco { get; set; } = 2;

        public int? EnderecoSaidaDisco { get; set; } = 1;

        public int? EnderecoModuloSensorDeTrabalho { get; set; } = 3;

        public int? EnderecoSaidaSensorDeTrabalho { get; set; } = 1;
    }

    /// <summary>The kinds of electronic component on the machine.</summary>
    public enum TipoComponenteEletronico
    {
        Motor,
        Corte,
        Disco,
        Sensor
    }

    /// <summary>An electronic component and where it sits on the bus.</summary>
    public class ComponenteEletronico
    {
        public ComponenteEletronico(TipoComponenteEletronico tipo, string componente, int? enderecoModulo, int? enderecoSaida, string mapaCabo)
        {
            Tipo = tipo;
            Componente = componente;
            EnderecoModulo = enderecoModulo;
            EnderecoSaida = enderecoSaida;
            MapaCabo = mapaCabo;
        }

        public TipoComponenteEletronico Tipo { get; }

        public string Componente { get; }

        public int? EnderecoModulo { get; }

        public int? EnderecoSaida { get; }

        /// <summary>The harness the component is wired to.</summary>
        public string MapaCabo { get; }

        /// <summary>True when the component answers: its address is set and no other component uses it.</summary>
        public bool Respondendo { get; internal set; }
    }

    public partial class ModeloAplicacaoControladorFertil
    {
        /// <summary>The components at the addresses of the applied parameters, each with its answer.</summary>
        public IReadOnlyList<ComponenteEletronico> ComponentesEletronicos()
        {
            var p = Parametros;
            var componentes = new List<ComponenteEletronico>
            {
                new ComponenteEletronico(TipoComponenteEletronico.Motor, "Motor 1", p.EnderecoModuloProduto, p.EnderecoSaidaProduto, "Chicote do produto")
            };
            foreach (var secao in Controlador.Secoes)
                componentes.Add(new ComponenteEletronico(TipoComponenteEletronico.Corte, secao.ToString(), p.EnderecoModuloProduto,
                    p.EnderecoSaidaProduto + secao.Numero, "Chicote do produto"));
            componentes.Add(new ComponenteEletronico(TipoComponenteEletronico.Disco, "Disco 1", p.EnderecoModuloDisco, p.EnderecoSaidaDisco, "Chicote do disco"));
            componentes.Add(new ComponenteEletronico(TipoComponenteEletronico.Sensor, "Sensor de trabalho", p.EnderecoModuloSensorDeTrabalho,
                p.EnderecoSaidaSensorDeTrabalho, "Chicote do sensor"));

            foreach (var componente in componentes)
                componente.Respondendo = componente.EnderecoModulo.HasValue && componente.EnderecoSaida.HasValue
                    && componentes.Count(c => c.EnderecoModulo == componente.EnderecoModulo && c.EnderecoSaida == componente.EnderecoSaida) == 1;
            return componentes;
        }
    }
}
