using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia;
using Solribex.Presentation.View.Components.XamarinForms.Maquina.Components;
using PropertyChanged;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Principal.ModuloFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView
{
    public partial class ConteudoCentralRelatorioFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView : ContentView
    {
        #region BindableProperties

        #region Modelo de apresentação

        /// <summary>
        /// Bindable Modelo de Apresentação.
        /// </summary>
        public static readonly BindableProperty ModeloApresentacaoProperty = BindableProperty.Create(
            propertyName: "Conteudo",
            returnType: typeof(ConteudoCentralRelatorioFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaViewModel),
            declaringType: typeof(ConteudoCentralRelatorioFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView),
            defaultValue: null,
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: OnModeloApresentacaoChanged);


        #endregion

        #endregion
    }
}
