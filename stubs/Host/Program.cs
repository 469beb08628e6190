// Stand-in for the tablet that hosts the app: starts it on the host platform and takes the
// user's commands on standard input, printing the screen after each one.
using System;
using System.IO;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Maquina.Comunicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Xamarin.Essentials;

namespace Host
{
    public static class Program
    {
        const string Ajuda =
            "comandos: show | tap N|texto | type N|\"texto\" valor | pick N|\"texto\" item | back | outside | wait ms | file caminho | quit";

        public static int Main(string[] args)
        {
            var configuracao = ConfiguracaoDoDispositivo.Padrao;
            string usuario = null, memoria = null;
            for (var i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--config" when i + 1 < args.Length:
                        configuracao = Configuracao(args[++i]);
                        break;
                    case "--portas" when i + 1 < args.Length:
                        PortasSeriais.Detectadas = args[++i].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        break;
                    case "--maquina" when i + 1 < args.Length:
                        memoria = args[++i];
                        break;
                    case "--login":
                        usuario = i + 1 < args.Length && !args[i + 1].StartsWith("--") ? args[++i] : "operador";
                        break;
                    default:
                        Console.Error.WriteLine($"opção desconhecida: {args[i]}");
                        Console.Error.WriteLine("uso: Host [--config guia|hidraulico|nenhum] [--portas COM1,COM2] [--login [usuario]] [--maquina arquivo]");
                        return 2;
                }
            }
            configuracao = new ConfiguracaoDoDispositivo(configuracao.Acionamento, configuracao.VeiculoGuia, memoria);

            var sessao = usuario == null ? Sessao.Iniciar(configuracao) : Entrar(usuario, configuracao);
            Console.WriteLine($"Máquina: {configuracao}. {Ajuda}");
            Console.Write(sessao.Mostrar());
            string linha;
            while (!sessao.Encerrada && (linha = Console.ReadLine()) != null)
            {
                var (comando, alvo, valor) = Separar(linha.Trim());
                var tudo = valor.Length > 0 ? alvo + " " + valor : alvo;
                try
                {
                    switch (comando)
                    {
                        case "": case "show": break;
                        case "tap": sessao.Tocar(tudo); break;
                        case "type": sessao.Digitar(alvo, valor); break;
                        case "pick": sessao.Escolher(alvo, valor); break;
                        case "back": sessao.Voltar(); break;
                        case "outside": sessao.Fora(); break;
                        case "wait": sessao.Esperar(TimeSpan.FromMilliseconds(int.Parse(alvo))); break;
                        case "file": EscolherArquivo(tudo); break;
                        case "quit": return 0;
                        default: Console.WriteLine(Ajuda); continue;
                    }
                }
                catch (Exception e) when (!(e is OutOfMemoryException))
                {
                    Console.WriteLine($"erro: {e.GetBaseException().Message}");
                }
                foreach (var aviso in sessao.Avisos)
                    Console.Error.WriteLine($"aviso: {aviso}");
                sessao.Avisos.Clear();
                if (!sessao.Encerrada)
                    Console.Write(sessao.Mostrar());
            }
            Console.WriteLine("Aplicativo encerrado.");
            return 0;
        }

        /// <summary>The sign-in: the user's session starts the main menu (Root), in operation.</summary>
        public static Sessao Entrar(string usuario, ConfiguracaoDoDispositivo configuracao = null) =>
            Sessao.IniciarCom(app => app.Contexto.RunAsync<RootViewModel, (SessaoUsuario sessaoUsuario, bool operacao), Void>(
                (new SessaoUsuario(usuario), true)), configuracao);

        /// <summary>The machine's configuration by its --config name.</summary>
        public static ConfiguracaoDoDispositivo Configuracao(string nome)
        {
            switch (nome)
            {
                case "guia": return new ConfiguracaoDoDispositivo(Acionamento.MotorHidraulico, true);
                case "hidraulico": return new ConfiguracaoDoDispositivo(Acionamento.MotorHidraulico, false);
                case "nenhum": return new ConfiguracaoDoDispositivo(Acionamento.Nenhum, false);
                default: throw new ArgumentException($"configuração desconhecida: {nome} (guia, hidraulico ou nenhum)");
            }
        }

        /// <summary>"file mapa.shp": the file the user picks in the next file dialog (the next after it, and so on).</summary>
        static void EscolherArquivo(string caminho)
        {
            if (!File.Exists(caminho))
                throw new FileNotFoundException($"arquivo não encontrado: {caminho}");
            FilePicker.Escolhas.Enqueue(Path.GetFullPath(caminho));
        }

        /// <summary>"tap 3", "type 2 Adubo", "type \"Nome do produto\" Adubo".</summary>
        static (string comando, string alvo, string valor) Separar(string linha)
        {
            var espaco = linha.IndexOf(' ');
            if (espaco < 0)
                return (linha, "", "");
            var comando = linha.Substring(0, espaco);
            var resto = linha.Substring(espaco + 1).Trim();
            if (resto.StartsWith("\""))
            {
                var fim = resto.IndexOf('"', 1);
                if (fim > 0)
                    return (comando, resto.Substring(1, fim - 1), resto.Substring(fim + 1).Trim());
            }
            var partes = resto.Split(new[] { ' ' }, 2);
            return (comando, partes[0], partes.Length > 1 ? partes[1] : "");
        }
    }
}
