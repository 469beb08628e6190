/*
 * Adds to this content view a bindable property that carries its presentation view model and
 * reacts when that model changes.
 */
using Xamarin.Forms;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Principal.ModuloFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView
{
    public partial class ConteudoCentralNavegacaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView : ContentView
    {
        /// <summary>
        /// Registered under the name "Conteudo" with a null default and one-way binding, so values
        /// flow only from the source into this view; each change calls OnModeloApresentacaoChanged
        /// with the old and new values.
        /// </summary>
        public static readonly BindableProperty ModeloApresentacaoProperty =
            BindableProperty.Create("Conteudo", typeof(ConteudoCentralNavegacaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaViewModel), typeof(ConteudoCentralNavegacaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView), null, BindingMode.OneWay,
                propertyChanged: OnModeloApresentacaoChanged);
    }
}
