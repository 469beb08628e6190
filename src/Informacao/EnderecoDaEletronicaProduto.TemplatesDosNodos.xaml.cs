/*
 * Builds the tappable boxes used as templates for the motor and cut nodes, which differ only in
 * corner radius, command path and tap handler. Each box shows its bound item as text, sends that
 * item as the command parameter and colours itself from the item's button states through a
 * converter looked up in resources.
 */
using System;
using System.Collections.Generic;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Xamarin.Forms;
namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Informacao
{
    public partial class EnderecoDaEletronicaProduto
    {
        /// <summary>
        /// Exposes the page's own Title through the interface.
        /// </summary>
        string PresenterHandle.Title => Title;

        private object CriarTemplateDoMotor()
        {
            return CriarCaixaDeConfiguracao(8f, "ModeloApresentacao.BtnConfiguracaoAvancadaMotor", TapProdutoEnderecoEletronica);
        }

        private object CriarTemplateDoCorte()
        {
            return CriarCaixaDeConfiguracao(0f, "ModeloApresentacao.BtnEnderecoCorte", TapCorteEndereco);
        }

        private ProportionalFrame CriarCaixaDeConfiguracao(float raioDoCanto, string caminhoDoComando, EventHandler aoTocar)
        {
            var toque = new TapGestureRecognizer();
            // The command path is resolved against the view object, while the parameter below is
            // the bound item itself.
            toque.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(caminhoDoComando, source: EnderecoDaEletronicaProdutoView));
            toque.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            // A tap both runs the bound command and raises this handler.
            toque.Tapped += aoTocar;

            var rotulo = new ProportionalLabel
            {
                StyleClass = new List<string> { "FonteLabelCaixaConfiguracao" }
            };
            rotulo.SetBinding(Label.TextProperty, new Binding("."));

            var caixa = new ProportionalFrame
            {
                CornerRadius = raioDoCanto,
                HasShadow = true,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Content = rotulo
            };
            caixa.SetBinding(VisualElement.BackgroundColorProperty, new Binding("EstadosDoBotao", converter: ObterConverterNodo()));
            caixa.GestureRecognizers.Add(toque);
            return caixa;
        }

        private IValueConverter ObterConverterNodo()
        {
            object recurso;
            // Page resources win over application ones; a found resource that is not an
            // IValueConverter returns null without checking the application.
            if (Resources != null && Resources.TryGetValue("ConverterNodo", out recurso))
                return recurso as IValueConverter;
            if (Application.Current != null && Application.Current.Resources != null
                && Application.Current.Resources.TryGetValue("ConverterNodo", out recurso))
                return recurso as IValueConverter;
            return null;
        }
    }
}
