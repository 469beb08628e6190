/*
 * Chooses the display template for each controller configuration item. A manually filled item with
 * a positive PID count gets the defined-section template. Any other manually filled item gets the
 * section-list template. Items that are not manually filled get null.
 */
using System;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.DataStruct.Configuracao.Produto.Controlador;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Fertil.BasicFertil.SeletorDeTemplate
{
    public sealed partial class ControladorFertilTemplateSelector : DataTemplateSelector
    {
        public object       ConfigurarProdutoView                  { set; get; }
        public DataTemplate TemplateConfDoControladorComListaQuantSecao  { set; get; }
        public DataTemplate TemplateConfDoControladorComQuantSecaoDefinida { set; get; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // A null item or one not derived from AConfiguracaoAplicacaoDoControlador throws
            // instead of falling back to a template.
            if (item == null)
                throw new ArgumentNullException(nameof(item));

            var itemCast = item as AConfiguracaoAplicacaoDoControlador;
            if (itemCast == null)
                throw new InvalidCastException($"Erro ao tentar castar AConfiguracaoAplicacaoDoControlador. Do Tipo Atual {item.GetType().Name}");

            if (itemCast.PreenchimentoManual)
            {
                // For example, QuantidadePIDs 3 selects the defined-section template, while 0 or a
                // negative count selects the list template.
                if (itemCast.QuantidadePIDs > 0)
                    return TemplateConfDoControladorComQuantSecaoDefinida;
                else
                    return TemplateConfDoControladorComListaQuantSecao;
            }
            else
                return null;

        }
    }
}
