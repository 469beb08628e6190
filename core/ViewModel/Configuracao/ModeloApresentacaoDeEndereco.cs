/*
 * Base for screens that pick one component's module and output address from the lists the
 * controller offers. Subclasses choose which parameter pair is read and written. Loading reads the
 * pair from the current parameters, and Confirm writes it to the editable parameters and then runs
 * the parameter-change command.
 */
using System.Collections.Generic;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao
{
    /// <summary>
    /// The electronic address of one component: the module and the output it is wired to, picked
    /// from the addresses the controller's bus takes.
    /// </summary>
    public abstract class ModeloApresentacaoDeEndereco : ModeloApresentacaoDeConfiguracao
    {
        readonly ModeloAplicacaoControladorFertil controlador;

        protected ModeloApresentacaoDeEndereco(Dispositivo dispositivo)
        {
            controlador = dispositivo.ControladorFertil;
        }

        /// <summary>
        /// Read from the controller on every access, not copied.
        /// </summary>
        public IReadOnlyList<int> ListaDeEnderecosModulo => controlador.EnderecosDeModulo;

        public IReadOnlyList<int> ListaDeEnderecosSaida => controlador.EnderecosDeSaida;

        public int EnderecoModuloSelecionado { get; set; }

        public int EnderecoSaidaSelecionado { get; set; }

        /// <summary>
        /// Returns the pair for the subclass's component, taken from the given parameters.
        /// </summary>
        protected abstract (int modulo, int saida) Ler(ParametrosFertil parametros);

        protected abstract void Escrever(ParametrosFertil parametros, int modulo, int saida);

        /// <summary>
        /// The tuple is deconstructed into the module and output selections in that order.
        /// </summary>
        protected override void Carregar() =>
            (EnderecoModuloSelecionado, EnderecoSaidaSelecionado) = Ler(controlador.Parametros);

        protected override void Salvar()
        {
            // The subclass writes the selected pair into the editable parameters before the
            // command is executed.
            Escrever(controlador.ParametrosEditavel, EnderecoModuloSelecionado, EnderecoSaidaSelecionado);
            controlador.ComandoAlteraParametro.Execute(null);
        }
    }
}
