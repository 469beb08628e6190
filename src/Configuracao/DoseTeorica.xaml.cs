/*
 * Page for configuring theoretical doses whose work runs in its view model, plus a map view
 * (ShapeUI) that can show a user-chosen shapefile. The constructor stores the view model and makes
 * it the binding context before building the XAML, and RunAsync forwards to it. Importing asks for
 * a .shp file and then a .dbf file, parses the two together, and loads and centres the result. The
 * zoom and centre handlers call ShapeUI directly.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Fertil.BasicFertil.SeletorDeTemplate;
using Solribex.Mathematics.Infrastructure.Shapefile;
using Solribex.Mathematics.Model;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components.XamarinForms;
using Solribex.Presentation.View.UseCase;
using Solribex.Presentation.View.Layout.XamarinForms;
using Solribex.Validation;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Configuracao {

	/// <summary>
	/// Tela de configuração das doses teóricas
	/// </summary>
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DoseTeorica : ContentPage, PresenterBase<DoseTeoricaViewModel, Void, Void> {
	
		public DoseTeorica(DoseTeoricaViewModel viewModel) {

			Requires.NotNull(viewModel, nameof(viewModel));

			// The view model is set before InitializeComponent, so XAML elements inherit it as
			// their binding context when they are created.
			this.BindingContext = ModeloApresentacao = viewModel;
			InitializeComponent();
		}

		public DoseTeoricaViewModel ModeloApresentacao { get; }

		public void Dispose() { }

		/// <summary>
		/// The page adds no behaviour of its own here.
		/// </summary>
		public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default) {
			return ModeloApresentacao.RunAsync(input, context, cancellationToken);
		}

		private async void ImportarShape(object sender, EventArgs e) {

			// The map is cleared first, so if either pick is cancelled it stays empty rather than
			// keeping the previous shapefile.
			ShapeUI.Clear();

			// UWP file filters take the extension with its leading dot, and the other platforms
			// take it without.
			var fileTypeShp = new FilePickerFileType(
				new Dictionary<DevicePlatform, IEnumerable<string>>{
					{ DevicePlatform.iOS, new[] { "shp" } },
					{ DevicePlatform.Android, new[] { "shp" } },
					{ DevicePlatform.UWP, new[] { ".shp" } },
					{ DevicePlatform.macOS, new[] { "shp" } }
				});

			var fileTypeDbf = new FilePickerFileType(
				new Dictionary<DevicePlatform, IEnumerable<string>>{
					{ DevicePlatform.iOS, new[] { "dbf" } },
					{ DevicePlatform.Android, new[] { "dbf" } },
					{ DevicePlatform.UWP, new[] { ".dbf" } },
					{ DevicePlatform.macOS, new[] { "dbf" } }
				});

			var resultShape = await FilePicker.PickAsync(new PickOptions {
				PickerTitle = "Selecione um Arquivo .shp",
				FileTypes = fileTypeShp
			}).WithSync();

			// This picker opens even when the .shp pick above was cancelled.
			var resultAttributes = await FilePicker.PickAsync(new PickOptions {
				PickerTitle = "Selecione um Arquivo .dbf",
				FileTypes = fileTypeDbf
			}).WithSync();


			// The parser needs the geometry file and the attribute file together, so a cancelled
			// pick (null) on either skips loading.
			if (resultShape != null && resultAttributes != null) {
				var streamShape = await resultShape.OpenReadAsync().WithSync();
				var streamAttributes = await resultAttributes.OpenReadAsync().WithSync();

				var shapeMap = ShapefileParser.ReadShapeFile(streamShape, streamAttributes);

				ShapeUI.LoadShapefile(shapeMap);
				// Centring after loading brings the new shapes into view.
				ShapeUI.Centralize();
			}
		}

        private void ZoomIn(object sender, EventArgs e) {
			ShapeUI.ZoomIn();
        }

        private void ZoomOut(object sender, EventArgs e) {
			ShapeUI.ZoomOut();
        }

        private void Centralize(object sender, EventArgs e) {
			ShapeUI.Centralize();
        }
    }
}
