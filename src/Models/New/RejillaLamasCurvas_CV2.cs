/*
 * Curved-blade return grille CV2. CV1 has the formulas of CH1, and CV2 is to CV1 what CH2 is to CH1:
 * the second row of blades takes 41.7 mm instead of 17.7 mm off the height, and the throw factor
 * is 2.797847 instead of 3.956753. Sizes come from RejillaRetornoLamasCurvas.
 */
using System;

namespace Tortavel.Models.New
{
    public class RejillaLamasCurvas_CV2 : RejillaRetornoLamasCurvas
    {
        public RejillaLamasCurvas_CV2(string nombre) : base(nombre)
        {
            TipoLamas = Models.TipoLamas.Lamas_Curvas_En_Dos_Direcciones;

            velocidad = (Q, H, L) => 1000 * Q / (1.25640 * L * H - 52.39188 * L - 22.23828 * H + 927.33628);
            presion = (Q, H, L) => 588000 * Math.Pow(Q, 2) / Math.Pow(1.25640 * L * H - 52.39188 * L - 22.23828 * H + 927.33628, 2);
            alcance = (Q, H, L) => 2.797847 * Q / Math.Sqrt(L * H - 41.7 * L - 17.7 * H + 738);
            ruido = (Q, H, L) => 92.213185 + 58.6 * Math.Log10(Q) - 45 * Math.Log10(L * H - 41.7 * L - 17.7 * H + 738);
        }
    }
}
