using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Configuracao
{
    public partial class ConfigurarProduto : ContentPage, PresenterBase<ConfigurarProdutoViewModel, Void, Void>, LifecycleStep<Void, Void>, System.IDisposable, PresenterHandle
    {
    }
}
