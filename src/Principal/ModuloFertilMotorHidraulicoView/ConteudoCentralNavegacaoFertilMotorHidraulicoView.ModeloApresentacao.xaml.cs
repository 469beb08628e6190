/*
 * Adds to the partial content view a bindable property holding the central navigation view model,
 * whose changes are routed to OnModeloApresentacaoChanged.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilHidraulico;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Principal.ModuloFertilMotorHidraulicoView
{
    public partial class ConteudoCentralNavegacaoFertilMotorHidraulicoView : ContentView
    {
        /// <summary>
        /// Registered under the Conteudo member's name, so change notifications report that name;
        /// with no default value given, it starts as null until a view model is assigned.
        /// </summary>
        public static readonly BindableProperty ModeloApresentacaoProperty = BindableProperty.Create(propertyName: nameof(Conteudo),
                                                                                    returnType: typeof(ConteudoCentralNavegacaoFertilMotorHidraulicoViewModel),
                                                                                    declaringType: typeof(ConteudoCentralNavegacaoFertilMotorHidraulicoView),
                                                                                    propertyChanged: OnModeloApresentacaoChanged);
    }
}
