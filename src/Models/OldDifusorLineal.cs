/*
 * Loads the slot diffusers DLR (code 101), DAC-1 (102) and DAC-2 (103) into the shared static
 * fields of ModuloPublico, with the values that ProcesoSeleccion's branches for these models write.
 * Unlike the other diffusers they are sized as grilles: a length table in lon and a height table in
 * alt, each ended by -1, with the throw divisor of each height in corr. The catalogue's DLR, which
 * has no branch of its own in Elementos, is loaded through PrepararDLR.
 */
using System;
using System.Collections.Generic;

namespace Tortavel.Models
{
    public class OldDifusorLineal : OldDifusor
    {
        public OldDifusorLineal(string tipo)
            : base(tipo)
        {
            CreateList();
        }

        public OldDifusorLineal(int qe)
            : base(qe)
        {
            CreateList();
        }

        void CreateList()
        {
            List = new List<PairElement>
            {
                new PairElement("DLR", 101),
                new PairElement("DAC-1", 102),
                new PairElement("DAC-2", 103),
            };
        }

        /// <summary>
        /// DLR: heights 1 to 4 with their corr values, lengths 500 to 2000 in steps of 100.
        /// </summary>
        public static void PrepararDLR()
        {
            ModuloPublico.queelem = 101;
            ModuloPublico.quetiene = 1;
            ModuloPublico.RM = 20;
            ModuloPublico.RA = 12;
            ModuloPublico.k1 = 26;
            ModuloPublico.K2 = 60;
            ModuloPublico.K3 = 70;
            ModuloPublico.k4 = 0;
            ModuloPublico.TERVEF = 0;
            ModuloPublico.FP = 1.3333333333333333;
            ModuloPublico.fc = 1;
            ModuloPublico.a0 = 1;
            ModuloPublico.q0 = 200;
            ModuloPublico.FK = 19;
            ModuloPublico.KAlc = 0.631578947368421;
            ModuloPublico.elemento = "Difusor lineal con regulación.Mod.DLR";
            ModuloPublico.Kpres = 0;
            ModuloPublico.nomprec[0] = "DLR";
            ModuloPublico.nomfoto = "DLR";
            ModuloPublico.descripcion = "";
            ModuloPublico.RM2 = 0;
            double[] corr = { 14.453, 10.22, 8.3463, 7.1833 };
            for (int i = 0; i < corr.Length; i++)
            {
                ModuloPublico.alt[i] = i + 1;
                ModuloPublico.corr[i] = corr[i];
            }
            ModuloPublico.alt[4] = -1;
            for (int i = 0; i <= 15; i++)
                ModuloPublico.lon[i] = 500 + 100 * i;
            ModuloPublico.lon[16] = -1;
        }

        /// <summary>
        /// DAC-1 and DAC-2 share their coefficients and the lengths 300 to 1000 in steps of 100.
        /// DAC-1 has RM2 50 and the heights 100 to 500 in steps of 25; DAC-2 has RM2 75 and the
        /// heights 125 to 525 in steps of 50.
        /// </summary>
        void PrepararDAC()
        {
            bool unaDireccion = QueElem == 102;
            ModuloPublico.quetiene = 1;
            ModuloPublico.RM = 18;
            ModuloPublico.FK = 11.923;
            ModuloPublico.k1 = 44;
            ModuloPublico.K2 = 47.75;
            ModuloPublico.K3 = 55.5;
            ModuloPublico.k4 = 45.5;
            ModuloPublico.TERVEF = 0;
            ModuloPublico.FP = 0.8499999999999999;
            ModuloPublico.RA = 0.38799999999999996;
            ModuloPublico.fc = 1;
            ModuloPublico.a0 = 225;
            ModuloPublico.q0 = 2430;
            ModuloPublico.KAlc = 0.6357460370712069;
            ModuloPublico.elemento = unaDireccion ? "Difusor continuo en una dirección. Mod. DAC-1" : "Difusor continuo en dos direcciones. Mod. DAC-2";
            ModuloPublico.nomprec[0] = unaDireccion ? "DAC-1" : "DAC-2";
            ModuloPublico.nomfoto = unaDireccion ? "DAC1" : "DAC2";
            ModuloPublico.descripcion = "";
            ModuloPublico.RM2 = unaDireccion ? 50 : 75;
            for (int i = 0; i <= 7; i++)
                ModuloPublico.lon[i] = 300 + 100 * i;
            ModuloPublico.lon[8] = -1;
            if (unaDireccion)
            {
                ModuloPublico.alt[0] = 100;
                ModuloPublico.corr[0] = 10.25;
                for (int i = 3; i <= 18; i++)
                {
                    ModuloPublico.alt[i - 2] = i * 25 + 50;
                    ModuloPublico.corr[i - 2] = 10.25 * Math.Pow(i, -0.4961);
                }
                ModuloPublico.alt[17] = -1;
            }
            else
            {
                for (int i = 0; i <= 8; i++)
                {
                    ModuloPublico.alt[i] = 125 + 50 * i;
                    ModuloPublico.corr[i] = 10.25 * Math.Pow(i + 1, -0.4961);
                }
                ModuloPublico.alt[9] = -1;
            }
        }

        /// <summary>
        /// Same steps as the other diffuser classes: family, code, Kpres and KAlc cleared, the
        /// model's values, then the diffuser regul values.
        /// </summary>
        public override void Preparar()
        {
            ModuloPublico.rejordif = 1;
            ModuloPublico.queelem = QueElem;
            ModuloPublico.Kpres = 0;
            ModuloPublico.KAlc = 0;
            switch (QueElem)
            {
                case 101:
                    PrepararDLR();
                    break;
                case 102:
                case 103:
                    PrepararDAC();
                    break;
            }
            Regulacion();
        }
    }
}
