/*
 * Fills ModuloPublico for the regulation damper CLD (element code 200). It sets a wider set of
 * fields than the grilles: rejordif 3, k4, a0 and q0, and a non-zero Kpres. quetiene is fixed at 0
 * directly. Its size tables are built by counting up to exact end values rather than over a fixed
 * number of steps.
 */
using System.Collections.Generic;

namespace Tortavel.Models
{
    public class OldCompuertaRegulacion : OldCompuerta
    {
        public OldCompuertaRegulacion(string tipo) : base(tipo)
        {
            CreateList();
        }

        public OldCompuertaRegulacion(int tipo) : base(tipo)
        {
            CreateList();
        }

        void CreateList()
        {
            List = new List<PairElement>()
            {
                new PairElement("CLD", 200)
            };
        }

        public override void Preparar()
        {
            // quetiene is assigned 0 outright, without the TERVEF test the grilles use.
            ModuloPublico.rejordif = 3;
            ModuloPublico.queelem = QueElem;
            ModuloPublico.quetiene = 0;
            ModuloPublico.RM = 0.0;
            ModuloPublico.FK = 0.0;
            ModuloPublico.k1 = 0.0;
            ModuloPublico.K2 = 0.0;
            ModuloPublico.K3 = 0.0;
            ModuloPublico.k4 = 0.0;
            ModuloPublico.TERVEF = 0;
            ModuloPublico.FP = 1.0416666666666667;
            ModuloPublico.RA = 1;
            ModuloPublico.fc = 1;
            ModuloPublico.a0 = 1;
            ModuloPublico.q0 = 200;
            ModuloPublico.KAlc = 0;
            ModuloPublico.elemento = "COMPUERTA DE REGULACIÓN CLD";
            ModuloPublico.Kpres = 0.03;
            ModuloPublico.nomprec[0] = "CLD-";
            ModuloPublico.nomfoto = "CLD";
            ModuloPublico.descripcion = "";
            ModuloPublico.RM2 = 0.0;
            // The loop ends only when lon lands exactly on 3000. Starting at 500 with step 100,
            // that gives 26 widths in lon[0..25] and -1 at lon[26]. If the start or step no longer
            // lands on 3000, the loop keeps writing until the index passes the end of the array.
            ModuloPublico.lon[0] = 500;
            int i;
            double incr = 100;
            i = 0;
            while (ModuloPublico.lon[i] != 3000)
            {
                i++;
                ModuloPublico.lon[i] = ModuloPublico.lon[i - 1] + incr;
            }
            ModuloPublico.lon[i + 1] = -1;
            // Heights go from 114 to 2014 in steps of 100, giving 20 values in alt[0..19] and -1
            // at alt[20]. The same exact-equality stop applies.
            ModuloPublico.alt[0] = 114;
            incr = 100;
            i = 0;
            while (ModuloPublico.alt[i] != 2014)
            {
                i++;
                ModuloPublico.alt[i] = ModuloPublico.alt[i - 1] + incr;
            }
            ModuloPublico.alt[i + 1] = -1;
        }
    }
}
