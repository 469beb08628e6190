using System.Collections.Generic;
using System.Linq;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Estados;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.PopUp;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Informacao
{
    /// <summary>
    /// The product's electronics address: the table of its motor and section cuts, a node for each
    /// motor (opening the motor's advanced configuration popup) and for each cut (opening the cut's
    /// address popup).
    /// </summary>
    public class EnderecoDaEletronicaProdutoViewModel : ModeloApresentacaoEnderecoDaEletronica
    {
        public EnderecoDaEletronicaProdutoViewModel(Dispositivo dispositivo)
            : base(dispositivo, TipoComponenteEletronico.Motor, TipoComponenteEletronico.Corte)
        {
            BtnConfiguracaoAvancadaMotor = BotaoDeTela.Abrir<MotorConfiguracaoAvancadaPopUpViewModel>(() => Contexto);
            BtnEnderecoCorte = BotaoDeTela.Abrir<CorteEnderecoPopUpViewModel>(() => Contexto);
        }

        public IReadOnlyList<NodoDaEletronica> Motores { get; private set; }

        public IReadOnlyList<NodoDaEletronica> Cortadores { get; private set; }

        /// <summary>The sections' sensors: none of the machine's components is one, so the row stays empty.</summary>
        public IReadOnlyList<NodoDaEletronica> Sensores { get; } = new NodoDaEletronica[0];

        public SynchronizedCommand BtnConfiguracaoAvancadaMotor { get; }

        public SynchronizedCommand BtnEnderecoCorte { get; }

        protected override void Carregar()
        {
            base.Carregar();
            Motores = Nodos(TipoComponenteEletronico.Motor);
            Cortadores = Nodos(TipoComponenteEletronico.Corte);
        }

        List<NodoDaEletronica> Nodos(TipoComponenteEletronico tipo) =>
            Componentes(tipo).Select(c => new NodoDaEletronica(c.Componente, Estado(new[] { c }))).ToList();
    }

    /// <summary>A component's node: its name, coloured by its answer.</summary>
    public class NodoDaEletronica
    {
        public NodoDaEletronica(string nome, EstadosDoBotao estado)
        {
            Nome = nome;
            EstadosDoBotao = estado;
        }

        public string Nome { get; }

        public EstadosDoBotao EstadosDoBotao { get; }

        /// <summary>The node's label shows the item itself.</summary>
        public override string ToString() => Nome;
    }
}
