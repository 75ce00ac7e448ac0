/*
 * Loads the narrow-profile curved-blade grilles CH1-B and CV1-B into the shared ModuloPublico
 * fields. Preparar selects the block by QueElem (3 or 4), using the codes CreateList pairs with
 * each name. It then rebuilds the -1-terminated size tables and the regul values. Both models use
 * the CV1 coefficients, so they differ from each other and from CV1 only in description, price
 * prefix and photo key.
 */
using System.Collections.Generic;

namespace Tortavel.Models
{
    public class OldRejillaLamaCurvaPerfilEstrecho : OldRejilla
    {
        public OldRejillaLamaCurvaPerfilEstrecho(string tipo) : base(tipo)
        {
            CreateList();
        }

        public OldRejillaLamaCurvaPerfilEstrecho(int tipo) : base(tipo)
        {
            CreateList();
        }

        /// <summary>
        /// Code 3 also names MVH in the double-deflection class, and code 4 names CV1. The meaning
        /// of a code depends on which class prepares it.
        /// </summary>
        private void CreateList()
        {
            List = new List<PairElement>()
            {
                new PairElement("CH1-B", 3),
                new PairElement("CV1-B", 4)
            };
        }

        public override void Preparar()
        {
            int i;
            int tmp = 0;

            // Resetting these fields first keeps a previous element's settings from carrying into
            // this preparation.
            ModuloPublico.rejordif = 0;
            ModuloPublico.queelem = QueElem;
            ModuloPublico.Kpres = 0;
            ModuloPublico.KAlc = 0;

            // Both cases share TERVEF 1, RA 0.349 and fc 0.85. A code other than 3 or 4 falls
            // through with no coefficients written.
            switch (QueElem)
            {
                case 3:
                    ModuloPublico.RM = 17.7;
                    ModuloPublico.FK = 19.87;
                    ModuloPublico.k1 = -8.54;
                    ModuloPublico.K2 = 5.82;
                    ModuloPublico.K3 = -86.5;
                    ModuloPublico.TERVEF = 1;
                    ModuloPublico.FP = 1.0;
                    ModuloPublico.RA = 0.349;
                    ModuloPublico.fc = 0.85;
                    ModuloPublico.elemento = "REJILLA DE LAMAS CURVAS PERFIL ESTRECHO CH1-B";
                    ModuloPublico.nomprec[0] = "CH1-B-";
                    ModuloPublico.nomfoto = "CH1-B";
                    ModuloPublico.descripcion = "";
                    tmp = 0;
                    ModuloPublico.RM2 = ModuloPublico.RM;
                    break;
                case 4:
                    ModuloPublico.RM = 17.7;
                    ModuloPublico.FK = 19.87;
                    ModuloPublico.k1 = -8.54;
                    ModuloPublico.K2 = 5.82;
                    ModuloPublico.K3 = -86.5;
                    ModuloPublico.TERVEF = 1;
                    ModuloPublico.FP = 1.0;
                    ModuloPublico.RA = 0.349;
                    ModuloPublico.fc = 0.85;
                    ModuloPublico.elemento = "REJILLA DE LAMAS CURVAS PERFIL ESTRECHO CV1-B";
                    ModuloPublico.nomprec[0] = "CV1-B-";
                    ModuloPublico.nomfoto = "CV1-B";
                    ModuloPublico.descripcion = "";
                    tmp = 0;
                    ModuloPublico.RM2 = ModuloPublico.RM;
                    break;
            }

            if (tmp == 0)
            {
                // The increment becomes 100 when lon hits exactly 500. This gives 200 … 500 by 50
                // and 600 … 1000 by 100, twelve widths, with -1 at lon[12].
                ModuloPublico.lon[0] = 200;
                double incr = 50;
                for (i = 1; i <= 11; i++)
                {
                    ModuloPublico.lon[i] = ModuloPublico.lon[i - 1] + incr;
                    if (ModuloPublico.lon[i] == 500)
                        incr = 100;
                }
                ModuloPublico.lon[12] = -1;
                // Heights grow by 50 until exactly 400, then by 100 up to 1000. That is thirteen
                // entries, with alt[13] = -1 as the terminator.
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

            // TERVEF is 1 in both cases, so quetiene ends as 1.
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
