/*
 * Loads catalogue data for older grille families into the shared static fields of ModuloPublico,
 * so the later velocity, throw and pressure-drop calculations can read it. Each class maps its
 * catalogue codes to integer element ids through CreateList. Its Preparar override resets a few
 * shared coefficients, then writes the chosen model's coefficients, text and photo key. It then
 * fills the lon and alt size lists, each closed with -1. Preparar picks the model from QueElem,
 * and a local quedimen code picks the size table, so the same code can mean different tables in
 * different classes. The deflection base classes add SetAngulo, which overwrites RA, fc and grados
 * for 0, 22.5 and 45 degrees. All this state is shared, so whichever Preparar or SetAngulo ran
 * last decides what the calculations see.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Tortavel.Models.New;

namespace Tortavel.Models
{
    /// <summary>
    /// Linear framed grilles RL-C (element 5) and RL-A (element 6). The two models share every
    /// coefficient except fc and the text fields, and both use size table 2.
    /// </summary>
    public class OldRejillaLineales : OldRejilla
    {
        /// <summary>
        /// List is assigned only after the base constructor returns, so anything the base
        /// constructor does runs before these pairs exist.
        /// </summary>
        public OldRejillaLineales(string tipo) : base(tipo)
        {
            CreateList();
        }
        public OldRejillaLineales(int qe) : base(qe)
        {
            CreateList();
        }
        /// <summary>
        /// Pairs each catalogue code with the element id that Preparar switches on; the ids 5 and 6
        /// must match the case labels there.
        /// </summary>
        void CreateList()
        {
            List = new List<PairElement>()
            {
                new PairElement("RL-C",5),
                new PairElement("RL-A",6),
            };
        }

        /// <summary>
        /// Writes the RL-C coefficients and names into the shared module and returns size table
        /// code 2 through quedimen. It sets R1, R2 and R3 but not k1, K2 or K3, so those keep
        /// whatever an earlier model wrote.
        /// </summary>
        public static void RLC(out int quedimen)
        {
            ModuloPublico.RM = 15;  //presión en mm.c.a.
            ModuloPublico.FK = 12.93;//factor para hallar la proyección
            ModuloPublico.R1 = 25;
            ModuloPublico.R2 = 45;
            ModuloPublico.R3 = 58.6;
            ModuloPublico.a0 = 87724e-6;
            ModuloPublico.q0 = 1000;
            ModuloPublico.TERVEF = 0;
            ModuloPublico.FP = 1;
            ModuloPublico.RA = 0.5748;
            ModuloPublico.fc = 1;
            ModuloPublico.elemento = "Rejilla Lineal con marco RL-C";
            ModuloPublico.nomprec[0] = "RL-C-";
            ModuloPublico.nomfoto = "RLC";
            ModuloPublico.descripcion = "";
            // Code 2 selects the table in Preparar whose heights start at 50 and end at 600.
            quedimen = 2;
            // This copy must follow the RM assignment; placed earlier, it would pick up the
            // previous model's RM.
            ModuloPublico.RM2 = ModuloPublico.RM;
        }
        /// <summary>
        /// Same values as RLC except fc, which is 0.886 instead of 1, and the element text, code
        /// prefix and photo key.
        /// </summary>
        public static void RLA(out int quedimen)
        {
            ModuloPublico.RM = 15;
            ModuloPublico.FK = 12.93;
            ModuloPublico.R1 = 25;
            ModuloPublico.R2 = 45;
            ModuloPublico.R3 = 58.6;
            ModuloPublico.a0 = 87724e-6;
            ModuloPublico.q0 = 1000;
            ModuloPublico.TERVEF = 0;
            ModuloPublico.FP = 1;
            ModuloPublico.RA = 0.5748;
            ModuloPublico.fc = 0.886;
            ModuloPublico.elemento = "REJILLA LINEAL CON MARCO RL-A";
            ModuloPublico.nomprec[0] = "RL-A-";
            ModuloPublico.nomfoto = "RLA";
            ModuloPublico.descripcion = "";
            quedimen = 2;
            ModuloPublico.RM2 = ModuloPublico.RM;
        }
        /// <summary>
        /// Resets the shared fields that not every model sets, loads the model chosen by QueElem,
        /// fills the size lists and regul constants, and finally calls
        /// TransformDimensionesToModeloPublico.
        /// </summary>
        public override void Preparar()
        {
            int i;
            double inc;
            int quedimen = 0;
            // These resets come before the model call, so Kpres and KAlc end up 0 for models that
            // do not set them rather than keeping a previous model's values.
            ModuloPublico.rejordif = 0;
            ModuloPublico.queelem = QueElem;
            ModuloPublico.Kpres = 0;
            ModuloPublico.KAlc = 0;
            // If QueElem is neither 5 nor 6, no coefficients are written and quedimen stays 0, so
            // the case 0 table is used with whatever coefficients the module already held.
            switch (QueElem)
            {
                case 5:
                    RLC(out quedimen);
                    break;
                case 6:
                    RLA(out quedimen);
                    break;
            }
            switch (quedimen)
            {
                // Lengths step by 50 up to 500 and then by 100: 200, 250, ..., 500, 600, ...,
                // 1000. That is twelve values in lon[0..11], with -1 in lon[12].
                case 0: // dimensiones de 200 x 100
                    ModuloPublico.lon[0] = 200;
                    inc = 50;
                    for (i = 1; i <= 11; i++)
                    {
                        ModuloPublico.lon[i] = ModuloPublico.lon[i - 1] + inc;
                        // The step change needs the sum to land exactly on 500; with whole-number
                        // start and step the double sum is exact, but a start off the 50 grid
                        // would never switch to 100.
                        if (ModuloPublico.lon[i] == 500) { inc = 100; }
                    }
                    ModuloPublico.lon[12] = -1;

                    // Heights run 100, 150, ..., 400 and then 500 to 1000 by 100. That is thirteen
                    // values in alt[0..12], with -1 in alt[13].
                    ModuloPublico.alt[0] = 100;
                    inc = 50;
                    for (i = 1; i <= 12; i++)
                    {
                        ModuloPublico.alt[i] = ModuloPublico.alt[i - 1] + inc;
                        if (ModuloPublico.alt[i] == 400) { inc = 100; }
                    }
                    ModuloPublico.alt[13] = -1;
                    break;

                // Same twelve lengths as case 0. Heights begin with the fixed 50, 75 and 100, and
                // the loop from index 3 adds 150 ... 400 and then 500 and 600, so alt holds eleven
                // values and alt[11] is -1.
                case 2: // dimensiones de 50 x 200
                    ModuloPublico.lon[0] = 200;
                    inc = 50;
                    for (i = 1; i <= 11; i++)
                    {
                        ModuloPublico.lon[i] = ModuloPublico.lon[i - 1] + inc;
                        if (ModuloPublico.lon[i] == 500) { inc = 100; }
                    }
                    ModuloPublico.lon[12] = -1;

                    ModuloPublico.alt[0] = 50;
                    ModuloPublico.alt[1] = 75;
                    ModuloPublico.alt[2] = 100;
                    inc = 50;
                    for (i = 3; i <= 10; i++)
                    {
                        ModuloPublico.alt[i] = ModuloPublico.alt[i - 1] + inc;
                        if (ModuloPublico.alt[i] == 400) { inc = 100; }
                    }
                    // Entries after the -1 are not cleared and may still hold sizes written by an
                    // earlier model's longer table.
                    ModuloPublico.alt[11] = -1;
                    break;
            }

            // quetiene is 0 only when TERVEF is 2; both linear models set TERVEF to 0, so for them
            // it becomes 1.
            if (ModuloPublico.TERVEF == 2)
            {
                ModuloPublico.quetiene = 0;
            }
            else
            {
                ModuloPublico.quetiene = 1;
            }
            // The six regul constants are the same in every Preparar of this file and are
            // rewritten on each call.
            ModuloPublico.regul[0] = 1;
            ModuloPublico.regul[1] = 2.5;
            ModuloPublico.regul[2] = 7;
            ModuloPublico.regul[3] = 0;
            ModuloPublico.regul[4] = 116.21956;
            ModuloPublico.regul[5] = -0.9433544;

            // Runs last, after every shared field for the model is set; no other class here makes
            // this call.
            TransformDimensionesToModeloPublico(new RejillaLineal("", null));
        }
    }

    /// <summary>
    /// Return, door and ceiling grilles. Element ids 7 to 12 map to RRF, RRP, RGP, RFP, RFT1 and
    /// RFT2, each with its own static loader.
    /// </summary>
    public class OldRejillaRetorno : OldRejilla
    {
        public OldRejillaRetorno(string tipo) : base(tipo)
        {
            CreateList();
        }
        public OldRejillaRetorno(int qe) : base(qe)
        {
            CreateList();
        }
        void CreateList()
        {
            List = new List<PairElement>()
            {
                new PairElement("RFT1",11),
                new PairElement("RFT2",12),
                new PairElement("RRF",7),
                new PairElement("RRP",8),
                new PairElement("RGP",9),
                new PairElement("RFP",10),
            };
        }

        /// <summary>
        /// Ceiling grille loader using size table 3. Besides the common fields, it sets Kpres,
        /// KAlc, a0 and q0. RM is 0, while RM2 is set separately to 38 instead of being copied from
        /// RM.
        /// </summary>
        public static void RFT1(out int quedimen)
        {
            ModuloPublico.RM = 0;
            ModuloPublico.FK = 5.485;
            ModuloPublico.k1 = 39;
            ModuloPublico.K2 = 45;
            ModuloPublico.K3 = 58.6;
            ModuloPublico.TERVEF = 0;
            ModuloPublico.FP = 0.95;
            // The Kpres and KAlc written here survive because Preparar zeroes them before calling
            // the loader, not after.
            ModuloPublico.Kpres = -0.09;
            ModuloPublico.a0 = 87724;
            ModuloPublico.q0 = 1000;
            ModuloPublico.KAlc = 0.6233;
            ModuloPublico.RA = 0.36140350877192984;
            ModuloPublico.fc = 1;
            ModuloPublico.elemento = "REJILLA FIJA PARA TECHO EN UNA DIRECCIÓN RFT1";
            ModuloPublico.nomprec[0] = "RFT-1-";
            ModuloPublico.nomfoto = "RFT1";
            ModuloPublico.descripcion = "";
            quedimen = 3;
            ModuloPublico.RM2 = 38;
        }
        /// <summary>
        /// Differs from RFT1 only in FK (3.3 against 5.485), KAlc (0.374 against 0.6233), RM2 (76
        /// against 38) and the text fields.
        /// </summary>
        public static void RFT2(out int quedimen)
        {
            ModuloPublico.RM = 0;
            ModuloPublico.FK = 3.3;
            ModuloPublico.k1 = 39;
            ModuloPublico.K2 = 45;
            ModuloPublico.K3 = 58.6;
            ModuloPublico.TERVEF = 0;
            ModuloPublico.FP = 0.95;
            ModuloPublico.Kpres = -0.09;
            ModuloPublico.a0 = 87724;
            ModuloPublico.q0 = 1000;
            ModuloPublico.KAlc = 0.374;
            ModuloPublico.RA = 0.36140350877192984;
            ModuloPublico.fc = 1;
            ModuloPublico.elemento = "REJILLA FIJA PARA TECHO EN DOS DIRECCIONES RFT2";
            ModuloPublico.nomprec[0] = "RFT-2-";
            ModuloPublico.nomfoto = "RFT2";
            ModuloPublico.descripcion = "";
            quedimen = 3;
            ModuloPublico.RM2 = 76;
        }
        /// <summary>
        /// TERVEF 2 makes Preparar set quetiene to 0. This loader writes no a0, q0 or Kpres, so a0
        /// and q0 keep earlier values and Kpres keeps the 0 from Preparar. Table code 1 gives the
        /// longer length list.
        /// </summary>
        public static void RRF(out int quedimen)
        {
            ModuloPublico.RM = 17.2;
            ModuloPublico.FK = 0;
            ModuloPublico.k1 = -0.47;
            ModuloPublico.K2 = 9.72;
            ModuloPublico.K3 = -212;
            ModuloPublico.TERVEF = 2;
            ModuloPublico.FP = 1;
            ModuloPublico.RA = 0.58;
            ModuloPublico.fc = 1;
            ModuloPublico.elemento = "REJILLA DE LAMAS FIJAS A 45º RRF";
            ModuloPublico.nomprec[0] = "RRF-";
            ModuloPublico.nomfoto = "RRF";
            ModuloPublico.descripcion = "";
            quedimen = 1;
            ModuloPublico.RM2 = ModuloPublico.RM;
        }
        /// <summary>
        /// Door return grille using table 0, with TERVEF 2 and FP 4; like RRF, it leaves a0 and q0
        /// as they were.
        /// </summary>
        public static void RRP(out int quedimen)
        {
            ModuloPublico.RM = 34.96;
            ModuloPublico.FK = 0;
            ModuloPublico.k1 = -6.01;
            ModuloPublico.K2 = 9.26;
            ModuloPublico.K3 = -155;
            ModuloPublico.TERVEF = 2;
            ModuloPublico.FP = 4;
            ModuloPublico.RA = 0.6651;
            ModuloPublico.fc = 1;
            ModuloPublico.elemento = "REJILLA DE RETORNO PARA PUERTA";
            ModuloPublico.nomprec[0] = "RRP-";
            ModuloPublico.nomfoto = "RRP";
            ModuloPublico.descripcion = "";
            quedimen = 0;
            ModuloPublico.RM2 = ModuloPublico.RM;
        }
        /// <summary>
        /// Same set of fields as RRP with its own coefficients, also using table 0 and TERVEF 2.
        /// </summary>
        public static void RGP(out int quedimen)
        {
            ModuloPublico.RM = 31;
            ModuloPublico.FK = 0;
            ModuloPublico.k1 = -5.13;
            ModuloPublico.K2 = 9.96;
            ModuloPublico.K3 = -175;
            ModuloPublico.TERVEF = 2;
            ModuloPublico.FP = 0.85;
            ModuloPublico.RA = 0.9214;
            ModuloPublico.fc = 1;
            ModuloPublico.elemento = "REJILLA DE RETÍCULA RGP";
            ModuloPublico.nomprec[0] = "RGP-";
            ModuloPublico.nomfoto = "RGP";
            ModuloPublico.descripcion = "";
            quedimen = 0;
            ModuloPublico.RM2 = ModuloPublico.RM;
        }
        /// <summary>
        /// Sets Kpres to 0.2 but not KAlc, so KAlc stays at the 0 from Preparar. RM2 is 25 rather
        /// than a copy of RM, and the sizes come from table 0.
        /// </summary>
        public static void RFP(out int quedimen)
        {
            ModuloPublico.RM = 13;
            ModuloPublico.FK = 19.87;
            ModuloPublico.k1 = 36;
            ModuloPublico.K2 = 45;
            ModuloPublico.K3 = 58.3;
            ModuloPublico.TERVEF = 2;
            ModuloPublico.FP = 1.1033333333333333;
            ModuloPublico.Kpres = 0.2;
            ModuloPublico.a0 = 87724;
            ModuloPublico.q0 = 1000;
            ModuloPublico.RA = 0.4368;
            ModuloPublico.fc = 0.85;
            ModuloPublico.elemento = "REJILLA DE LAMAS FIJAS PLANAS A 45º RFP";
            ModuloPublico.nomprec[0] = "RFP-";
            ModuloPublico.nomfoto = "RFP";
            ModuloPublico.descripcion = "";
            quedimen = 0;
            ModuloPublico.RM2 = 25;
        }
        /// <summary>
        /// Same sequence as the linear Preparar, but with three size tables and without the final
        /// TransformDimensionesToModeloPublico call.
        /// </summary>
        public override void Preparar()
        {
            int i;
            int quedimen = 0;
            ModuloPublico.rejordif = 0;
            ModuloPublico.queelem = QueElem;
            ModuloPublico.Kpres = 0;
            ModuloPublico.KAlc = 0;
            // Switches on ModuloPublico.queelem, which was just copied from QueElem, so both hold
            // the same value here.
            switch (ModuloPublico.queelem)
            {
                case 7:
                    RRF(out quedimen);
                    break;
                case 8:
                    RRP(out quedimen);
                    break;
                case 9:
                    RGP(out quedimen);
                    break;
                case 10:
                    RFP(out quedimen);
                    break;
                case 11:
                    RFT1(out quedimen);
                    break;
                case 12:
                    RFT2(out quedimen);
                    break;
            }
            double inc;
            switch (quedimen)
            {
                case 0: // dimensiones de 200 x 100
                    ModuloPublico.lon[0] = 200;
                    inc = 50;
                    for (i = 1; i <= 11; i++)
                    {
                        ModuloPublico.lon[i] = ModuloPublico.lon[i - 1] + inc;
                        if (ModuloPublico.lon[i] == 500) { inc = 100; }
                    }
                    ModuloPublico.lon[12] = -1;

                    ModuloPublico.alt[0] = 100;
                    inc = 50;
                    for (i = 1; i <= 12; i++)
                    {
                        ModuloPublico.alt[i] = ModuloPublico.alt[i - 1] + inc;
                        if (ModuloPublico.alt[i] == 400) { inc = 100; }
                    }
                    ModuloPublico.alt[13] = -1;
                    break;

                // Lengths continue past 1000 by 100, so lon[0..16] runs 200 to 500 by 50 and then
                // 600 to 1500, with -1 in lon[17]. Heights are the same as in case 0.
                case 1:
                    ModuloPublico.lon[0] = 200;
                    inc = 50;
                    for (i = 1; i <= 16; i++)
                    {
                        ModuloPublico.lon[i] = ModuloPublico.lon[i - 1] + inc;
                        if (ModuloPublico.lon[i] == 500) { inc = 100; }
                    }
                    ModuloPublico.lon[17] = -1;

                    ModuloPublico.alt[0] = 100;
                    inc = 50;
                    for (i = 1; i <= 12; i++)
                    {
                        ModuloPublico.alt[i] = ModuloPublico.alt[i - 1] + inc;
                        if (ModuloPublico.alt[i] == 400) { inc = 100; }
                    }
                    ModuloPublico.alt[13] = -1;
                    break;

                // Ceiling-tile sizes: heights 300 and 600 and lengths 600 and 1200, each list two
                // entries long with -1 at index 2. Only indexes 0 to 2 of each array are written.
                case 3:
                    ModuloPublico.alt[0] = 300;
                    ModuloPublico.alt[1] = 600;
                    ModuloPublico.alt[2] = -1;
                    ModuloPublico.lon[0] = 600;
                    ModuloPublico.lon[1] = 1200;
                    ModuloPublico.lon[2] = -1;
                    break;
            }
            // In this class quetiene becomes 0 for RRF, RRP, RGP and RFP (TERVEF 2) and 1 for RFT1
            // and RFT2.
            if (ModuloPublico.TERVEF == 2)
            {
                ModuloPublico.quetiene = 0;
            }
            else
            {
                ModuloPublico.quetiene = 1;
            }
            ModuloPublico.regul[0] = 1;
            ModuloPublico.regul[1] = 2.5;
            ModuloPublico.regul[2] = 7;
            ModuloPublico.regul[3] = 0;
            ModuloPublico.regul[4] = 116.21956;
            ModuloPublico.regul[5] = -0.9433544;
        }
    }

    /// <summary>
    /// Outdoor-air intake grille with a single model, TAE, as element 13.
    /// </summary>
    public class OldRejillaTomaDeAire : OldRejilla
    {
        public OldRejillaTomaDeAire(string tipo) : base(tipo)
        {
            CreateList();
        }
        public OldRejillaTomaDeAire(int qe) : base(qe)
        {
            CreateList();
        }
        void CreateList()
        {
            List = new List<PairElement>()
            {
                new PairElement("TAE",13),
            };
        }

        /// <summary>
        /// Writes TERVEF, RM, RM2, RA, FP, Kpres, k1, K2, K3, a0, q0 and the text fields, but not
        /// FK or fc, which keep earlier values. Size table code 4 is used only in this class.
        /// </summary>
        public static void TAE(out int quedimen)
        {
            ModuloPublico.TERVEF = 2;
            quedimen = 4;
            ModuloPublico.RM = 9;
            ModuloPublico.RM2 = 75;
            ModuloPublico.RA = 0.4368;
            ModuloPublico.FP = 1.1033333333333333;
            ModuloPublico.Kpres = 0.2;
            ModuloPublico.k1 = 35;
            ModuloPublico.K2 = 48.73;
            ModuloPublico.K3 = 58.7;
            ModuloPublico.a0 = 882000;
            ModuloPublico.q0 = 5400;
            ModuloPublico.elemento = "REJILLA PARA TOMA DE AIRE EXTERIOR TAE";
            ModuloPublico.nomprec[0] = "TAE-";
            ModuloPublico.nomfoto = "TAE";
            ModuloPublico.descripcion = "";
        }

        /// <summary>
        /// Returns true for any velocity, including zero or negative values.
        /// </summary>
        public override bool IsInFiltro(double velocidad)
        {
            return true;
        }
        public override void Preparar()
        {
            int i;
            int quedimen = 0;
            ModuloPublico.rejordif = 0;
            ModuloPublico.queelem = QueElem;
            ModuloPublico.Kpres = 0;
            ModuloPublico.KAlc = 0;
            // Any QueElem other than 13 leaves quedimen at 0; this method handles only code 4, so
            // then no sizes are written at all.
            if (QueElem == 13)
            {
                TAE(out quedimen);
            }
            if (quedimen == 4) //Dimensiones de 300 x 400
            {
                // Heights step by a fixed 150 from 300: 300, 450, ..., 1950 in alt[0..11], with -1
                // in alt[12].
                ModuloPublico.alt[0] = 300;
                for (i = 1; i <= 11; i++)
                {
                    ModuloPublico.alt[i] = ModuloPublico.alt[i - 1] + 150;
                }
                ModuloPublico.alt[12] = -1;
                ModuloPublico.lon[0] = 400;
                // Here the check looks at the previous value before adding. Lengths go 400 to 1000
                // by 100 in lon[0..6], then 1200 to 2000 by 200 in lon[7..11], with -1 in lon[12].
                // Trace i=7: lon[6] is 1000, so inc becomes 200 and lon[7] = 1200.
                double inc = 100;
                for (i = 1; i <= 11; i++)
                {
                    if (ModuloPublico.lon[i - 1] == 1000) { inc = 200; }
                    ModuloPublico.lon[i] = ModuloPublico.lon[i - 1] + inc;
                }
                ModuloPublico.lon[12] = -1;
            }
            if (ModuloPublico.TERVEF == 2)
            {
                ModuloPublico.quetiene = 0;
            }
            else
            {
                ModuloPublico.quetiene = 1;
            }
            ModuloPublico.regul[0] = 1;
            ModuloPublico.regul[1] = 2.5;
            ModuloPublico.regul[2] = 7;
            ModuloPublico.regul[3] = 0;
            ModuloPublico.regul[4] = 116.21956;
            ModuloPublico.regul[5] = -0.9433544;
        }
    }

    /// <summary>
    /// Shared base for single-deflection models; it adds angle-dependent RA, fc and grados on top
    /// of the base SetAngulo.
    /// </summary>
    public abstract class OldRejillaSimpleDeflexionBase : OldRejilla
    {
        public OldRejillaSimpleDeflexionBase(string tipo) : base(tipo)
        {
        }
        public OldRejillaSimpleDeflexionBase(int tipo) : base(tipo)
        {
        }
        /// <summary>
        /// base.SetAngulo runs first, so the values written here are the last ones. Only exactly 0,
        /// 22.5 or 45 match; any other angle leaves RA, fc and grados as they were. Worked: at
        /// 22.5, fc = 0.85 × cos 22.5° ≈ 0.85 × 0.9239 ≈ 0.785; at 45, fc ≈ 0.85 × 0.7071 ≈ 0.601;
        /// at 0, fc is 1 rather than 0.85.
        /// </summary>
        public override void SetAngulo(double angulo)
        {
            base.SetAngulo(angulo);

            if (angulo == 0)
            {
                ModuloPublico.RA = 0.85;
                ModuloPublico.fc = 1.0;
                ModuloPublico.grados = 0;
            }
            else if (angulo == 22.5)
            {
                ModuloPublico.RA = 0.773;
                ModuloPublico.fc = 0.85 * Math.Cos((22.5) * Math.PI / 180);
                ModuloPublico.grados = 22.5;
            }
            else if (angulo == 45)
            {
                ModuloPublico.RA = 0.58;
                ModuloPublico.fc = 0.85 * Math.Cos((45) * Math.PI / 180);
                ModuloPublico.grados = 45;
            }
        }
    }

    /// <summary>
    /// Adjustable-blade single-deflection grilles MH (element 0) and MV (element 1).
    /// </summary>
    public class OldRejillaSimpleDeflexion : OldRejillaSimpleDeflexionBase
    {
        public OldRejillaSimpleDeflexion(string tipo) : base(tipo)
        {
            CreateList();
        }
        public OldRejillaSimpleDeflexion(int qe) : base(qe)
        {
            CreateList();
        }
        void CreateList()
        {
            List = new List<PairElement>()
            {
                new PairElement("MH",0),
                new PairElement("MV",1),
            };
        }
        /// <summary>
        /// MH and MV load identical coefficients and differ only in element text, code prefix and
        /// photo key. If QueElem is neither 0 nor 1, no coefficients are written but the size table
        /// is still filled, because quedimen stays 0.
        /// </summary>
        public override void Preparar()
        {
            int i;
            int quedimen = 0;
            ModuloPublico.rejordif = 0;
            ModuloPublico.queelem = QueElem;
            ModuloPublico.Kpres = 0;
            ModuloPublico.KAlc = 0;
            switch (ModuloPublico.queelem)
            {
                case 0:
                    ModuloPublico.RM = 17.2;
                    ModuloPublico.FK = 11.02;
                    ModuloPublico.k1 = -14.8;
                    ModuloPublico.K2 = 9;
                    ModuloPublico.K3 = -139;
                    ModuloPublico.TERVEF = 0;
                    ModuloPublico.FP = 1;
                    // RA and fc are zeroed here, so the angle values from SetAngulo take effect
                    // only if SetAngulo is called after this method.
                    ModuloPublico.RA = 0;
                    ModuloPublico.fc = 0;
                    ModuloPublico.elemento = "REJILLA DE LAMAS ORIENTABLES SIMPLE DEFLEXIÓN MH";
                    ModuloPublico.nomprec[0] = "MH-";
                    ModuloPublico.nomfoto = "MH";
                    ModuloPublico.descripcion = "";
                    quedimen = 0;
                    ModuloPublico.RM2 = ModuloPublico.RM;
                    break;
                case 1:
                    ModuloPublico.RM = 17.2;
                    ModuloPublico.FK = 11.02;
                    ModuloPublico.k1 = -14.8;
                    ModuloPublico.K2 = 9;
                    ModuloPublico.K3 = -139;
                    ModuloPublico.TERVEF = 0;
                    ModuloPublico.FP = 1;
                    ModuloPublico.RA = 0;
                    ModuloPublico.fc = 0;
                    ModuloPublico.elemento = "REJILLA DE LAMAS ORIENTABLES SIMPLE DEFLEXIÓN MV";
                    ModuloPublico.nomprec[0] = "MV-";
                    ModuloPublico.nomfoto = "MV";
                    ModuloPublico.descripcion = "";
                    quedimen = 0;
                    ModuloPublico.RM2 = ModuloPublico.RM;
                    break;
            }
            // Same table as case 0 in the other classes: lengths 200 to 1000 (twelve values) and
            // heights 100 to 1000 (thirteen values).
            if (quedimen == 0)
            {
                ModuloPublico.lon[0] = 200;
                double inc = 50;
                for (i = 1; i <= 11; i++)
                {
                    ModuloPublico.lon[i] = ModuloPublico.lon[i - 1] + inc;
                    if (ModuloPublico.lon[i] == 500) { inc = 100; }
                }
                ModuloPublico.lon[12] = -1;

                ModuloPublico.alt[0] = 100;
                inc = 50;
                for (i = 1; i <= 12; i++)
                {
                    ModuloPublico.alt[i] = ModuloPublico.alt[i - 1] + inc;
                    if (ModuloPublico.alt[i] == 400) { inc = 100; }
                }
                ModuloPublico.alt[13] = -1;
            }
            // Both models set TERVEF to 0, so quetiene becomes 1.
            if (ModuloPublico.TERVEF == 2)
            {
                ModuloPublico.quetiene = 0;
            }
            else
            {
                ModuloPublico.quetiene = 1;
            }
            ModuloPublico.regul[0] = 1;
            ModuloPublico.regul[1] = 2.5;
            ModuloPublico.regul[2] = 7;
            ModuloPublico.regul[3] = 0;
            ModuloPublico.regul[4] = 116.21956;
            ModuloPublico.regul[5] = -0.9433544;
        }
    }

    /// <summary>
    /// Narrow-profile version of MH and MV. It uses the same element ids 0 and 1 and the same
    /// coefficients and sizes; only the element text and photo key change.
    /// </summary>
    public class OldRejillaSimpleDeflexionPerfilEstrecho : OldRejillaSimpleDeflexionBase
    {
        public OldRejillaSimpleDeflexionPerfilEstrecho(string tipo) : base(tipo)
        {
            CreateList();
        }
        public OldRejillaSimpleDeflexionPerfilEstrecho(int tipo) : base(tipo)
        {
            CreateList();
        }
        void CreateList()
        {
            List = new List<PairElement>()
            {
                new PairElement("MH-B",0),
                new PairElement("MV-B",1),
            };
        }
        public override void Preparar()
        {
            int i;
            int quedimen = 0;
            ModuloPublico.rejordif = 0;
            ModuloPublico.queelem = QueElem;
            ModuloPublico.Kpres = 0;
            ModuloPublico.KAlc = 0;
            switch (ModuloPublico.queelem)
            {
                case 0:
                    ModuloPublico.RM = 17.2;
                    ModuloPublico.FK = 11.02;
                    ModuloPublico.k1 = -14.8;
                    ModuloPublico.K2 = 9;
                    ModuloPublico.K3 = -139;
                    ModuloPublico.TERVEF = 0;
                    ModuloPublico.FP = 1;
                    ModuloPublico.RA = 0;
                    ModuloPublico.fc = 0;
                    ModuloPublico.elemento = "REJILLA DE LAMAS ORIENTABLES SIMPLE DEFLEXIÓN PERFIL ESTRECHO MH-B";
                    // The nomprec prefix is the same as for the plain MH model, so only nomfoto
                    // and elemento tell the two apart.
                    ModuloPublico.nomprec[0] = "MH-";
                    ModuloPublico.nomfoto = "MH-B";
                    ModuloPublico.descripcion = "";
                    quedimen = 0;
                    ModuloPublico.RM2 = ModuloPublico.RM;
                    break;
                case 1:
                    ModuloPublico.RM = 17.2;
                    ModuloPublico.FK = 11.02;
                    ModuloPublico.k1 = -14.8;
                    ModuloPublico.K2 = 9;
                    ModuloPublico.K3 = -139;
                    ModuloPublico.TERVEF = 0;
                    ModuloPublico.FP = 1;
                    ModuloPublico.RA = 0;
                    ModuloPublico.fc = 0;
                    ModuloPublico.elemento = "REJILLA DE LAMAS ORIENTABLES SIMPLE DEFLEXIÓN PERFIL ESTRECHO MV-B";
                    ModuloPublico.nomprec[0] = "MV-";
                    ModuloPublico.nomfoto = "MV-B";
                    ModuloPublico.descripcion = "";
                    quedimen = 0;
                    ModuloPublico.RM2 = ModuloPublico.RM;
                    break;
            }
            if (quedimen == 0)
            {
                ModuloPublico.lon[0] = 200;
                double inc = 50;
                for (i = 1; i <= 11; i++)
                {
                    ModuloPublico.lon[i] = ModuloPublico.lon[i - 1] + inc;
                    if (ModuloPublico.lon[i] == 500) { inc = 100; }
                }
                ModuloPublico.lon[12] = -1;

                ModuloPublico.alt[0] = 100;
                inc = 50;
                for (i = 1; i <= 12; i++)
                {
                    ModuloPublico.alt[i] = ModuloPublico.alt[i - 1] + inc;
                    if (ModuloPublico.alt[i] == 400) { inc = 100; }
                }
                ModuloPublico.alt[13] = -1;
            }
            if (ModuloPublico.TERVEF == 2)
            {
                ModuloPublico.quetiene = 0;
            }
            else
            {
                ModuloPublico.quetiene = 1;
            }
            ModuloPublico.regul[0] = 1;
            ModuloPublico.regul[1] = 2.5;
            ModuloPublico.regul[2] = 7;
            ModuloPublico.regul[3] = 0;
            ModuloPublico.regul[4] = 116.21956;
            ModuloPublico.regul[5] = -0.9433544;
        }
    }

    /// <summary>
    /// Single-deflection grilles for round ducts (elements 611 and 612), with smaller heights and
    /// their own velocity formula.
    /// </summary>
    public class OldRejillaSimpleDeflexionConductoCircular : OldRejillaSimpleDeflexionBase
    {

        public OldRejillaSimpleDeflexionConductoCircular(string tipo) : base(tipo)
        {
            CreateList();
        }
        public OldRejillaSimpleDeflexionConductoCircular(int tipo) : base(tipo)
        {
            CreateList();
        }
        void CreateList()
        {
            List = new List<PairElement>()
            {
                new PairElement("MH-TU", 611),
                new PairElement("MV-TU", 612),
            };
        }
        /// <summary>
        /// Divides 1000 × caudal by a polynomial in longitud and altura. Example at 0 degrees for
        /// longitud 200 and altura 100: 3.330×20000 − 113.22×200 − 57.276×100 + 1947 = 40175.4, so
        /// caudal 1000 gives about 24.9. At 45 degrees the same size gives 31603.514, or about
        /// 31.6. Any angle other than 0, 22.5 or 45 returns 0.
        /// </summary>
        public override double GetVelocidad(double caudal, double altura, double longitud, double grados)
        {
            double vel2 = 0;
            if (grados == 0)
            {
                //Correccion Area de paso
                vel2 = 1000 * caudal / (3.330 * longitud * altura - 113.22 * longitud - 57.276 * altura + 1947);
                return vel2;
            }
            else if (grados == 22.5)
            {
                // 22.5 degrees uses exactly the same polynomial as 0 degrees.
                vel2 = 1000 * caudal / (3.330 * longitud * altura - 113.22 * longitud - 57.276 * altura + 1947);
                return vel2;
            }
            else if (grados == 45)
            {
                vel2 = 1000 * caudal / (2.088 * longitud * altura - 35.914 * longitud - 35.914 * altura + 617.714);
                return vel2;
            }
            return vel2;
        }
        public override void Preparar()
        {
            int i;
            int quedimen = 0;
            ModuloPublico.rejordif = 0;
            ModuloPublico.queelem = QueElem;
            ModuloPublico.Kpres = 0;
            ModuloPublico.KAlc = 0;
            switch (ModuloPublico.queelem)
            {
                case 611:
                    ModuloPublico.RM = 17.2;
                    ModuloPublico.FK = 11.02;
                    ModuloPublico.k1 = -14.8;
                    ModuloPublico.K2 = 9;
                    ModuloPublico.K3 = -139;
                    ModuloPublico.TERVEF = 0;
                    ModuloPublico.FP = 1;
                    ModuloPublico.RA = 0;
                    ModuloPublico.fc = 0;
                    ModuloPublico.elemento = "REJILLA DE LAMAS ORIENTABLES SIMPLE DEFLEXIÓN PARA CONDUCTO CIRCULAR MH-TU";
                    ModuloPublico.nomprec[0] = "MH-TU-";
                    ModuloPublico.nomfoto = "MH-TU";
                    ModuloPublico.descripcion = "";
                    // Code 1 here selects the round-duct table; in this class cases 0 and 1 of the
                    // switch below write the same sizes.
                    quedimen = 1;
                    ModuloPublico.RM2 = ModuloPublico.RM;
                    break;
                case 612:
                    ModuloPublico.RM = 17.2;
                    ModuloPublico.FK = 11.02;
                    ModuloPublico.k1 = -14.8;
                    ModuloPublico.K2 = 9;
                    ModuloPublico.K3 = -139;
                    ModuloPublico.TERVEF = 0;
                    ModuloPublico.FP = 1;
                    ModuloPublico.RA = 0;
                    ModuloPublico.fc = 0;
                    ModuloPublico.elemento = "REJILLA DE LAMAS ORIENTABLES SIMPLE DEFLEXIÓN PARA CONDUCTO CIRCULAR MV-TU";
                    ModuloPublico.nomprec[0] = "MV-TU-";
                    ModuloPublico.nomfoto = "MV-TU";
                    ModuloPublico.descripcion = "";
                    quedimen = 1;
                    ModuloPublico.RM2 = ModuloPublico.RM;
                    break;
            }
            double inc;
            // Lengths run 200 to 400 by 50 and then 500 to 1000 by 100, eleven values with -1 in
            // lon[11]. Heights run 75 to 200 by 25, six values with -1 in alt[6].
            switch (quedimen)
            {
                case 0:
                    ModuloPublico.lon[0] = 200;
                    inc = 50;
                    for (i = 1; i <= 10; i++)
                    {
                        ModuloPublico.lon[i] = ModuloPublico.lon[i - 1] + inc;
                        if (ModuloPublico.lon[i] == 400)
                        {
                            inc = 100;
                        }
                    }
                    ModuloPublico.lon[11] = -1;
                    ModuloPublico.alt[0] = 75;
                    inc = 25;
                    for (i = 1; i <= 5; i++)
                    {
                        ModuloPublico.alt[i] = ModuloPublico.alt[i - 1] + inc;
                    }
                    ModuloPublico.alt[6] = -1;
                    break;
                case 1:
                    ModuloPublico.lon[0] = 200;
                    inc = 50;
                    for (i = 1; i <= 10; i++)
                    {
                        ModuloPublico.lon[i] = ModuloPublico.lon[i - 1] + inc;
                        if (ModuloPublico.lon[i] == 400) { inc = 100; }
                    }
                    ModuloPublico.lon[11] = -1;

                    ModuloPublico.alt[0] = 75;
                    inc = 25;
                    for (i = 1; i <= 5; i++)
                    {
                        ModuloPublico.alt[i] = ModuloPublico.alt[i - 1] + inc;
                    }
                    ModuloPublico.alt[6] = -1;
                    break;
            }
            // Both models set TERVEF to 0, so quetiene becomes 1.
            if (ModuloPublico.TERVEF == 2)
            {
                ModuloPublico.quetiene = 0;
            }
            else
            {
                ModuloPublico.quetiene = 1;
            }
            ModuloPublico.regul[0] = 1;
            ModuloPublico.regul[1] = 2.5;
            ModuloPublico.regul[2] = 7;
            ModuloPublico.regul[3] = 0;
            ModuloPublico.regul[4] = 116.21956;
            ModuloPublico.regul[5] = -0.9433544;
        }
    }

    /// <summary>
    /// Double-deflection base with the same angle rule as the single-deflection base, but lower RA
    /// values: 0.778, 0.7 and 0.554.
    /// </summary>
    public abstract class OldRejillaDobleDeflexionBase : OldRejilla
    {
        public OldRejillaDobleDeflexionBase(string tipo) : base(tipo)
        {
        }
        public OldRejillaDobleDeflexionBase(int tipo) : base(tipo)
        {
        }
        /// <summary>
        /// fc follows the same 0.85 × cosine rule as the single-deflection base for 22.5 and 45,
        /// and is 1 at 0. Any other angle leaves RA, fc and grados unchanged after base.SetAngulo.
        /// </summary>
        public override void SetAngulo(double angulo)
        {
            base.SetAngulo(angulo);

            if (angulo == 0)
            {
                ModuloPublico.RA = 0.778;
                ModuloPublico.fc = 1.0;
                ModuloPublico.grados = 0;
            }
            else if (angulo == 22.5)
            {
                ModuloPublico.RA = 0.7;
                ModuloPublico.fc = 0.85 * Math.Cos((22.5) * Math.PI / 180);
                ModuloPublico.grados = 22.5;
            }
            else if (angulo == 45)
            {
                ModuloPublico.RA = 0.554;
                ModuloPublico.fc = 0.85 * Math.Cos((45) * Math.PI / 180);
                ModuloPublico.grados = 45;
            }
        }
    }
}
