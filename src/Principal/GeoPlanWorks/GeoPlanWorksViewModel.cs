/*
 * Keeps a one-time initialization flag for a view model: the constructor sets it false, and
 * InitializeData sets it true on its first call, while repeated calls change nothing.
 */
using Solribex.Aplicacao.Fertil.BasicFertil.View.Principal;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Solribex.Mathematics.Model.GeoMapping;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Fertil.BasicFertil.View.Principal.GeoPlanWorks
{
    public class GeoPlanWorksViewModel
    {
        /// <summary>
        /// Once true, it stays true, because no member sets it back to false.
        /// </summary>
        private bool inicializado;

        public GeoPlanWorksViewModel()
        {
            inicializado = false;
        }

        public void InitializeData()
        {
            if (!inicializado)
            {
                inicializado = true;
            }
        }

        public void AlterarBooleanos()
        {
        }

        public void LimparShapes()
        {
        }

        public void AdicionarShape(ShapeMap shapeMap)
        {
        }
    }
}
