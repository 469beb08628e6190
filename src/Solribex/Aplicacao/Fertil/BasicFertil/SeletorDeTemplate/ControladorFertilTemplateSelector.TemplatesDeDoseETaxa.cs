/*
 * Declares the twelve template slots of a DataTemplateSelector, one per controller variant. Six
 * are for variable rate and six for fixed dose, and each group covers plain, cut, disc, disc with
 * cut, two motors, and disc with two motors. Callers fill the slots after construction, as the
 * dose page does in an object initializer.
 */
using Solribex.Aplicacao.Fertil.BasicFertil.Core.ViewModel.Configuracao;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Fertil.BasicFertil.SeletorDeTemplate
{
    public partial class ControladorFertilTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// The dose page points all six variable-rate slots at one shared rates template.
        /// </summary>
        public DataTemplate TaxaVariada { get; set; }
        public DataTemplate TaxaVariadaComCorte { get; set; }
        public DataTemplate TaxaVariadaComDisco { get; set; }
        public DataTemplate TaxaVariadaComDiscoComCorte { get; set; }
        public DataTemplate TaxaVariadaComDoisMotores { get; set; }
        public DataTemplate TaxaVariadaComDiscoComDoisMotores { get; set; }

        public DataTemplate Dose { get; set; }
        public DataTemplate DoseComCorte { get; set; }
        public DataTemplate DoseComDisco { get; set; }
        public DataTemplate DoseComDiscoComCorte { get; set; }
        public DataTemplate DoseComDoisMotores { get; set; }
        public DataTemplate DoseComDiscoComDoisMotores { get; set; }



        /// <summary>
        /// Every slot starts null, so a variant the caller leaves unassigned has no template.
        /// </summary>
        public ControladorFertilTemplateSelector()
        {
            TaxaVariada = null;
            TaxaVariadaComCorte = null;
            TaxaVariadaComDisco = null;
            TaxaVariadaComDiscoComCorte = null;
            TaxaVariadaComDoisMotores = null;
            TaxaVariadaComDiscoComDoisMotores = null;

            Dose = null;
            DoseComCorte = null;
            DoseComDisco = null;
            DoseComDiscoComCorte = null;
            DoseComDoisMotores = null;
            DoseComDiscoComDoisMotores = null;
        }

    }
}
