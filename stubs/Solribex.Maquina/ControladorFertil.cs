// Stand-in for the spreader's controller (a device, not rebuilt): it keeps the parameters and
// the state of the fertiliser application and applies the commands the app sends.
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using System.Xml.Serialization;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloBase.Controladores;
using Solribex.Maquina.Controladores.Mensagens.Fertil;
using Solribex.Mathematics.Model.Dimensions.Speed;

namespace Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloBase.Controladores
{
    /// <summary>Whether the controller is applying.</summary>
    public sealed class StatusControlador
    {
        public StatusControlador(bool status)
        {
            Status = status;
        }

        public bool Status { get; }
    }

    public class Secao
    {
        public Secao(int numero)
        {
            Numero = numero;
        }

        public int Numero { get; }

        public override string ToString() => $"Seção {Numero}";
    }

    /// <summary>The controller unit: its sections and its status, replaced on every change.</summary>
    public class Controlador : ModeloNotificavel
    {
        public ObservableCollection<Secao> Secoes { get; } = new ObservableCollection<Secao>();

        public StatusControlador StatusControlador { get; private set; } = new StatusControlador(false);

        internal void DefinirStatus(bool aplicando)
        {
            if (StatusControlador.Status != aplicando)
                StatusControlador = new StatusControlador(aplicando);
        }

        internal void DefinirQuantidadeDeSecoes(int quantidade)
        {
            while (Secoes.Count > quantidade)
                Secoes.RemoveAt(Secoes.Count - 1);
            while (Secoes.Count < quantidade)
                Secoes.Add(new Secao(Secoes.Count + 1));
        }
    }
}

namespace Solribex.Maquina.Controladores.Mensagens.Fertil
{
    /// <summary>The command the app sends to the controller: the dose to apply and the rate mode.</summary>
    public class ComandoFertil : ModeloNotificavel
    {
        public float DoseProduto1 { get; set; }

        public bool TaxaVariada { get; set; }
    }
}

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Fertil
{
    /// <summary>
    /// The controller's parameters. The app edits a copy (ParametrosEditavel) and sends it with
    /// ComandoAlteraParametro; the controller then applies it (Parametros).
    /// </summary>
    public partial class ParametrosFertil : ModeloNotificavel
    {
        public string NomeProdutoP1 { get; set; }

        public float LarguraDoImplemento { get; set; }

        public float? CapacidadeDoTanqueP1 { get; set; }

        public float? Dose1 { get; set; }

        public float? Dose2 { get; set; }

        public float? Dose3 { get; set; }

        public int QuantidadeDeSecoes { get; set; }

        /// <summary>Speed the application assumes while working, km/h.</summary>
        public float? VelocidadeTeoricaDeTrabalho { get; set; }

        /// <summary>Copies every value of the other parameters into these.</summary>
        public void CopiarDe(ParametrosFertil origem)
        {
            foreach (var propriedade in typeof(ParametrosFertil).GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanWrite))
                propriedade.SetValue(this, propriedade.GetValue(origem));
        }
    }

    /// <summary>Live readings of the application.</summary>
    public class SensoresFertil : ModeloNotificavel
    {
        public KilometrePerHour Velocidade { get; set; }

        public float DoseTeorica { get; set; }

        public float DoseReal { get; set; }

        public float DoseTeoricaUm { get; set; }

        public float DoseRealUm { get; set; }
    }

    public class IndicadoresFertil : ModeloNotificavel
    {
        /// <summary>Product in the tank, kg.</summary>
        public float QuantidadeProduto1 { get; set; }
    }

    public partial class ModeloAplicacaoControladorFertil : ModeloNotificavel
    {
        static readonly XmlSerializer Serializador = new XmlSerializer(typeof(ParametrosFertil));

        string memoria;

        public ModeloAplicacaoControladorFertil()
        {
            Parametros = new ParametrosFertil
            {
                NomeProdutoP1 = "Produto 1",
                LarguraDoImplemento = 12f,
                CapacidadeDoTanqueP1 = 1000f,
                Dose1 = 200f,
                Dose2 = 250f,
                Dose3 = 300f,
                QuantidadeDeSecoes = 2,
                VelocidadeTeoricaDeTrabalho = 8f
            };
            ParametrosEditavel = new ParametrosFertil();
            ParametrosEditavel.CopiarDe(Parametros);
            Controlador.DefinirQuantidadeDeSecoes(Parametros.QuantidadeDeSecoes);
            ComandoAlteraParametro = new ComandoDaMaquina(_ => AplicarParametros());
            ComandoAlterarComando = new ComandoDaMaquina(_ => AtualizarLeituras());
        }

        public ParametrosFertil Parametros { get; }

        public ParametrosFertil ParametrosEditavel { get; }

        public SensoresFertil Sensores { get; } = new SensoresFertil();

        public IndicadoresFertil Indicadores { get; } = new IndicadoresFertil();

        public Controlador Controlador { get; } = new Controlador();

        /// <summary>The command the controller applies; ComandoAlterarComando sends it.</summary>
        public ComandoFertil ComandoAtual { get; } = new ComandoFertil();

        public ICommand ComandoAlteraParametro { get; }

        public ICommand ComandoAlterarComando { get; }

        /// <summary>Drops the edits: the editable copy goes back to the applied parameters.</summary>
        public void DescartarEdicao() => ParametrosEditavel.CopiarDe(Parametros);

        /// <summary>Switches the application on or off.</summary>
        public void DefinirAplicacao(bool ligada)
        {
            Controlador.DefinirStatus(ligada);
            AtualizarLeituras();
        }

        /// <summary>
        /// The machine's memory: takes the parameters kept in the file when it exists, and keeps
        /// them there each time a change is applied. Without a file the parameters are not kept.
        /// </summary>
        internal void Lembrar(string arquivo)
        {
            if (File.Exists(arquivo))
            {
                using (var leitor = File.OpenRead(arquivo))
                    ParametrosEditavel.CopiarDe((ParametrosFertil)Serializador.Deserialize(leitor));
                AplicarParametros();
            }
            memoria = arquivo;
        }

        void AplicarParametros()
        {
            Parametros.CopiarDe(ParametrosEditavel);
            Controlador.DefinirQuantidadeDeSecoes(Parametros.QuantidadeDeSecoes);
            AtualizarLeituras();
            if (memoria != null)
                using (var escritor = File.Create(memoria))
                    Serializador.Serialize(escritor, Parametros);
        }

        /// <summary>
        /// The theoretical dose is the commanded one; the real dose and the speed are read only
        /// while the controller is applying.
        /// </summary>
        void AtualizarLeituras()
        {
            var dose = ComandoAtual.DoseProduto1;
            Sensores.DoseTeorica = Sensores.DoseTeoricaUm = dose;
            var aplicando = Controlador.StatusControlador.Status;
            Sensores.DoseReal = Sensores.DoseRealUm = aplicando ? dose * FatorDeEntrega() : 0f;
            Sensores.Velocidade = new KilometrePerHour(aplicando ? Parametros.VelocidadeTeoricaDeTrabalho ?? 0f : 0f);
        }
    }

    /// <summary>The controller of a spreader driven by a hydraulic motor.</summary>
    public class ModeloAplicacaoControladorFertilMotorHidraulico : ModeloAplicacaoControladorFertil
    {
    }
}
