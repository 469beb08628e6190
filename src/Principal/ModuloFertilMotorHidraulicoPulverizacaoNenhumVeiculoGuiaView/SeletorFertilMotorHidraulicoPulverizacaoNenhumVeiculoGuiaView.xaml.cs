/*
 * Hosts a Xamarin.Forms view over a selector presentation model, handing the model and a
 * synchronization context to the base class. Its two event handlers only clear model visibility
 * flags, one for the normal state and one for the critical alarm.
 */
using System;
using System.Threading;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Principal.ModuloFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Principal.ModuloFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SeletorFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView :
        SeletorConfiguracaoApresentacaoFertil<SeletorFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia>
    {
        public SeletorFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuiaView(
            SeletorFertilMotorHidraulicoPulverizacaoNenhumVeiculoGuia modeloApresentacao,
            SynchronizationContext synchronizationContext)
            : base(modeloApresentacao, synchronizationContext)
        {
            // Builds the XAML-defined content after the base constructor has stored the model and
            // context.
            InitializeComponent();
        }

        /// <summary>
        /// Model property changes trigger no work in this view.
        /// </summary>
        protected override void ModeloApresentacaoOnPropertyChanged(object sender,
            System.ComponentModel.PropertyChangedEventArgs e)
        {
        }

        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // Writes only when the flag is true, so a tap while already hidden leaves the model
            // untouched.
            if (ModeloApresentacao.Visivel)
                ModeloApresentacao.Visivel = false;
        }

        private void Alarme_Critico(object sender, EventArgs e)
        {
            // Same guard for the critical flag.
            if (ModeloApresentacao.VisivelCritico)
            {
                ModeloApresentacao.VisivelCritico = false;
            }
        }
    }
}
