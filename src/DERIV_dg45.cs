/*
 * Diálogo de la derivación simple a 45°: el de DERIV_dg90 con la rama a 45°.
 */
using System.Drawing;

namespace Tortavel
{
    public class DERIV_dg45 : DERIV_dg90
    {
        public DERIV_dg45(CalculoConductos calculoConductos, Graphics miGrafico) : base(calculoConductos, miGrafico, 45)
        {
            this.Name = "DERIV_dg45";
        }
    }
}
