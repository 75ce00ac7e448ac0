// TEMPORARY placeholder for the sel branch only; the duct branch writes the real DIFUS_Q.
// The lead deletes this file when merging. Contract: DatosSeleccion calls ElementoSeleccionado.
using System.Drawing;
using System.Windows.Forms;

namespace Tortavel
{
    public partial class DIFUS_Q : Form
    {
        public DIFUS_Q(PictureBox dibujo, Graphics grafico) { }

        /// <summary>The model chosen in DatosSeleccion (its full name with the size) and its pressure loss in Pa.</summary>
        public void ElementoSeleccionado(string modelo, double perdida) { }
    }
}
