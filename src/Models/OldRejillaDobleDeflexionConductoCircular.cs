/*
 * Prepares the MVH-TU double-deflection grille for circular duct (element code 613) in the shared
 * ModuloPublico fields. Its sizes differ from the flat grilles: widths reach 1100 and the step
 * widens at 400. It also has its own GetVelocidad, which gives face speed from air flow, height,
 * width and blade angle. Preparar ends by calling TransformDimensionesToModeloPublico, so any
 * shared fields that call writes come after the tables built here.
 */
using System.Collections.Generic;
using Tortavel.Models.New;

namespace Tortavel.Models
{
    public class OldRejillaDobleDeflexionConductoCircular : OldRejillaDobleDeflexionBase
    {
        public OldRejillaDobleDeflexionConductoCircular(string tipo) : base(tipo)
        {
            CreateList();
        }

        public OldRejillaDobleDeflexionConductoCircular(int tipo) : base(tipo)
        {
            CreateList();
        }

        private void CreateList()
        {
            List = new List<PairElement>()
            {
                new PairElement("MVH-TU", 613)
            };
        }

        /// <summary>
        /// Each divisor factors as a constant × longitud × (altura − 17.2), with constants 2.8008,
        /// 2.52 and 1.9944 for 0, 22.5 and 45 degrees. For example, caudal 100, longitud 300,
        /// altura 117.2 at 0 degrees gives 100000 / 84024 ≈ 1.19. Any other angle returns 0,
        /// because the comparisons are exact. An altura of 17.2 makes the divisor zero, and double
        /// division then yields infinity or NaN instead of throwing.
        /// </summary>
        public override double GetVelocidad(double caudal, double altura, double longitud, double grados)
        {
            double res = 0;
            if (grados == 0)
                res = 1000 * caudal / (2.8008 * longitud * altura - 48.17376 * longitud);
            else if (grados == 22.5)
                res = 1000 * caudal / (2.52 * longitud * altura - 43.344 * longitud);
            else if (grados == 45)
                res = 1000 * caudal / (1.9944 * longitud * altura - 34.30368 * longitud);
            return res;
        }

        public override void Preparar()
        {
            int i;
            int tmp = 0;

            ModuloPublico.rejordif = 0;
            ModuloPublico.queelem = QueElem;
            ModuloPublico.Kpres = 0;
            ModuloPublico.KAlc = 0;
            // Only code 613 is handled. Any other QueElem leaves the previous element's
            // coefficients in place.
            if (ModuloPublico.queelem == 613)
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
                ModuloPublico.elemento = "REJILLA DOBLE DEFLEXIÓN PARA CONDUCTO CIRCULAR MVH-TU";
                ModuloPublico.nomprec[0] = "MVH-TU-";
                ModuloPublico.nomfoto = "MVH-TU";
                ModuloPublico.descripcion = "";
                tmp = 0;
                ModuloPublico.RM2 = ModuloPublico.RM;
            }

            if (tmp == 0)
            {
                // Unlike the flat grilles, the step widens at 400. Widths run 200 … 400 by 50,
                // then 500 … 1100 by 100: twelve values with -1 at lon[12].
                ModuloPublico.lon[0] = 200;
                double incr = 50;
                for (i = 1; i <= 11; i++)
                {
                    ModuloPublico.lon[i] = ModuloPublico.lon[i - 1] + incr;
                    if (ModuloPublico.lon[i] == 400)
                        incr = 100;
                }
                ModuloPublico.lon[12] = -1;
                // Heights run 100 … 400 by 50, then 500 … 1000 by 100, ended by alt[13] = -1.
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
            // This runs last, after lon, alt and the coefficients are set, so whatever it writes
            // into ModuloPublico is the final value.
            TransformDimensionesToModeloPublico(new RejillaImpulsionDobleConductoCircular());
        }
    }
}
