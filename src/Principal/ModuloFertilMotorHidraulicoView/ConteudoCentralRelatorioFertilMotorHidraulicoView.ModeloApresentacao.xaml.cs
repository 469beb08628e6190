/*
 * Declares, in one part of the partial content view, the bindable property that carries its
 * ConteudoCentralRelatorioFertilMotorHidraulicoViewModel, so a binding can supply the model and
 * have each new value reported to a static callback.
 */
using System;
using PropertyChanged;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilHidraulico;
using Solribex.Presentation.View.XamarinForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Principal.ModuloFertilMotorHidraulicoView
{
    public partial class ConteudoCentralRelatorioFertilMotorHidraulicoView : ContentView, IDisposable
    {
        #region BindableProperties
        /// <summary>
        /// Starts as null and flows one way from source to view; each change invokes
        /// OnModeloApresentacaoChanged.
        /// </summary>
        public static readonly BindableProperty ModeloApresentacaoProperty = BindableProperty.Create(
            propertyName: "Conteudo",
            returnType: typeof(ConteudoCentralRelatorioFertilMotorHidraulicoViewModel),
            declaringType: typeof(ConteudoCentralRelatorioFertilMotorHidraulicoView),
            defaultValue: null,
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: OnModeloApresentacaoChanged);

        #endregion
    }
}
