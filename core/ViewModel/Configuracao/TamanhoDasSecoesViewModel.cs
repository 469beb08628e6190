using System;
using System.Globalization;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao
{
    /// <summary>
    /// Entry of the sections' width: it opens with the current value, Confirm hands back the text
    /// typed and Cancel hands back nothing.
    /// </summary>
    public class TamanhoDasSecoesViewModel<TIn, TOut> : PresentationModelBase<TIn, TOut>
    {
        public TamanhoDasSecoesViewModel()
        {
            BtnVoltar = new SynchronizedCommand(() => Finish(default));
            BtnConfirmar = new SynchronizedCommand(() => Finish((TOut)(object)ValorBindado));
        }

        public SynchronizedCommand BtnVoltar { get; }

        public SynchronizedCommand BtnConfirmar { get; }

        public string ValorBindado { get; set; }

        protected override void AoIniciar(TIn input) => ValorBindado = Convert.ToString(input, CultureInfo.CurrentCulture);
    }
}
