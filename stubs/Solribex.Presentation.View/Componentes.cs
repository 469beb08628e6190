// Replacement for the maker's presentation library: the models that the buttons, bars, menus
// and the module selector show. The controls of the layout library draw them.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Input;
using PropertyChanged;

namespace Solribex.Presentation.View.Collections
{
    public class SimpleObservableRangeCollection<T> : ObservableCollection<T>
    {
    }
}

namespace Solribex.Presentation.View.Components.Seletor
{
    /// <summary>What the module selector control shows: the bars, the status bar and the content.</summary>
    public interface IModeloApresentacaoSeletor : INotifyPropertyChanged
    {
        Components.ModeloApresentacaoBarraStatus BarraStatus { get; }

        Components.ModeloApresentacaoBarraBotoesInterativos BarraGrupoTelas { get; }

        Components.ModeloApresentacaoBarraBotoesInterativos BarraTelas { get; }

        IModeloApresentacaoConteudoPrincipal ConteudoAtual { get; }

        bool BarrasLateraisVisiveis { get; }
    }

    /// <summary>A content the selector can show in its centre.</summary>
    public interface IModeloApresentacaoConteudoPrincipal
    {
    }

    public interface IItemLog
    {
    }
}

namespace Solribex.Presentation.View.Components
{
    /// <summary>Base of the models a control draws; the weaver raises PropertyChanged from the setters.</summary>
    public abstract class ModeloNotificavel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public class ModeloApresentacaoBotaoInterativo : ModeloNotificavel
    {
        public ModeloApresentacaoBotaoInterativo(ICommand comando, string urlImagem, string descricao, object propriedadeModelo = null, bool animar = false)
        {
            Comando = comando;
            Imagem = urlImagem;
            Titulo = descricao;
            PropriedadeModelo = propriedadeModelo;
            Animar = animar;
        }

        protected ModeloApresentacaoBotaoInterativo(ICommand comando, object propriedadeModelo)
        {
            Comando = comando;
            PropriedadeModelo = propriedadeModelo;
        }

        public ICommand Comando { get; set; }

        public string Imagem { get; set; }

        public string Titulo { get; set; }

        public object PropriedadeModelo { get; set; }

        public bool Animar { get; set; }

        public bool Habilitado { get; set; } = true;

        public bool EfeitoPressionado { get; set; } = true;

        /// <summary>A tap on the button: an enabled button runs its command.</summary>
        public virtual void Acionar()
        {
            if (Habilitado && (Comando?.CanExecute(PropriedadeModelo) ?? false))
                Comando.Execute(PropriedadeModelo);
        }
    }

    /// <summary>A button that stays selected; in a bar, single-selection buttons exclude each other.</summary>
    public class ModeloApresentacaoBotaoInterativoSelecionavel : ModeloApresentacaoBotaoInterativo
    {
        public ModeloApresentacaoBotaoInterativoSelecionavel(ICommand comando, object propriedadeModelo, bool permitirSelecaoUnica = false)
            : base(comando, propriedadeModelo)
        {
            PermitirSelecaoUnica = permitirSelecaoUnica;
        }

        public ModeloApresentacaoBotaoInterativoSelecionavel(ICommand comando, string urlImagem, string urlImagemSelecionado, string descricao, string titulo, object propriedadeModelo = null, bool animar = false)
            : base(comando, urlImagem, titulo ?? descricao, propriedadeModelo, animar)
        {
            ImagemSelecionado = urlImagemSelecionado;
        }

        public string ImagemSelecionado { get; set; }

        public bool Selecionado { get; set; }

        public bool PermitirSelecaoUnica { get; }

        public override void Acionar()
        {
            if (!Habilitado)
                return;
            Selecionado = true;
            base.Acionar();
        }
    }

    /// <summary>A button with a released and a pressed look.</summary>
    public class ModeloApresentacaoBotaoInterativoBiFasico : ModeloApresentacaoBotaoInterativo
    {
        public ModeloApresentacaoBotaoInterativoBiFasico(ICommand comando, object propriedadeModelo)
            : base(comando, propriedadeModelo)
        {
        }

        public string ImagemSelecionado { get; set; }

        public bool Selecionado { get; set; }
    }

    /// <summary>The power button: Selecionado shows whether the application is on.</summary>
    public class ModeloApresentacaoBotaoPower : ModeloApresentacaoBotaoInterativo, IDisposable
    {
        public ModeloApresentacaoBotaoPower() : base(null, null)
        {
            Titulo = "Power";
        }

        public bool Selecionado { get; set; }

        public void Dispose() => (Comando as IDisposable)?.Dispose();
    }

    /// <summary>
    /// A bar of interactive buttons in fixed slots (a null slot stays empty).
    /// </summary>
    public class ModeloApresentacaoBarraBotoesInterativos : ModeloNotificavel
    {
        public ModeloApresentacaoBarraBotoesInterativos(List<ModeloApresentacaoBotaoInterativo> botoes)
        {
            SubstituirTodosBotoes(new List<ModeloApresentacaoBotaoInterativoSelecionavel>(), botoes);
        }

        public ObservableCollection<ModeloApresentacaoBotaoInterativoSelecionavel> BotoesSelecionaveis { get; private set; }

        public ObservableCollection<ModeloApresentacaoBotaoInterativo> BotoesInterativos { get; private set; }

