// Stand-in for the spreader's controller (a device, not rebuilt): the machine as a whole, its
// configuration and memory (settings of this stand-in) and the work sessions the app opens on it.
using System;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

namespace Solribex.Maquina.Controladores.ModeloAplicacao
{
    /// <summary>What drives the spreader.</summary>
    public enum Acionamento
    {
        MotorHidraulico,
        Nenhum
    }

    /// <summary>
    /// The machine's configuration. It is a setting of the stand-in: the host sets
    /// <see cref="Atual"/> before the app starts.
    /// </summary>
    public class ConfiguracaoDoDispositivo
    {
        public ConfiguracaoDoDispositivo(Acionamento acionamento, bool veiculoGuia, string memoria = null)
        {
            Acionamento = acionamento;
            VeiculoGuia = veiculoGuia;
            Memoria = memoria;
        }

        /// <summary>Hydraulic motor with a guidance vehicle.</summary>
        public static ConfiguracaoDoDispositivo Padrao { get; } = new ConfiguracaoDoDispositivo(Acionamento.MotorHidraulico, true);

        public static ConfiguracaoDoDispositivo Atual { get; set; } = Padrao;

        public Acionamento Acionamento { get; }

        /// <summary>True when a guidance vehicle is connected.</summary>
        public bool VeiculoGuia { get; }

        /// <summary>The file that keeps the controller's parameters between starts; none: each start begins from the defaults.</summary>
        public string Memoria { get; }

        public override string ToString() =>
            Acionamento == Acionamento.Nenhum ? "Nenhum" : VeiculoGuia ? "Motor hidráulico com veículo guia" : "Motor hidráulico";
    }

    /// <summary>The machine: its fertiliser controller and its guidance vehicle.</summary>
    public partial class Dispositivo
    {
        int sessoes;

        public Dispositivo() : this(ConfiguracaoDoDispositivo.Atual)
        {
        }

        public Dispositivo(ConfiguracaoDoDispositivo configuracao)
        {
            Configuracao = configuracao;
            ControladorFertil.Lembrar(configuracao.Memoria);
        }

        public ConfiguracaoDoDispositivo Configuracao { get; }

        public ModeloAplicacaoControladorFertilMotorHidraulico ControladorFertil { get; } = new ModeloAplicacaoControladorFertilMotorHidraulico();

        public ModeloAplicacaoControladorVeiculoGuia ControladorVeiculoGuia { get; } = new ModeloAplicacaoControladorVeiculoGuia();

        /// <summary>
        /// Opens a work session; with a guidance vehicle, the vehicle joins the fertiliser
        /// controller once the session is open (it answers after the request, on the caller's
        /// context), so whoever runs the session sees it join.
        /// </summary>
        public SessaoDoDispositivo AbrirSessao()
        {
            if (Configuracao.VeiculoGuia)
            {
                if (System.Threading.SynchronizationContext.Current is System.Threading.SynchronizationContext contexto)
                    contexto.Post(_ => ConectarVeiculoGuia(), null);
                else
                    ConectarVeiculoGuia();
            }
            return new SessaoDoDispositivo(++sessoes, Configuracao, DateTime.Now);
        }
    }
}

namespace Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados
{
    public class SessaoDoDispositivo
    {
        public SessaoDoDispositivo(int numero, Controladores.ModeloAplicacao.ConfiguracaoDoDispositivo configuracao, DateTime inicio)
        {
            Numero = numero;
            Configuracao = configuracao;
            Inicio = inicio;
        }

        public int Numero { get; }

        public Controladores.ModeloAplicacao.ConfiguracaoDoDispositivo Configuracao { get; }

        public DateTime Inicio { get; }
    }
}
