/*
 * Prepares the curved-blade grille CV1 (element code 4) in the shared ModuloPublico fields. Its
 * coefficient block differs from the double-deflection grilles: TERVEF is 1, and RA and fc are
 * non-zero. The width and height tables and the regul values are the same as for MHV.
 */
using System.Collections.Generic;

namespace Tortavel.Models
{
    public class OldRejillaLamaCurva : OldRejilla
    {
        public OldRejillaLamaCurva(string tipo) : base(tipo)
        {
            CreateList();
        }

        public OldRejillaLamaCurva(int tipo) : base(tipo)
        {
            CreateList();
        }

        void CreateList()
        {
            List = new List<PairElement>()
            {
                new PairElement("CV1", 4)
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
            // Only code 4 loads data. Other codes leave the shared coefficients untouched but
            // still rebuild the tables.
            if (QueElem == 4)
            {
                ModuloPublico.RM = 17.7;
                ModuloPublico.FK = 19.87;
                ModuloPublico.k1 = -8.54;
                ModuloPublico.K2 = 5.82;
                ModuloPublico.K3 = -86.5;
                ModuloPublico.TERVEF = 1;
                ModuloPublico.FP = 1.0;
                ModuloPublico.RA = 0.349;
                ModuloPublico.fc = 0.85;
                ModuloPublico.elemento = "REJILLA DE LAMAS CURVAS CV1";
                ModuloPublico.nomprec[0] = "CV1-";
                ModuloPublico.nomfoto = "CV1";
                ModuloPublico.descripcion = "";
                tmp = 0;
                ModuloPublico.RM2 = ModuloPublico.RM;
            }

            if (tmp == 0)
            {
                // Widths: 200 … 500 by 50, then 600 … 1000 by 100. The twelve values are followed
                // by -1 at lon[12].
                ModuloPublico.lon[0] = 200;
                double incr = 50;
                for (i = 1; i <= 11; i++)
                {
                    ModuloPublico.lon[i] = ModuloPublico.lon[i - 1] + incr;
                    if (ModuloPublico.lon[i] == 500)
                        incr = 100;
                }
                ModuloPublico.lon[12] = -1;
                // Heights: 100 … 400 by 50, then 500 … 1000 by 100. The thirteen values are
                // followed by -1 at alt[13].
                ModuloPublico.alt[0] = 100;
                incr = 50;
                for (i = 1; i <= 12; i++)
                {
                    ModuloPublico.alt[i] = ModuloPublico.alt[i - 1] + incr;
                    if (ModuloPublico.alt[i] == 400)
                        incr = 100;
                }
                ModuloPublico.alt[13] = -1;
            }

            // TERVEF is 1 for CV1, so quetiene is 1, the same as for the grilles with TERVEF 0.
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