        public void SubstituirTodosBotoes(List<ModeloApresentacaoBotaoInterativoSelecionavel> selecionaveis, List<ModeloApresentacaoBotaoInterativo> botoes)
        {
            foreach (var botao in Unicos())
                botao.PropertyChanged -= AoMudarSelecao;
            BotoesSelecionaveis = new ObservableCollection<ModeloApresentacaoBotaoInterativoSelecionavel>(selecionaveis);
            BotoesInterativos = new ObservableCollection<ModeloApresentacaoBotaoInterativo>(botoes);
            foreach (var botao in Unicos())
                botao.PropertyChanged += AoMudarSelecao;
        }

        IEnumerable<ModeloApresentacaoBotaoInterativoSelecionavel> Unicos() =>
            (BotoesSelecionaveis ?? Enumerable.Empty<ModeloApresentacaoBotaoInterativo>())
                .Concat(BotoesInterativos ?? Enumerable.Empty<ModeloApresentacaoBotaoInterativo>())
                .OfType<ModeloApresentacaoBotaoInterativoSelecionavel>()
                .Where(b => b.PermitirSelecaoUnica);

        void AoMudarSelecao(object sender, PropertyChangedEventArgs e)
        {
            var selecionado = (ModeloApresentacaoBotaoInterativoSelecionavel)sender;
            if (e.PropertyName != nameof(selecionado.Selecionado) || !selecionado.Selecionado)
                return;
            foreach (var outro in Unicos().Where(b => b != selecionado))
                outro.Selecionado = false;
        }
    }

    public enum EstadoIconeBarraStatus
    {
        Desativado,
        Sincronizando,
        Ativado
    }

    public class ModeloApresentacaoIconeBarraStatus : ModeloNotificavel
    {
        readonly Dictionary<EstadoIconeBarraStatus, string> imagens;

        public ModeloApresentacaoIconeBarraStatus(Dictionary<EstadoIconeBarraStatus, string> imagens)
        {
            this.imagens = imagens;
        }

        public EstadoIconeBarraStatus Estado { get; set; }

        [DependsOn(nameof(Estado))]
        public string Imagem => imagens.TryGetValue(Estado, out var imagem) ? imagem : null;
    }

    public class ModeloApresentacaoBarraStatus : ModeloNotificavel
    {
        public ModeloApresentacaoBarraStatus(SynchronizationContext synchronizationContext, Collections.SimpleObservableRangeCollection<ModeloApresentacaoIconeBarraStatus> icones, string titulo)
        {
            Icones = icones;
            Titulo = titulo;
        }

        public ObservableCollection<ModeloApresentacaoIconeBarraStatus> Icones { get; }

        public string Titulo { get; set; }
    }
}

namespace Solribex.Presentation.View.Components.Application
{
    public interface IModeloApresentacaoItemMenu
    {
        string Texto { get; }

        /// <summary>The submenu the item opens, or null for an item that runs a command.</summary>
        ModeloApresentacaoMenuContexto Submenu { get; }

        void Acionar();
    }

    public class ModeloApresentacaoItemMenu : IModeloApresentacaoItemMenu
    {
        public ModeloApresentacaoItemMenu(ICommand comando, string texto, string urlImagem = null)
        {
            Comando = comando;
            Texto = texto;
            Imagem = urlImagem;
        }

        public ModeloApresentacaoItemMenu(ModeloApresentacaoMenuContexto submenu, string texto)
        {
            Submenu = submenu;
            Texto = texto;
        }

        public ICommand Comando { get; }

        public string Texto { get; }

        public string Imagem { get; }

        public ModeloApresentacaoMenuContexto Submenu { get; }

        public void Acionar()
        {
            if (Comando?.CanExecute(null) ?? false)
                Comando.Execute(null);
        }
    }

    public class ModeloApresentacaoMenuContexto
    {
        public ModeloApresentacaoMenuContexto(ObservableCollection<IModeloApresentacaoItemMenu> itens, string titulo, string urlImagem = null)
        {
            Itens = itens;
            Titulo = titulo;
            Imagem = urlImagem;
        }

        public ObservableCollection<IModeloApresentacaoItemMenu> Itens { get; }

        public string Titulo { get; }

        public string Imagem { get; }
    }

    public interface IModeloApresentacaoDadoBotaoInterativoMenu
    {
        string Unidade { get; }

        string Imagem { get; }

        string Valor { get; }
    }

    public class ModeloApresentacaoDadoBotaoInterativoMenu : IModeloApresentacaoDadoBotaoInterativoMenu
    {
        public ModeloApresentacaoDadoBotaoInterativoMenu(string unidade, string imagem, string valor)
        {
            Unidade = unidade;
            Imagem = imagem;
            Valor = valor;
        }

        public string Unidade { get; }

        public string Imagem { get; }

        public string Valor { get; }
    }

    /// <summary>A tile that shows some readings and opens its context menu when tapped.</summary>
    public class ModeloApresentacaoBotaoInterativoMenu : ModeloNotificavel
    {
        public ModeloApresentacaoBotaoInterativoMenu(ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu> dados)
        {
            Dados = dados;
        }

        public ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu> Dados { get; }

        public string Imagem { get; set; }

        public string Titulo { get; set; }

        public ModeloApresentacaoMenuContexto MenuContexto { get; set; }
    }
}
