// Stand-in for the maker's layout library: an image read from an embedded resource of any loaded
// assembly (replacement, plain Xamarin.Forms views). A resource that no assembly holds shows nothing.
using System;
using System.Linq;
using System.Reflection;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls
{
    public class ImageSolribex : ContentView
    {
        public static readonly BindableProperty SourceProperty =
            BindableProperty.Create(nameof(Source), typeof(ImageSource), typeof(ImageSolribex), null,
                propertyChanged: (b, o, n) => ((ImageSolribex)b).Carregar());

        public static readonly BindableProperty SourcePathProperty =
            BindableProperty.Create(nameof(SourcePath), typeof(string), typeof(ImageSolribex), null,
                propertyChanged: (b, o, n) => ((ImageSolribex)b).Carregar());

        /// <summary>The embedded resource name, e.g. "Empresa.App.Imagens.icone.png", as a file source.</summary>
        public ImageSource Source
        {
            get => (ImageSource)GetValue(SourceProperty);
            set => SetValue(SourceProperty, value);
        }

        /// <summary>Same as Source; when both are set, SourcePath wins.</summary>
        public string SourcePath
        {
            get => (string)GetValue(SourcePathProperty);
            set => SetValue(SourcePathProperty, value);
        }

        void Carregar()
        {
            var nome = string.IsNullOrEmpty(SourcePath) ? (Source as FileImageSource)?.File : SourcePath;
            var assembly = string.IsNullOrEmpty(nome) ? null : AssemblyCom(nome);
            Content = assembly == null
                ? null
                : new Image { Source = ImageSource.FromStream(() => assembly.GetManifestResourceStream(nome)) };
        }

        static Assembly AssemblyCom(string recurso) =>
            AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => !a.IsDynamic)
                .FirstOrDefault(a => a.GetManifestResourceNames().Contains(recurso));
    }
}
