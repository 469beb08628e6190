/*
 * Points the shared address screen at the product motor by telling the base which two
 * ParametrosFertil fields hold the module number and the output number.
 */
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao
{
    /// <summary>The electronic address of the product motor.</summary>
    public class ConfiguracaoDeEnderecoViewModel : ModeloApresentacaoDeEndereco
    {
        public ConfiguracaoDeEnderecoViewModel(Dispositivo dispositivo) : base(dispositivo)
        {
        }

        /// <summary>
        /// Returns the pair as (module, output); Escrever receives the two values in the same
        /// order.
        /// </summary>
        protected override (int modulo, int saida) Ler(ParametrosFertil parametros) =>
            (parametros.EnderecoModuloMotorProduto, parametros.EnderecoSaidaMotorProduto);

        protected override void Escrever(ParametrosFertil parametros, int modulo, int saida)
        {
            parametros.EnderecoModuloMotorProduto = modulo;
            parametros.EnderecoSaidaMotorProduto = saida;
        }
    }
}
