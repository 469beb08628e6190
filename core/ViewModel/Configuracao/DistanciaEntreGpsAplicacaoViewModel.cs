using System;
using System.Globalization;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao
{
    /// <summary>
    /// Entry of the distance from the GPS to the application: it opens with the current value,
    /// Confirm hands back the text typed and Cancel hands back nothing.
    /// </summary>
    public class DistanciaEntreGpsAplicacaoViewModel<TIn, TOut> : PresentationModelBase<TIn, TOut>
    {
        public DistanciaEntreGpsAplicacaoViewModel()
        {
            BtnVoltar = new SynchronizedCommand(() => Finish(default));
            BtnConfirmar = new SynchronizedCommand(() => Finish((TOut)(object)NumDistanciaGps));
        }

        public SynchronizedCommand BtnVoltar { get; }

        public SynchronizedCommand BtnConfirmar { get; }

        public string NumDistanciaGps { get; set; }

        protected override void AoIniciar(TIn input) => NumDistanciaGps = Convert.ToString(input, CultureInfo.CurrentCulture);
    }
}
