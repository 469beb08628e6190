// Stand-in for the tablet that hosts the app: it reads the screen as a tree of elements and
// acts on it as a finger would (tap, type, pick, back).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Host
{
    public sealed class Tela
    {
        static readonly MethodInfo enviarToque = typeof(TapGestureRecognizer).GetMethod("SendTapped", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

        readonly Assembly aplicativo;
        readonly List<Element> interativos = new List<Element>();

        public Tela(Assembly aplicativo)
        {
            this.aplicativo = aplicativo;
        }

        public Page Pagina => ((NavigationPage)Application.Current.MainPage).CurrentPage;

        public PopupPage PopUp => PopupNavigation.Instance.PopupStack.LastOrDefault();

        /// <summary>The page, and the popup over it; only the top one's elements are numbered.</summary>
        public string Mostrar()
        {
            interativos.Clear();
            nomes.Clear();
            var texto = new StringBuilder();
            var popup = PopUp;
            if (Pagina != null)
                Escrever(texto, Pagina, 0, new Dictionary<Element, string>(), popup == null);
            if (popup != null)
            {
                texto.AppendLine("── popup ──");
                Escrever(texto, popup, 0, new Dictionary<Element, string>(), true);
            }
            return texto.ToString();
        }

        public void Tocar(string alvo)
        {
            var elemento = Encontrar(alvo);
            if (!Habilitado(elemento))
                throw new InvalidOperationException($"'{alvo}' está desabilitado.");
            switch (elemento)
            {
                // Only Clicked and the button's Command run here; the Pressed and Released events
                // that a real tap on a Xamarin.Forms button also raises are not sent.
                case Button botao:
                    ((IButtonController)botao).SendClicked();
                    return;
                case CheckBox caixa:
                    caixa.IsChecked = !caixa.IsChecked;
                    return;
                case Switch chave:
                    chave.IsToggled = !chave.IsToggled;
                    return;
                case View vista when Toque(vista) is TapGestureRecognizer toque:
                    enviarToque.Invoke(toque, new object[] { vista });
                    return;
            }
            throw new InvalidOperationException($"'{alvo}' não recebe toque.");
        }

        public void Digitar(string alvo, string texto)
        {
            switch (Encontrar(alvo))
            {
                // The whole text arrives in one assignment, so TextChanged fires once rather than
                // per keystroke, and Completed is raised at once, as if the return key were
                // pressed, which a real keyboard does only when the user presses it; Focused and
                // Unfocused never fire here.
                case Entry entrada:
                    entrada.Text = texto;
                    entrada.SendCompleted();
                    return;
                case Editor editor:
                    // Unlike the Entry case, no Completed is raised for an Editor here, while
                    // Xamarin.Forms raises it when the user finishes editing.
                    editor.Text = texto;
                    return;
            }
            throw new InvalidOperationException($"'{alvo}' não é um campo de texto.");
        }

        public void Escolher(string alvo, string item)
        {
            if (!(Encontrar(alvo) is Picker lista))
                throw new InvalidOperationException($"'{alvo}' não é uma lista.");
            var itens = Itens(lista);
            var indice = itens.FindIndex(i => string.Equals(i, item, StringComparison.OrdinalIgnoreCase));
            if (indice < 0)
                throw new InvalidOperationException($"'{item}' não está na lista: {string.Join(" | ", itens)}.");
            lista.SelectedIndex = indice;
        }

        /// <summary>The hardware back button: the popup on top gets it first, then the page.</summary>
        public void Voltar()
        {
            var popup = PopUp;
            if (popup != null)
            {
                if (!popup.SendBackButtonPressed())
                    PopupNavigation.Instance.RemovePageAsync(popup);
                return;
            }
            Application.Current.MainPage.SendBackButtonPressed();
        }

        /// <summary>A tap outside the popup's content.</summary>
        public void Fora()
        {
            var popup = PopUp ?? throw new InvalidOperationException("Nenhum popup aberto.");
            popup.SendBackgroundClick();
        }

        Element Encontrar(string alvo)
        {
            Mostrar();
            if (int.TryParse(alvo, out var numero))
                return numero >= 1 && numero <= interativos.Count
                    ? interativos[numero - 1]
                    : throw new InvalidOperationException($"Não há elemento {numero}.");
            var exatos = interativos.Where(e => string.Equals(Rotulo(e), alvo.Trim(), StringComparison.OrdinalIgnoreCase)).ToList();
            var candidatos = exatos.Count > 0 ? exatos
                : interativos.Where(e => Rotulo(e)?.IndexOf(alvo.Trim(), StringComparison.OrdinalIgnoreCase) >= 0).ToList();
            if (candidatos.Count == 1)
                return candidatos[0];
            throw new InvalidOperationException(candidatos.Count == 0
                ? $"Nada na tela responde a '{alvo}'."
                : $"'{alvo}' é ambíguo: {string.Join(", ", candidatos.Select(c => $"[{interativos.IndexOf(c) + 1}] {Rotulo(c)}"))}.");
        }

        /// <summary>What a finger finds the element by: its own text, its name, else its children's text.</summary>
        string Rotulo(Element elemento)
        {
            var proprio = TextoDe(elemento);
            if (!string.IsNullOrWhiteSpace(proprio) && !(elemento is Entry) && !(elemento is Picker))
                return proprio.Trim();
            if (nomes.TryGetValue(elemento, out var nome))
                return nome;
            var filhos = string.Join(" ", Descendentes(elemento).Select(TextoDe).Where(t => !string.IsNullOrWhiteSpace(t)).Select(t => t.Trim()));
            return filhos.Length > 0 ? filhos : proprio;
        }

        readonly Dictionary<Element, string> nomes = new Dictionary<Element, string>();

        void Escrever(StringBuilder texto, Element elemento, int nivel, Dictionary<Element, string> nomesHerdados, bool numerar)
        {
            if (elemento is VisualElement visual && !visual.IsVisible)
                return;
            var nomesAqui = nomesHerdados;
            if (elemento.GetType().Assembly == aplicativo)
            {
                nomesAqui = new Dictionary<Element, string>(nomesHerdados);
                for (var tipo = elemento.GetType(); tipo != null && tipo.Assembly == aplicativo; tipo = tipo.BaseType)
                    foreach (var campo in tipo.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
                        if (typeof(Element).IsAssignableFrom(campo.FieldType) && campo.GetValue(elemento) is Element filho && !nomesAqui.ContainsKey(filho))
                            nomesAqui[filho] = campo.Name;
            }
            nomesAqui.TryGetValue(elemento, out var nome);
            if (nome != null)
                nomes[elemento] = nome;
            var proprio = TextoDe(elemento);
            var acao = Acao(elemento);
            var mostrar = elemento is Page || nome != null || !string.IsNullOrWhiteSpace(proprio) || acao != null;
            if (mostrar)
            {
                texto.Append(new string(' ', nivel * 2));
                if (acao != null && numerar)
                {
                    interativos.Add(elemento);
                    texto.Append('[').Append(interativos.Count).Append("] ");
                }
                texto.Append(elemento.GetType().Name);
                if (nome != null)
                    texto.Append(" #").Append(nome);
                if (!string.IsNullOrWhiteSpace(proprio))
                    texto.Append(" \"").Append(proprio.Trim()).Append('"');
                if (acao != null)
                    texto.Append(" (").Append(acao).Append(Habilitado(elemento) ? "" : ", desabilitado").Append(')');
                texto.AppendLine();
            }
            foreach (var filho in Filhos(elemento))
                Escrever(texto, filho, mostrar ? nivel + 1 : nivel, nomesAqui, numerar);
        }

        static IEnumerable<Element> Filhos(Element elemento) => ((IElementController)elemento).LogicalChildren;

        static IEnumerable<Element> Descendentes(Element elemento) =>
            Filhos(elemento).Where(f => !(f is VisualElement v) || v.IsVisible).SelectMany(f => new[] { f }.Concat(Descendentes(f)));

        static TapGestureRecognizer Toque(View vista) => vista.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();

        static string Acao(Element elemento)
        {
            switch (elemento)
            {
                case Button _:
                case CheckBox _:
                case Switch _:
                    return "tocar";
                case Entry _:
                case Editor _:
                    return "digitar";
                case Picker lista:
                    return "escolher: " + string.Join(" | ", Itens(lista));
                case View vista when Toque(vista) != null:
                    return "tocar";
                default:
                    return null;
            }
        }

        static bool Habilitado(Element elemento)
        {
            for (var e = elemento; e != null; e = e.Parent)
                if (e is VisualElement v && !v.IsEnabled)
                    return false;
            return true;
        }

        static List<string> Itens(Picker lista) =>
            lista.ItemsSource != null
                ? lista.ItemsSource.Cast<object>().Select(i => i?.ToString()).ToList()
                : lista.Items.ToList();

        static string TextoDe(Element elemento)
        {
            switch (elemento)
            {
                case Label rotulo:
                    return rotulo.FormattedText != null
                        ? string.Concat(rotulo.FormattedText.Spans.Select(s => s.Text))
                        : rotulo.Text;
                case Button botao:
                    return botao.Text;
                case Entry entrada:
                    return string.IsNullOrEmpty(entrada.Text) ? $"<{entrada.Placeholder}>" : entrada.Text;
                case Editor editor:
                    return editor.Text;
                case Picker lista:
                    return lista.SelectedItem?.ToString() ?? (lista.SelectedIndex >= 0 ? Itens(lista)[lista.SelectedIndex] : "<nenhum>");
                case CheckBox caixa:
                    return caixa.IsChecked ? "[x]" : "[ ]";
                case Switch chave:
                    return chave.IsToggled ? "[ligado]" : "[desligado]";
                default:
                    return null;
            }
        }
    }
}
