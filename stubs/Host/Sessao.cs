// Stand-in for the tablet that hosts the app: one run of the app on the host platform, driven
// by the commands a user types (and by the tests, the same way).
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Solribex.Aplicacao.Fertil.BasicFertil;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Host
{
    public sealed class Sessao
    {
        static Sessao atual;

        Sessao(ConfiguracaoDoDispositivo configuracao)
        {
            atual = this;
            Plataforma = Plataforma.Iniciar();
            while (PopupNavigation.Instance.PopupStack.Count > 0)
                PopupNavigation.Instance.PopAsync();
            while (FilePicker.Escolhas.TryDequeue(out _))
            {
            }
            ConfiguracaoDoDispositivo.Atual = configuracao ?? ConfiguracaoDoDispositivo.Padrao;
            App = new App();
            Tela = new Tela(typeof(App).Assembly);
        }

        static Sessao()
        {
            Log.Listeners.Add(new DelegateLogListener((categoria, mensagem) => atual?.Avisos.Add($"{categoria}: {mensagem}")));
        }

        public Plataforma Plataforma { get; }

        public App App { get; }

        public Tela Tela { get; }

        /// <summary>The run of the first screen; it ends when the user leaves it.</summary>
        public Task Execucao { get; private set; }

        /// <summary>What Xamarin.Forms reported, such as a binding to a member that does not exist.</summary>
        public List<string> Avisos { get; } = new List<string>();

        /// <summary>Starts the app at its main page.</summary>
        public static Sessao Iniciar(ConfiguracaoDoDispositivo configuracao = null) =>
            IniciarCom(app => app.Iniciar(), configuracao);

        /// <summary>Starts a screen of the app's other than the main page.</summary>
        public static Sessao IniciarCom(Func<App, Task> primeiraTela, ConfiguracaoDoDispositivo configuracao = null)
        {
            var sessao = new Sessao(configuracao);
            sessao.Execucao = primeiraTela(sessao.App);
            sessao.Processar();
            return sessao;
        }

        public bool Encerrada => Execucao.IsCompleted;

        /// <summary>Runs the main thread's pending work, then gives the screen.</summary>
        public string Mostrar()
        {
            Processar();
            return Tela.Mostrar();
        }

        public void Tocar(string alvo) => Agir(() => Tela.Tocar(alvo));

        public void Digitar(string alvo, string texto) => Agir(() => Tela.Digitar(alvo, texto));

        public void Escolher(string alvo, string item) => Agir(() => Tela.Escolher(alvo, item));

        public void Voltar() => Agir(Tela.Voltar);

        public void Fora() => Agir(Tela.Fora);

        /// <summary>Lets the main thread run for a while, so timers and delays move on.</summary>
        public void Esperar(TimeSpan tempo) => Plataforma.Laco.Processar(tempo);

        public void Processar() => Plataforma.Laco.Processar(TimeSpan.FromMilliseconds(30));

        void Agir(Action acao)
        {
            Processar();
            acao();
            Processar();
        }
    }
}
