using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components.XamarinForms;
using Solribex.Presentation.View.UseCase;
using static Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao.EstrategiaCalculoViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml.Diagnostics;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Configuracao
{
    public partial class DoseTeorica : ContentPage, PresenterBase<DoseTeoricaViewModel, Void, Void>, PresenterHandle
    {
        string PresenterHandle.Title => base.Title;

        void __InitComponentRuntime()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(DoseTeorica));
            DoseTeoricaView = this.FindByName<global::Xamarin.Forms.ContentPage>("DoseTeoricaView");
            TemplateCofigurarTaxas = this.FindByName<global::Xamarin.Forms.DataTemplate>("TemplateCofigurarTaxas");
            TemplateCofigurarDoses = this.FindByName<global::Xamarin.Forms.DataTemplate>("TemplateCofigurarDoses");
            controladorFertilTemplateSelector = this.FindByName<global::Solribex.Aplicacao.Fertil.BasicFertil.SeletorDeTemplate.ControladorFertilTemplateSelector>("controladorFertilTemplateSelector");
            ShapeUI = this.FindByName<global::Solribex.Presentation.View.Components.XamarinForms.ShapefileMapUI>("ShapeUI");
        }
    }
}
