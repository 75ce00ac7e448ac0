/*
 * Fills the shared ModuloPublico fields for the narrow-profile double-deflection grilles MHV-B and
 * MVH-B. Preparar matches QueElem against the codes listed by CreateList and writes that model's
 * coefficients, texts, price prefix and photo key. It then writes the -1-terminated size tables
 * and the regul values. The coefficients and tables are the same as for MHV and MVH. Only the
 * texts and keys tell the narrow profile apart.
 */
using System.Collections.Generic;

namespace Tortavel.Models
{
    public class OldRejillaDobleDeflexionPerfilEstrecho : OldRejillaDobleDeflexionBase
    {
        public OldRejillaDobleDeflexionPerfilEstrecho(string tipo) : base(tipo)
        {
            CreateList();
        }

        public OldRejillaDobleDeflexionPerfilEstrecho(int tipo) : base(tipo)
        {
            CreateList();
        }

        /// <summary>
        /// The codes 2 and 3 are reused from the MHV/MVH class. The class that runs Preparar, not
        /// the code alone, decides which model is loaded.
        /// </summary>
        private void CreateList()
        {
            List = new List<PairElement>()
            {
                new PairElement("MHV-B", 2),
                new PairElement("MVH-B", 3)
            };
        }

        public override void Preparar()
        {
            int i;
            int tmp = 0;

            // These fields are cleared first so that an earlier element's settings cannot leak
            // into this one.
            ModuloPublico.rejordif = 0;
            ModuloPublico.queelem = QueElem;
            ModuloPublico.Kpres = 0;
            ModuloPublico.KAlc = 0;

            // An unmatched QueElem skips both cases but still rebuilds the tables below. The
            // coefficients are then those of whichever element was prepared before.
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
                    ModuloPublico.elemento = "REJILLA DE LAMAS ORIENTABLES DOBLE DEFLEXIÓN PERFIL ESTRECHO MHV-B";
                    ModuloPublico.nomprec[0] = "MHV-B-";
                    ModuloPublico.nomfoto = "MHV-B";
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
                    ModuloPublico.elemento = "REJILLA DE LAMAS ORIENTABLES DOBLE DEFLEXIÓN PERFIL ESTRECHO MVH-B";
                    ModuloPublico.nomprec[0] = "MVH-B-";
                    ModuloPublico.nomfoto = "MVH-B";
                    ModuloPublico.descripcion = "";
                    tmp = 0;
                    ModuloPublico.RM2 = ModuloPublico.RM;
                    break;
            }

            if (tmp == 0)
            {
                // The step grows from 50 to 100 once lon reaches exactly 500, giving 200, 250 …
                // 500, 600 … 1000. That is twelve widths, and -1 at lon[12] marks the end.
                ModuloPublico.lon[0] = 200;
                double incr = 50;
                for (i = 1; i <= 11; i++)
                {
                    ModuloPublico.lon[i] = ModuloPublico.lon[i - 1] + incr;
                    if (ModuloPublico.lon[i] == 500)
                        incr = 100;
                }
                ModuloPublico.lon[12] = -1;
                // Heights step by 50 up to 400, then by 100 up to 1000. This gives thirteen
                // entries ended by alt[13] = -1.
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

            // With TERVEF at 0, quetiene is set to 1.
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
