/*
 * Sets up the combined double- and single-deflection grille MHV-MH (element code 614) in the
 * shared ModuloPublico fields. It uses the double-deflection coefficients and regul values. Its
 * size tables are shorter in height than the other grilles: widths go up to 1100 and heights only
 * up to 800. The price prefix and photo key come from the model name.
 */
using System.Collections.Generic;

namespace Tortavel.Models
{
    public class OldRejillaDobleYSimpleDeflexion : OldRejillaDobleDeflexionBase
    {
        public OldRejillaDobleYSimpleDeflexion(string tipo) : base(tipo)
        {
            CreateList();
        }

        public OldRejillaDobleYSimpleDeflexion(int tipo) : base(tipo)
        {
            CreateList();
        }

        private void CreateList()
        {
            List = new List<PairElement>()
            {
                new PairElement("MHV-MH", 614)
            };
        }

        public override void Preparar()
        {
            int i;
            int tmp = 0;

            ModuloPublico.rejordif = 0;
            ModuloPublico.queelem = QueElem;
            ModuloPublico.Kpres = 0;
            ModuloPublico.KAlc = 0;
            // This tests QueElem directly rather than the copy just stored in
            // ModuloPublico.queelem. Both hold the same value at this point.
            if (QueElem == 614)
            {
                ModuloPublico.RM = 17.2;
                ModuloPublico.FK = 13.472;
                ModuloPublico.k1 = -14.8;
                ModuloPublico.K2 = 9;
                ModuloPublico.K3 = -139;
                ModuloPublico.TERVEF = 0;
                ModuloPublico.FP = 1;
                ModuloPublico.RA = 0;
                ModuloPublico.fc = 0;
                ModuloPublico.elemento = "REJILLA LAMAS ORIENTABLES DOBLE Y SIMPLE DEFLEXIÓN MHV-MH";
                ModuloPublico.nomprec[0] = "MHV-MH-";
                ModuloPublico.nomfoto = "MHV-MH";
                ModuloPublico.descripcion = "";
                tmp = 0;
                ModuloPublico.RM2 = ModuloPublico.RM;
            }

            if (tmp == 0)
            {
                // Widths: 200, 250, 300, 350, 400, then 500 … 1100. That is twelve entries in
                // lon[0..11], with -1 at lon[12].
                ModuloPublico.lon[0] = 200;
                double incr = 50;
                for (i = 1; i <= 11; i++)
                {
                    ModuloPublico.lon[i] = ModuloPublico.lon[i - 1] + incr;
                    if (ModuloPublico.lon[i] == 400)
                        incr = 100;
                }
                ModuloPublico.lon[12] = -1;
                // This loop stops at index 10, so heights are 100 … 400 by 50, then 500 … 800.
                // That gives eleven entries, and the end marker moves to alt[11] instead of
                // alt[13].
                ModuloPublico.alt[0] = 100;
                incr = 50;
                for (i = 1; i <= 10; i++)
                {
                    ModuloPublico.alt[i] = ModuloPublico.alt[i - 1] + incr;
                    if (ModuloPublico.alt[i] == 400)
                        incr = 100;
                }
                ModuloPublico.alt[11] = -1;
            }

            // TERVEF is 0 here, which makes quetiene 1.
            if (ModuloPublico.TERVEF == 2)
                ModuloPublico.quetiene = 0;
            else
                ModuloPublico.quetiene = 1;

            ModuloPublico.regul[0] = 1.0;
            ModuloPublico.regul[1] = 2.5;
            ModuloPublico.regul[2] = 7.0;
            ModuloPublico.regul[3] = 0.0;
            ModuloPublico.regul[4] = 116.21956;
            ModuloPublico.regul[5] = -0.9433544;
        }
    }
}
