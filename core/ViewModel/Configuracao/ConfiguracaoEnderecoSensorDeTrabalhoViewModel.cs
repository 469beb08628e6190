/*
 * Points the shared address screen at the work sensor by naming the two ParametrosFertil fields
 * that hold its module number and output number.
 */
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao
{
    /// <summary>The electronic address of the work sensor.</summary>
    public class ConfiguracaoEnderecoSensorDeTrabalhoViewModel : ModeloApresentacaoDeEndereco
    {
        public ConfiguracaoEnderecoSensorDeTrabalhoViewModel(Dispositivo dispositivo) : base(dispositivo)
        {
        }

        /// <summary>
        /// Returns the pair as (module, output), matching the order of Escrever's parameters.
        /// </summary>
        protected override (int modulo, int saida) Ler(ParametrosFertil parametros) =>
            (parametros.EnderecoModuloSensorDeTrabalho, parametros.EnderecoSaidaSensorDeTrabalho);

        protected override void Escrever(ParametrosFertil parametros, int modulo, int saida)
        {
            parametros.EnderecoModuloSensorDeTrabalho = modulo;
            parametros.EnderecoSaidaSensorDeTrabalho = saida;
        }
    }
}
