namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Configuracao
{
    
    
    public partial class ConfiguracaoDeControle : global::Xamarin.Forms.ContentPage, global::Solribex.Presentation.View.UseCase.PresenterBase<global::Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao.ConfiguracaoDeControleViewModel, Void, Void>, global::Solribex.Presentation.View.UseCase.LifecycleStep<Void, Void>, global::System.IDisposable, global::Solribex.Presentation.View.PresenterHandle
    {
        
        string global::Solribex.Presentation.View.PresenterHandle.Title
        { get => base.Title; }
        
        private void __InitComponentRuntime()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(ConfiguracaoDeControle));
            ConfiguracaoDeControleView = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.ContentPage>(this, "ConfiguracaoDeControleView");
        }
    }
}
