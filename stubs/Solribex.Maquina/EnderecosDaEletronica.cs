// Stand-in for the spreader's controller (a device, not rebuilt): its electronic components at the
// bus addresses (module and output) the address screens set, and whether each one answers.
using System.Collections.Generic;
using System.Linq;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Fertil
{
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

        /// <summary>True when the component answers: no other component is at its address.</summary>
        public bool Respondendo { get; internal set; }
    }

    public partial class ModeloAplicacaoControladorFertil
    {
        /// <summary>
        /// The components at the addresses of the applied parameters, each with its answer. The
        /// section cuts are driven through the product's module, so they have no output of their
        /// own and answer when the motor does.
        /// </summary>
        public IReadOnlyList<ComponenteEletronico> ComponentesEletronicos()
        {
            var p = Parametros;
            var motor = new ComponenteEletronico(TipoComponenteEletronico.Motor, "Motor 1", p.EnderecoModuloMotorProduto, p.EnderecoSaidaMotorProduto, "Chicote do produto");
            var comSaida = new[]
            {
                motor,
                new ComponenteEletronico(TipoComponenteEletronico.Disco, "Disco 1", p.EnderecoModuloDisco, p.EnderecoSaidaDisco, "Chicote do disco"),
                new ComponenteEletronico(TipoComponenteEletronico.Sensor, "Sensor de trabalho", p.EnderecoModuloSensorDeTrabalho, p.EnderecoSaidaSensorDeTrabalho, "Chicote do sensor")
            };
            foreach (var componente in comSaida)
                componente.Respondendo = comSaida.Count(c => c.EnderecoModulo == componente.EnderecoModulo && c.EnderecoSaida == componente.EnderecoSaida) == 1;
            var cortes = Controlador.Secoes.Select(secao => new ComponenteEletronico(TipoComponenteEletronico.Corte, secao.ToString(),
                p.EnderecoModuloMotorProduto, null, "Chicote do produto") { Respondendo = motor.Respondendo });
            return comSaida.Take(1).Concat(cortes).Concat(comSaida.Skip(1)).ToList();
        }
    }
}
