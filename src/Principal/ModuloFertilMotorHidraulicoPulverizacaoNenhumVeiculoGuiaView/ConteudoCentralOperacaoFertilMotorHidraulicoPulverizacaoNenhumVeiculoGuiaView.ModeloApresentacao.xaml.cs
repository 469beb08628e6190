/*
 * Hosts a central operation area as a Xamarin.Forms content view that receives its view model
 * through a one-way bindable property, so Xamarin.Forms calls OnModeloApresentacaoChanged with the
 * old and new value whenever the view model is replaced.
 */
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia;

using Solribex.Presentation.View.Layout.XamarinForms.Controls;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using PropertyChanged;


namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Principal.ModuloFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView
{
    public partial class ConteudoCentralOperacaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView : ContentView
    {
        #region Propriedades

        /// <summary>
        /// Registered under the name produced by nameof(Conteudo), so bindings resolve it as
        /// "Conteudo" rather than by this field's name; one-way mode carries values only from the
        /// binding source into this view.
        /// </summary>
        public static readonly BindableProperty ModeloApresentacaoProperty =
            BindableProperty.Create(nameof(Conteudo), typeof(ConteudoCentralOperacaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaViewModel), typeof(ConteudoCentralOperacaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView), default(ConteudoCentralOperacaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaViewModel),
                                      defaultBindingMode: BindingMode.OneWay,
                                      propertyChanged: OnModeloApresentacaoChanged);

        #endregion

        #region Construtores

        public ConteudoCentralOperacaoFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView()
        {
            // Builds the child elements declared in the XAML, so it must run before any named
            // child is used.
            InitializeComponent();
        }

        #endregion

        #region Abstratos

        #endregion

        #region Virtuais

        #endregion

        #region Sobrescritos

        #endregion

        #region Publicos

        #endregion

        #region Internos

        #endregion

        #region Protegidos

        #endregion

        #region Privados

        #endregion

        #region Auxiliares
        #endregion

        #region Podem ser herdados

        #endregion

        #region Nao podem ser herdados

        #endregion
    }
}
