/*
 * Loads the catalogue data for the MHV and MVH double-deflection grilles into the static
 * ModuloPublico fields that later sizing reads. Preparar chooses the coefficient block by QueElem,
 * using the same codes that CreateList pairs with the model names. It then rebuilds the width
 * table lon and the height table alt, each ended by -1, and sets the fixed regul values.
 * Everything lives in shared static state, so each call overwrites what the previously prepared
 * element left there.
 */
using System.Collections.Generic;

namespace Tortavel.Models
{
    public class OldRejillaDobleDeflexion : OldRejillaDobleDeflexionBase
    {
        public OldRejillaDobleDeflexion(string tipo) : base(tipo)
        {
            CreateList();
        }

        public OldRejillaDobleDeflexion(int tipo) : base(tipo)
        {
            CreateList();
        }

        /// <summary>
        /// Codes 2 and 3 are the values Preparar's switch tests on QueElem.
        /// </summary>
        private void CreateList()
        {
            List = new List<PairElement>()
            {
                new PairElement("MHV", 2),
                new PairElement("MVH", 3)
            };
        }

        public override void Preparar()
        {
            int i;
            int tmp = 0;

            // These fields are reset before the switch, so values set by an earlier element, such
            // as the 0.03 Kpres of CLD, do not carry over.
            ModuloPublico.rejordif = 0;
            ModuloPublico.queelem = QueElem;
            ModuloPublico.Kpres = 0;
            ModuloPublico.KAlc = 0;

            // Both cases load identical coefficients and differ only in text, price prefix and
            // photo key. A QueElem other than 2 or 3 matches neither case, so RM, FK and the texts
            // keep the values of the last element prepared.
            switch (ModuloPublico.queelem)
            {
                case 2:
                    ModuloPublico.RM = 17.2;
                    ModuloPublico.FK = 13.472;
                    ModuloPublico.k1 = -14.8;
                    ModuloPublico.K2 = 9;
                    ModuloPublico.K3 = -139;
                    ModuloPublico.TERVEF = 0;
                    ModuloPublico.FP = 1;
                    ModuloPublico.RA = 0;
                    ModuloPublico.fc = 0;
                    ModuloPublico.elemento = "REJILLA DE LAMAS ORIENTABLES DOBLE DEFLEXIÓN MHV";
                    ModuloPublico.nomprec[0] = "MHV-";
                    ModuloPublico.nomfoto = "MHV";
                    ModuloPublico.descripcion = "";
                    tmp = 0;
                    ModuloPublico.RM2 = ModuloPublico.RM;
                    break;
                case 3:
                    ModuloPublico.RM = 17.2;
                    ModuloPublico.FK = 13.472;
                    ModuloPublico.k1 = -14.8;
                    ModuloPublico.K2 = 9;
                    ModuloPublico.K3 = -139;
                    ModuloPublico.TERVEF = 0;
                    ModuloPublico.FP = 1;
                    ModuloPublico.RA = 0;
                    ModuloPublico.fc = 0;
                    ModuloPublico.elemento = "REJILLA DE LAMAS ORIENTABLES DOBLE DEFLEXIÓN MVH";
                    ModuloPublico.nomprec[0] = "MVH-";
                    ModuloPublico.nomfoto = "MVH";
                    ModuloPublico.descripcion = "";
                    tmp = 0;
                    ModuloPublico.RM2 = ModuloPublico.RM;
                    break;
            }

            if (tmp == 0)
            {
                // Widths run from 200 to 500 in steps of 50, then from 600 to 1000 in steps of
                // 100. That gives twelve entries in lon[0..11], with -1 at lon[12] as the end
                // marker. The exact == 500 test works only because every sum is a whole number
                // held exactly in a double.
                ModuloPublico.lon[0] = 200;
                double incr = 50;
                for (i = 1; i <= 11; i++)
                {
                    ModuloPublico.lon[i] = ModuloPublico.lon[i - 1] + incr;
                    if (ModuloPublico.lon[i] == 500)
                        incr = 100;
                }
                ModuloPublico.lon[12] = -1;
                // Heights run from 100 to 400 in steps of 50, then from 500 to 1000 in steps of
                // 100: thirteen entries, with -1 at alt[13].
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

            // TERVEF was set to 0 above, so quetiene ends as 1.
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
