/*
 * Writes the narrow-profile MHV-MH-B grille (element code 615) into the shared ModuloPublico
 * fields. Its coefficients, width table, height table and regul values match MHV-MH. Only the
 * description, price prefix and photo key carry the -B variant.
 */
using System.Collections.Generic;

namespace Tortavel.Models
{
    public class OldRejillaDobleYSimpleDeflexionPerfilEstrecho : OldRejillaDobleDeflexionBase
    {
        public OldRejillaDobleYSimpleDeflexionPerfilEstrecho(string tipo) : base(tipo)
        {
            CreateList();
        }
        
        public OldRejillaDobleYSimpleDeflexionPerfilEstrecho(int tipo) : base(tipo)
        {
            CreateList();
        }

        private void CreateList()
        {
            List = new List<PairElement>()
            {
                new PairElement("MHV-MH-B", 615)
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
            // Any other code skips this block, and the coefficients and texts from the last
            // prepared element remain.
            if (QueElem == 615)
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
                ModuloPublico.elemento = "REJILLA LAMAS ORIENTABLES DOBLE Y SIMPLE DEFLEXIÓN PERFIL ESTRECHO MHV-MH-B";
                ModuloPublico.nomprec[0] = "MHV-MH-B-";
                ModuloPublico.nomfoto = "MHV-MH-B";
                ModuloPublico.descripcion = "";
                tmp = 0;
                ModuloPublico.RM2 = ModuloPublico.RM;
            }

            if (tmp == 0)
            {
                // The step changes to 100 at exactly 400. This gives 200 … 400 by 50 and 500 …
                // 1100 by 100, twelve widths ended by lon[12] = -1.
                ModuloPublico.lon[0] = 200;
                double incr = 50;
                for (i = 1; i <= 11; i++)
                {
                    ModuloPublico.lon[i] = ModuloPublico.lon[i - 1] + incr;
                    if (ModuloPublico.lon[i] == 400)
                        incr = 100;
                }
                ModuloPublico.lon[12] = -1;
                // Ten iterations give eleven heights: 100 … 400 by 50, then 500 … 800. The -1
                // marker sits at alt[11]. Code reading alt must stop at the -1 rather than at a
                // fixed count.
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

            // TERVEF is 0, so quetiene becomes 1.
            if (ModuloPublico.TERVEF == 2)
                ModuloPublico.quetiene = 0;
            else
                ModuloPublico.quetiene = 1;

            // These regul values are the same in every grille prepared in these files.
            ModuloPublico.regul[0] = 1.0;
            ModuloPublico.regul[1] = 2.5;
            ModuloPublico.regul[2] = 7.0;
            ModuloPublico.regul[3] = 0.0;
            ModuloPublico.regul[4] = 116.21956;
            ModuloPublico.regul[5] = -0.9433544;
        }
    }
}
