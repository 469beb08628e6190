/*
 * Points the shared address screen at the distribution disc by naming the two ParametrosFertil
 * fields that hold its module number and output number.
 */
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao
{
    /// <summary>The electronic address of the distribution disc.</summary>
    public class ConfiguracaoEnderecoDiscoViewModel : ModeloApresentacaoDeEndereco
    {
        public ConfiguracaoEnderecoDiscoViewModel(Dispositivo dispositivo) : base(dispositivo)
        {
        }

        /// <summary>
        /// Returns the pair as (module, output), the order in which Escrever takes the values.
        /// </summary>
        protected override (int modulo, int saida) Ler(ParametrosFertil parametros) =>
            (parametros.EnderecoModuloDisco, parametros.EnderecoSaidaDisco);

        protected override void Escrever(ParametrosFertil parametros, int modulo, int saida)
        {
            parametros.EnderecoModuloDisco = modulo;
            parametros.EnderecoSaidaDisco = saida;
        }
    }
}
