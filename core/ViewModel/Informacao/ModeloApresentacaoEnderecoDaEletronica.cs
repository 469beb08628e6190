using System.Collections.Generic;
using System.Linq;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.Estados;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Informacao
{
    /// <summary>
    /// An electronics address page: the machine's components of its kinds with their module and
    /// output addresses and cable map, read again whenever the machine's parameters change (the
    /// address screens apply theirs); back closes it.
    /// </summary>
    public abstract class ModeloApresentacaoEnderecoDaEletronica : PresentationModelBase<Void, Void>
    {
        readonly ModeloAplicacaoControladorFertil controlador;
        readonly TipoComponenteEletronico[] tipos;

        protected ModeloApresentacaoEnderecoDaEletronica(Dispositivo dispositivo, params TipoComponenteEletronico[] tipos)
        {
            controlador = dispositivo.ControladorFertil;
            this.tipos = tipos;
            BtnVoltar = new SynchronizedCommand(() => Finish(Void.Value));
            controlador.Parametros.PropertyChanged += (s, e) => Carregar();
            controlador.Controlador.Secoes.CollectionChanged += (s, e) => Carregar();
            Carregar();
        }

        public SynchronizedCommand BtnVoltar { get; }

        public IReadOnlyList<ComponenteEletronico> ListaDeTesteEnderecoEletronica { get; private set; }

        protected override void AoIniciar(Void input) => Carregar();

        /// <summary>A node is green when its components answer at their addresses, red when one does not.</summary>
        protected static EstadosDoBotao Estado(IEnumerable<ComponenteEletronico> componentes) =>
            componentes.All(c => c.Respondendo) ? EstadosDoBotao.Normal : EstadosDoBotao.Erro;

        protected IEnumerable<ComponenteEletronico> Componentes(TipoComponenteEletronico tipo) =>
            ListaDeTesteEnderecoEletronica.Where(c => c.Tipo == tipo);

        protected virtual void Carregar() =>
            ListaDeTesteEnderecoEletronica = controlador.ComponentesEletronicos().Where(c => tipos.Contains(c.Tipo)).ToList();
    }
}
