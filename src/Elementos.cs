/*
 * Translates a double-click on one of four catalogue lists into a full set of calculation inputs
 * held in the static ModuloPublico fields. Each handler first maps the list position to an
 * internal model code. A second switch on that code then writes the model's coefficients, size or
 * area tables, catalogue names and photo key, and the handler ends with a family-specific regul
 * set. Grilles also choose a size table through a second code, queele, while the damper builds its
 * own size lists and then opens the Seleccion dialog modally. All of this state is shared and only
 * partly overwritten, so anything a case does not write keeps the previous selection's value. The
 * item order in Elementos_Load must also match each handler's index switch.
 */
using Tortavel.Models;
using System;

using System.Windows.Forms;

namespace Tortavel
{
    public partial class Elementos : Form
    {
        /// <summary>
        /// Holds the DIFUS_Q instance handed to the constructor; the grille, diffuser and nozzle
        /// handlers pass it on to the Seleccion dialog they open.
        /// </summary>
        DIFUS_Q midifusq;

        /// <summary>
        /// InitializeComponent must run first, because it creates the four list boxes and attaches
        /// the Load and double-click handlers the rest of the class depends on; the DIFUS_Q
        /// argument is then stored as given.
        /// </summary>
        public Elementos(DIFUS_Q difus_q)
        {
            InitializeComponent();
            midifusq = difus_q;
        }
        /// <summary>
        /// Handles a grille choice in three passes: the list position becomes a catalogue code in
        /// queelem, that code selects the coefficient set and a size-table code in queele, and
        /// queele then fills the shared lon and alt arrays. A click on empty space gives
        /// SelectedIndex -1, which matches neither of the first two switches and leaves queele at
        /// 0. In that case only the default size table, quetiene and regul are rewritten.
        /// </summary>
        private void lbRejillas_MouseDoubleClick(object sender, MouseEventArgs e) 
        {
            // queele starts at 0 so that any model whose case does not set it gets the standard
            // grille size table.
            int i,queele=0;
            // rejordif 0 tags the current selection as a grille; the diffuser, nozzle and damper
            // handlers write 1, 2 and 3.
            ModuloPublico.rejordif = 0;
            // The raw index written here is only a placeholder; the switch below replaces it for
            // every index from 0 to 13.
            ModuloPublico.queelem = lbRejillas.SelectedIndex;
            // Kpres and KAlc are cleared first because only the TAE case sets Kpres again in this
            // handler and no case written out here sets KAlc, so values left by an earlier
            // diffuser selection would otherwise carry over.
            ModuloPublico.Kpres = 0.0;
            ModuloPublico.KAlc = 0.0;
            // Maps the display order of lbRejillas, fixed by the Add calls in Elementos_Load, to
            // the catalogue codes used by the next switch. For example index 3, RRF in the list,
            // becomes code 7, whose case loads the RRF data. Reordering the list without updating
            // this table loads the wrong model.
            switch (lbRejillas.SelectedIndex)
            {
                case 0:
                    ModuloPublico.queelem = 0;
                    break;
                case 1:
                    ModuloPublico.queelem = 1;
                    break;
                case 2:
                    ModuloPublico.queelem = 2;
                    break;
                case 3:
                    ModuloPublico.queelem = 7;
                    break;
                case 4:
                    ModuloPublico.queelem = 9;
                    break;
                case 5:
                    ModuloPublico.queelem = 11;
                    break;
                case 6:
                    ModuloPublico.queelem = 12;
                    break;
                case 7:
                    ModuloPublico.queelem = 13;
                    break;
                case 8:
                    ModuloPublico.queelem = 5;
                    break;
                case 9:
                    ModuloPublico.queelem = 6;
                    break;
                case 10:
                    ModuloPublico.queelem = 8;
                    break;
                case 11:
                    ModuloPublico.queelem = 4;
                    break;
                case 12:
                    ModuloPublico.queelem = 3;
                    break;
                case 13:
                    ModuloPublico.queelem = 10;
                    break;
            }

            // Writes the chosen model's coefficients, description, catalogue prefix in nomprec[0]
            // and photo key. Codes 5, 6, 10, 11 and 12 delegate to OldRejillaLineales or
            // OldRejillaRetorno, which return the size-table code through their out parameter
            // instead of it being set here.
            switch (ModuloPublico.queelem)
            {
                case 0:
                    ModuloPublico.RM = 17.2;
                    ModuloPublico.FK = 11.02;
                    ModuloPublico.k1 = -14.8;
                    ModuloPublico.K2 = 9.0;
                    ModuloPublico.K3 = -139.0;
                    ModuloPublico.TERVEF = 0;
                    ModuloPublico.FP = 1.0;
                    ModuloPublico.RA = 0.0;
                    ModuloPublico.fc = 0.0;
                    ModuloPublico.elemento = "Lamas orientables simple deflexión, horizontales. Mod. MH";
                    ModuloPublico.nomprec[0] = "MH-";
                    ModuloPublico.nomfoto = "MH";
                    ModuloPublico.descripcion = "";
                    queele = 0;
                    // For these fixed-coefficient grilles RM2 simply repeats RM; only the TAE case
                    // gives RM2 its own value.
                    ModuloPublico.RM2 = ModuloPublico.RM;
                    break;
                case 1:
                    // MV uses exactly the MH coefficients, and only the description, prefix and
                    // photo key differ; MHV at code 2 changes only FK from the same set.
                    ModuloPublico.RM = 17.2;
                    ModuloPublico.FK = 11.02;
                    ModuloPublico.k1 = -14.8;
                    ModuloPublico.K2 = 9.0;
                    ModuloPublico.K3 = -139.0;
                    ModuloPublico.TERVEF = 0;
                    ModuloPublico.FP = 1.0;
                    ModuloPublico.RA = 0.0;
                    ModuloPublico.fc = 0.0;
                    ModuloPublico.elemento = "Lamas orientables simple deflexión, verticales. Mod. MV";
                    ModuloPublico.nomprec[0] = "MV-";
                    ModuloPublico.nomfoto = "MV";
                    ModuloPublico.descripcion = "";
                    queele = 0;
                    ModuloPublico.RM2 = ModuloPublico.RM;
                    break;
                case 2:
                    ModuloPublico.RM = 17.2;
                    ModuloPublico.FK = 13.472;
                    ModuloPublico.k1 = -14.8;
                    ModuloPublico.K2 = 9.0;
                    ModuloPublico.K3 = -139.0;
                    ModuloPublico.TERVEF = 0;
                    ModuloPublico.FP = 1.0;
                    ModuloPublico.RA = 0.0;
                    ModuloPublico.fc = 0.0;
                    ModuloPublico.elemento = "Lamas orientables doble deflexión. Mod. MHV y MVH";
                    ModuloPublico.nomprec[0] = "MHV/MVH-";
                    ModuloPublico.nomfoto = "MHV";
                    ModuloPublico.descripcion = "";
                    queele = 0;
                    ModuloPublico.RM2 = ModuloPublico.RM;
                    break;
                case 3:
                    // CV and CH share every coefficient, and both use TERVEF 1 with non-zero RA
                    // and fc, whereas the adjustable-louvre models above leave RA and fc at 0.
                    ModuloPublico.RM = 17.7;
                    ModuloPublico.FK = 19.87;
                    ModuloPublico.k1 = -8.54;
                    ModuloPublico.K2 = 5.82;
                    ModuloPublico.K3 = -86.5;
                    ModuloPublico.TERVEF = 1;
                    ModuloPublico.FP = 1.0;
                    ModuloPublico.RA = 0.349;
                    ModuloPublico.fc = 0.85;
                    ModuloPublico.elemento = "Lamas curvas verticales en una dirección. Mod. CV-1";
                    ModuloPublico.nomprec[0] = "CV-";
                    ModuloPublico.nomfoto = "CV";
                    ModuloPublico.descripcion = "";
                    queele = 0;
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
                    ModuloPublico.elemento = "Lamas curvas horizontales en una dirección. Mod. CH-1";
                    ModuloPublico.nomprec[0] = "CH-";
                    ModuloPublico.nomfoto = "CH";
                    ModuloPublico.descripcion = "";
                    queele = 0;
                    ModuloPublico.RM2 = ModuloPublico.RM;
                    break;
                case 5:
                    // RLC sets queele through the out argument; RM2 is copied afterwards, so it
                    // takes whatever RM holds once RLC returns.
                    OldRejillaLineales.RLC(out queele);
                    ModuloPublico.RM2 = ModuloPublico.RM;
                    break;
                case 6:
                    OldRejillaLineales.RLA(out queele);
                    break;
                case 7:
                    // RRF is the only grille here with queele 1, which selects the extended width
                    // table running on to 1500.
                    ModuloPublico.RM = 17.2;
                    ModuloPublico.FK = 0.0;
                    ModuloPublico.k1 = -0.47;
                    ModuloPublico.K2 = 9.72;
                    ModuloPublico.K3 = -212.0;
                    ModuloPublico.TERVEF = 2;
                    ModuloPublico.FP = 1.0;
                    ModuloPublico.RA = 0.58;
                    ModuloPublico.fc = 1.0;
                    ModuloPublico.elemento = "Lamas fijas a 45º. Mod. RRF";
                    ModuloPublico.nomprec[0] = "RRF-";
                    ModuloPublico.nomfoto = "RRF";
                    ModuloPublico.descripcion = "";
                    queele = 1;
                    ModuloPublico.RM2 = ModuloPublico.RM;
                    break;
                case 8:
                    // RRP has its own coefficients but keeps the standard size table (queele 0);
                    // within this switch only RRF and TAE choose another table directly.
                    ModuloPublico.RM = 34.96;
                    ModuloPublico.FK = 0.0;
                    ModuloPublico.k1 = -6.01;
                    ModuloPublico.K2 = 9.26;
                    ModuloPublico.K3 = -155.0;
                    ModuloPublico.TERVEF = 2;
                    ModuloPublico.FP = 4.0;
                    ModuloPublico.RA = 0.6651;
                    ModuloPublico.fc = 1.0;
                    ModuloPublico.elemento = "Retorno para puertas. Mod. RRP";
                    ModuloPublico.nomprec[0] = "RRP-";
                    ModuloPublico.nomfoto = "RRP";
                    ModuloPublico.descripcion = "";
                    queele = 0;
                    ModuloPublico.RM2 = ModuloPublico.RM;
                    break;
                case 9:
                    ModuloPublico.RM = 31.0;
                    ModuloPublico.FK = 0.0;
                    ModuloPublico.k1 = -5.13;
                    ModuloPublico.K2 = 9.96;
                    ModuloPublico.K3 = -175.0;
                    ModuloPublico.TERVEF = 2;
                    ModuloPublico.FP = 0.85;
                    ModuloPublico.RA = 0.9214;
                    ModuloPublico.fc = 1.0;
                    ModuloPublico.elemento = "Lamas reticuladas. Mod. RGP";
                    ModuloPublico.nomprec[0] = "RGP-";
                    ModuloPublico.nomfoto = "RGP";
                    ModuloPublico.descripcion = "";
                    queele = 0;
                    ModuloPublico.RM2 = ModuloPublico.RM;
                    break;
                case 10:
                    // The three return grilles at codes 10 to 12 are loaded entirely by
                    // OldRejillaRetorno, each handing back its own queele.
                    OldRejillaRetorno.RFP(out queele);
                    break;
                case 11:
                    OldRejillaRetorno.RFT1(out queele);
                    break;
                case 12:
                    OldRejillaRetorno.RFT2(out queele);
                    break;
                case 13:
                    // TAE sets its own RM2 and Kpres, plus a0 and q0, and uses queele 4, the
                    // coarse table with heights 300 to 1950 and widths 400 to 2000. It writes
                    // neither FK nor fc, so those keep the previous selection's values.
                    ModuloPublico.TERVEF = 2;
                    queele = 4;
                    ModuloPublico.RM = 9.0; ModuloPublico.RM2 = 75.0;
                    ModuloPublico.RA = 0.4368;
                    ModuloPublico.FP = 1.1033333333333333;
                    ModuloPublico.Kpres = 0.2;
                    ModuloPublico.k1 = 35.0;
                    ModuloPublico.K2 = 48.73;
                    ModuloPublico.K3 = 58.7;
                    ModuloPublico.a0 = 882000.0; ModuloPublico.q0 = 5400.0;
                    ModuloPublico.elemento = "Rejilla toma de aire exterior. Mod. TAE";
                    ModuloPublico.nomprec[0] = "TAE-";
                    ModuloPublico.nomfoto = "TAE";
                    ModuloPublico.descripcion = "";
                    break;

            }


            // Builds the shared width (lon) and height (alt) lists for the chosen table, each
            // closed by -1.0 as an end marker. Only the entries up to the marker are rewritten, so
            // a longer list left by an earlier selection keeps its old values past it.
            switch (queele)
            {
                case 0:
                    // Table 0: widths start at 200 and step by 50 until the value 500, then by
                    // 100, giving 200, 250 … 500, 600 … 1000 in lon[0..11]. Heights start at 100
                    // and step by 50 up to 400, then by 100, giving 100 … 400, 500 … 1000 in
                    // alt[0..12].
                    ModuloPublico.lon[0] = 200.0;
                    double incr = 50.0;
                    for (i = 1; i <= 11; i++)
                    {
                        ModuloPublico.lon[i] = ModuloPublico.lon[i - 1] + incr;
                        // The change to a 100 step depends on an exact match with 500.0. That
                        // holds because sums of 50.0 are exact in double, but a start or step that
                        // skips 500 would keep the 50 step for the whole loop.
                        if (ModuloPublico.lon[i] == 500.0) { incr = 100.0; }
                    }
                    ModuloPublico.lon[12] = -1.0;
                    ModuloPublico.alt[0] = 100.0;
                    incr = 50;
                    for (i = 1; i <= 12; i++)
                    {
                        ModuloPublico.alt[i] = ModuloPublico.alt[i - 1] + incr;
                        if (ModuloPublico.alt[i] == 400.0) { incr = 100.0; }
                    }
                    ModuloPublico.alt[13] = -1.0;
                    break;
                case 1:
                    // Table 1 is table 0 with five more widths: lon continues past 1000 to 1500,
                    // and the marker moves to lon[17]. Its heights are the same as in table 0.
                    ModuloPublico.lon[0] = 200.0;
                    incr = 50.0;
                    for (i = 1; i <= 16; i++)
                    {
                        ModuloPublico.lon[i] = ModuloPublico.lon[i - 1] + incr;
                        if (ModuloPublico.lon[i] == 500.0) { incr = 100.0; }
                    }
                    ModuloPublico.lon[17] = -1.0;
                    ModuloPublico.alt[0] = 100.0;
                    incr = 50;
                    for (i = 1; i <= 12; i++)
                    {
                        ModuloPublico.alt[i] = ModuloPublico.alt[i - 1] + incr;
                        if (ModuloPublico.alt[i] == 400.0) { incr = 100.0; }
                    }
                    ModuloPublico.alt[13] = -1.0;
                    break;
                case 2:
                    ModuloPublico.lon[0] = 200.0;
                    incr = 50.0;
                    for (i = 1; i <= 11; i++)
                    {
                        ModuloPublico.lon[i] = ModuloPublico.lon[i - 1] + incr;
                        if (ModuloPublico.lon[i] == 500.0) { incr = 100.0; }
                    }
                    ModuloPublico.lon[12] = -1.0;
                    // Table 2 keeps the table 0 widths, but its heights begin 50, 75, 100 and then
                    // follow the same 50-then-100 rule from index 3, ending 150 … 400, 500, 600
                    // with the marker at alt[11].
                    ModuloPublico.alt[0] = 50.0;
                    ModuloPublico.alt[1] = 75.0;
                    ModuloPublico.alt[2] = 100.0;
                    incr = 50;
                    for (i = 3; i <= 10; i++)
                    {
                        ModuloPublico.alt[i] = ModuloPublico.alt[i - 1] + incr;
                        if (ModuloPublico.alt[i] == 400.0) { incr = 100.0; }
                    }
                    ModuloPublico.alt[11] = -1.0;
                    break;
                case 3:
                    // Table 3 offers two sizes per dimension: heights 300 and 600, widths 600 and
                    // 1200.
                    ModuloPublico.alt[0] = 300.0;
                    ModuloPublico.alt[1] = 600.0;
                    ModuloPublico.alt[2] = -1.0;
                    ModuloPublico.lon[0] = 600.0;
                    ModuloPublico.lon[1] = 1200.0;
                    ModuloPublico.lon[2] = -1.0;
                    break;
                case 4:
                    // Table 4: heights run from 300 in steps of 150 to 1950 in alt[11]; widths run
                    // 400 to 1000 by 100 and then 1200 to 2000 by 200. Here the step test checks
                    // the previous value before adding, so the entry after 1000 is the first one
                    // to use the 200 step.
                    ModuloPublico.alt[0] = 300.0;
                    for (i = 1; i <= 11; i++)
                    {
                        ModuloPublico.alt[i] = ModuloPublico.alt[i - 1] + 150.0;
                    }
                    ModuloPublico.alt[12] = -1.0;
                    ModuloPublico.lon[0] = 400.0;
                    incr = 100.0;
                    for (i = 1; i <= 11; i++)
                    {
                        if (ModuloPublico.lon[i - 1] == 1000.0) { incr = 200.0; }
                        ModuloPublico.lon[i] = ModuloPublico.lon[i - 1] + incr;
                    }
                    ModuloPublico.lon[12] = -1.0;
                    break;
            }
            // quetiene is derived from TERVEF: models with TERVEF 2 (RRF, RRP, RGP, TAE) get 0 and
            // the others get 1. For the delegated codes the result depends on the TERVEF the
            // called method leaves behind.
            if (ModuloPublico.TERVEF == 2)
            {
                ModuloPublico.quetiene = 0;
            }
            else
            {
                ModuloPublico.quetiene = 1;
            }
            // Every grille selection overwrites the six regul entries with the same grille-family
            // values, whatever the model; the diffuser and nozzle handlers write their own sets.
            ModuloPublico.regul[0] = 1.0;
            ModuloPublico.regul[1] = 2.5;
            ModuloPublico.regul[2] = 7.0;
            ModuloPublico.regul[3] = 0.0;
            ModuloPublico.regul[4] = 116.21956;
            ModuloPublico.regul[5] = -0.9433544;
            // Con el difusor final de la red de conductos la selección sigue en Seleccion, como en
            // la compuerta.
            if (lbRejillas.SelectedIndex >= 0)
                new Seleccion(midifusq).ShowDialog();
        }
        
        /// <summary>
        /// Handles a diffuser choice. Each case fills its own size data: most write AREAS rows and
        /// one catalogue name per row, with diams equal to the row count, while the DAC and DLR models
        /// write lon and alt lists plus a corr table. Anything a case does not write, such as RM
        /// and FK for the area-based models, keeps what the previous selection left.
        /// </summary>
        private void lbDifusor_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ModuloPublico.rejordif = 1;//me identifico como difusor
            // As in the grille handler, the raw index is only a placeholder until the mapping
            // switch below replaces it.
            ModuloPublico.queelem = lbDifusor.SelectedIndex;
            ModuloPublico.Kpres = 0.0;
            ModuloPublico.KAlc = 0.0;
            // Translates the lbDifusor position, set by the Add order in Elementos_Load, to the
            // case codes below; for example position 6, DLA in the list, becomes 33 and position
            // 0, DS, becomes 5.
            switch (lbDifusor.SelectedIndex)
            {
                case 0:
                    ModuloPublico.queelem = 5;
                    break;
                case 1:
                    ModuloPublico.queelem = 0;
                    break;
                case 2:
                    ModuloPublico.queelem = 4;
                    break;
                case 3:
                    ModuloPublico.queelem = 2;
                    break;
                case 4:
                    ModuloPublico.queelem = 3;
                    break;
                case 5:
                    ModuloPublico.queelem = 1;
                    break;
                case 6:
                    ModuloPublico.queelem = 33;
                    break;
                case 7:
                    ModuloPublico.queelem = 6;
                    break;
                case 8:
                    ModuloPublico.queelem = 16;
                    break;
            }

            int i;
            switch (ModuloPublico.queelem)
            {
                case 5:
                    // DS has five sizes, so diams is 5 with five AREAS rows and five names from DS
                    // 6'' to DS 14''. Columns 0 and 1 carry nearly equal values per row, and
                    // column 2 holds 150 to 350 in steps of 50.
                    ModuloPublico.alceq = 5;
                    ModuloPublico.A1 = 2.4;
                    ModuloPublico.A2 = 0.5;
                    ModuloPublico.A3 = 0.26;
                    ModuloPublico.B1 = 1.8;
                    ModuloPublico.B2 = 0.5;
                    ModuloPublico.B3 = 0.00138;
                    ModuloPublico.R1 = 31;
                    ModuloPublico.R2 = 107.0;
                    ModuloPublico.R3 = 65.0;
                    ModuloPublico.a0 = 300.0;
                    ModuloPublico.q0 = 762.0;
                    ModuloPublico.FP = 1.1233333333333335;
                    ModuloPublico.diams = 5; ModuloPublico.Kpres = 0.187;

                    ModuloPublico.AREAS[0, 0] = 0.013069; ModuloPublico.AREAS[0, 2] = 150.0;
                    ModuloPublico.AREAS[1, 0] = 0.023233; ModuloPublico.AREAS[1, 2] = 200.0;
                    ModuloPublico.AREAS[2, 0] = 0.035845; ModuloPublico.AREAS[2, 2] = 250.0;
                    ModuloPublico.AREAS[3, 0] = 0.051617; ModuloPublico.AREAS[3, 2] = 300.0;
                    ModuloPublico.AREAS[4, 0] = 0.068926; ModuloPublico.AREAS[4, 2] = 350.0;
                    ModuloPublico.AREAS[0, 1] = 0.010106;
                    ModuloPublico.AREAS[1, 1] = 0.0232333;
                    ModuloPublico.AREAS[2, 1] = 0.035845;
                    ModuloPublico.AREAS[3, 1] = 0.051617;
                    ModuloPublico.AREAS[4, 1] = 0.068926;

                    ModuloPublico.elemento = "Difusor circular clásico. Mod.DS";
                    ModuloPublico.descripcion = "";
                    ModuloPublico.nomprec[0] = "DS 6''"; ModuloPublico.nomprec[1] = "DS 8''";
                    ModuloPublico.nomprec[2] = "DS 10''"; ModuloPublico.nomprec[3] = "DS 12''"; ModuloPublico.nomprec[4] = "DS 14''";
                    ModuloPublico.nomfoto = "DS";
                    ModuloPublico.quetiene = 1;
                    break;
                //difusor circular DHA-M
                case 0:
                    // DHA-M is prepared entirely by OldDifusorCircular.Preparar_DHAM; this handler
                    // adds only the diffuser regul set afterwards.
                    OldDifusorCircular.Preparar_DHAM();
                    break;
                //difusor cuadrado DC
                case 4:
                    // DC has seven sizes, matching diams 7, seven AREAS rows and the seven names
                    // DC 6'' to DC 24''. Unlike DS, the size value sits in column 1 (150 to 600 in
                    // steps of 75) and column 2 is not written.
                    ModuloPublico.alceq = 4;
                    ModuloPublico.A1 = 2.24;
                    ModuloPublico.A2 = 0.25;
                    ModuloPublico.A3 = 0.59;
                    ModuloPublico.B1 = 1.54;
                    ModuloPublico.B2 = 0.25;
                    ModuloPublico.B3 = 0.32;
                    ModuloPublico.R1 = 31;
                    ModuloPublico.R2 = 102.0;
                    ModuloPublico.R3 = 63.5;
                    ModuloPublico.a0 = 310.0;
                    ModuloPublico.q0 = 975.0;
                    ModuloPublico.FP = 1.23;
                    ModuloPublico.diams = 7; ModuloPublico.Kpres = 0.338;

                    ModuloPublico.AREAS[0, 0] = 0.0165; ModuloPublico.AREAS[0, 1] = 150.0;
                    ModuloPublico.AREAS[1, 0] = 0.0312; ModuloPublico.AREAS[1, 1] = 225.0;
                    ModuloPublico.AREAS[2, 0] = 0.05344; ModuloPublico.AREAS[2, 1] = 300.0;
                    ModuloPublico.AREAS[3, 0] = 0.09288; ModuloPublico.AREAS[3, 1] = 375.0;
                    ModuloPublico.AREAS[4, 0] = 0.112384; ModuloPublico.AREAS[4, 1] = 450.0;
                    ModuloPublico.AREAS[5, 0] = 0.151238; ModuloPublico.AREAS[5, 1] = 525.0;
                    ModuloPublico.AREAS[6, 0] = 0.19585; ModuloPublico.AREAS[6, 1] = 600.0;

                    ModuloPublico.elemento = "Difusor cuadrado clásico. Mod. DC";
                    ModuloPublico.descripcion = "";

                    ModuloPublico.nomprec[0] = "DC 6''"; ModuloPublico.nomprec[1] = "DC 9''";
                    ModuloPublico.nomprec[2] = "DC 12''"; ModuloPublico.nomprec[3] = "DC 15''"; ModuloPublico.nomprec[4] = "DC 18''";
                    ModuloPublico.nomprec[5] = "DC 21''"; ModuloPublico.nomprec[6] = "DC 24''";
                    ModuloPublico.nomfoto = "DC";
                    ModuloPublico.quetiene = 1;
                    break;
                //difusor lineal DLR, como en ProcesoSeleccion
                case 1:
                    OldDifusorLineal.PrepararDLR();
                    break;
                //difusor continuo en una dirección DAC-1
                case 2:
                    // DAC-1 is set up in the grille style rather than with AREAS: it writes the
                    // RM-family coefficients plus k4 and KAlc. It also replaces the catalogue code
                    // with 102, so any later read of queelem sees 102, not 2.
                    ModuloPublico.quetiene = 1;
                    ModuloPublico.queelem = 102;
                    ModuloPublico.RM = 18.0;
                    ModuloPublico.FK = 11.923;
                    ModuloPublico.k1 = 44.0;
                    ModuloPublico.K2 = 47.75;
                    ModuloPublico.K3 = 55.5;
                    ModuloPublico.k4 = 45.5;
                    ModuloPublico.TERVEF = 0;
                    ModuloPublico.FP = 0.8499999999999999;
                    ModuloPublico.RA = 0.38799999999999996;
                    ModuloPublico.fc = 1.0;
                    ModuloPublico.a0 = 225.0;
                    ModuloPublico.q0 = 2430.0;
                    ModuloPublico.KAlc = 0.6357460370712069;
                    ModuloPublico.elemento = "Difusor continuo en una dirección. Mod. DAC-1";
                    ModuloPublico.Kpres = 0.0;
                    ModuloPublico.nomprec[0] = "DAC-1"; ModuloPublico.nomfoto = "DAC1"; ModuloPublico.descripcion = "";
                    ModuloPublico.RM2 = 50.0;

                    //valores por defecto de longitud y altura en milímetros
                    ModuloPublico.lon[0] = 300.0;
                    // Widths 300 to 1000 in steps of 100 fill lon[0..7], and the end marker goes
                    // in lon[8].
                    double incr = 100.0;
                    for (i = 1; i <= 7; i++)
                        ModuloPublico.lon[i] = ModuloPublico.lon[i - 1] + incr;
                    ModuloPublico.lon[8] = -1.0;
                    ModuloPublico.alt[0] = 100.0;
                    // corr[0] is exactly 10.25, since 1 raised to any power is 1.
                    ModuloPublico.corr[0] = 10.25 * Math.Pow(1.0, -0.4961);
                    // The counter i runs 3 to 18 but writes index i-2, so alt[1..16] get 125 to
                    // 500 in steps of 25 after the fixed 100 in alt[0]. corr[k] uses i = k + 2 as
                    // its base: corr[1] = 10.25 × 3^-0.4961 ≈ 5.94. The marker goes in alt[17],
                    // and corr gets none.
                    for (i = 3; i <= 18; i++)
                    {
                        ModuloPublico.alt[i - 2] = i * 25.0 + 50.0;
                        ModuloPublico.corr[i - 2] = 10.25 * Math.Pow(i, -0.4961);
                    }
                    ModuloPublico.alt[17] = -1.0;
                    break;
                //difusor continuo en dos direcciones DAC-2
                case 3:

                    // DAC-2 repeats the DAC-1 coefficients. It differs in catalogue code 103, in
                    // RM2 75 instead of 50, and in its height and corr tables.
                    ModuloPublico.quetiene = 1;
                    ModuloPublico.queelem = 103;
                    ModuloPublico.RM = 18.0;
                    ModuloPublico.FK = 11.923;
                    ModuloPublico.k1 = 44.0;
                    ModuloPublico.K2 = 47.75;
                    ModuloPublico.K3 = 55.5;
                    ModuloPublico.k4 = 45.5;
                    ModuloPublico.TERVEF = 0;
                    ModuloPublico.FP = 0.8499999999999999;
                    ModuloPublico.RA = 0.38799999999999996;
                    ModuloPublico.fc = 1.0;
                    ModuloPublico.a0 = 225.0;
                    ModuloPublico.q0 = 2430.0;
                    ModuloPublico.KAlc = 0.6357460370712069;
                    ModuloPublico.elemento = "Difusor continuo en dos direcciones. Mod. DAC-2";
                    ModuloPublico.Kpres = 0.0;
                    ModuloPublico.nomprec[0] = "DAC-2"; ModuloPublico.nomfoto = "DAC2"; ModuloPublico.descripcion = "";
                    ModuloPublico.RM2 = 75.0;

                    ModuloPublico.lon[0] = 300.0;
                    incr = 100.0;
                    for (i = 1; i <= 7; i++)
                    {
                        ModuloPublico.lon[i] = ModuloPublico.lon[i - 1] + incr;
                    }
                    ModuloPublico.lon[8] = -1.0;
                    // Heights 125 to 525 in steps of 50 fill alt[0..8], and corr[k] is 10.25 ×
                    // (k+1)^-0.4961, for example corr[1] = 10.25 × 2^-0.4961 ≈ 7.27. The marker is
                    // alt[9].
                    ModuloPublico.alt[0] = 125.0;
                    ModuloPublico.corr[0] = 10.25 * Math.Pow(1.0, -0.4961);
                    ModuloPublico.alt[1] = 175.0;
                    ModuloPublico.corr[1] = 10.25 * Math.Pow(2.0, -0.4961);
                    ModuloPublico.alt[2] = 225.0;
                    ModuloPublico.corr[2] = 10.25 * Math.Pow(3.0, -0.4961);
                    ModuloPublico.alt[3] = 275.0;
                    ModuloPublico.corr[3] = 10.25 * Math.Pow(4.0, -0.4961);
                    ModuloPublico.alt[4] = 325.0;
                    ModuloPublico.corr[4] = 10.25 * Math.Pow(5.0, -0.4961);
                    ModuloPublico.alt[5] = 375.0;
                    ModuloPublico.corr[5] = 10.25 * Math.Pow(6.0, -0.4961);
                    ModuloPublico.alt[6] = 425.0;
                    ModuloPublico.corr[6] = 10.25 * Math.Pow(7.0, -0.4961);
                    ModuloPublico.alt[7] = 475.0;
                    ModuloPublico.corr[7] = 10.25 * Math.Pow(8.0, -0.4961);
                    ModuloPublico.alt[8] = 525.0;
                    ModuloPublico.corr[8] = 10.25 * Math.Pow(9.0, -0.4961);
                    ModuloPublico.alt[9] = -1.0;
                    break;
                //difusor radial
                case 6:
                    // DAMR has four sizes (diams 4), and its AREAS columns 0 and 1 carry the same
                    // value per row, in the same order as the names DAMR 400, 500, 1000 and DAMRS.
                    ModuloPublico.alceq = 10;
                    ModuloPublico.A1 = 1.3;
                    ModuloPublico.A2 = 0.25;
                    ModuloPublico.A3 = 0.32;
                    ModuloPublico.B1 = 0.672;
                    ModuloPublico.B2 = 0.25;
                    ModuloPublico.B3 = 0.16;
                    ModuloPublico.R1 = 27;
                    ModuloPublico.R2 = 27.2;
                    ModuloPublico.R3 = 45.3;
                    ModuloPublico.a0 = 0.037872;
                    ModuloPublico.q0 = 400.0;
                    ModuloPublico.FP = 1.1550000000000002;
                    ModuloPublico.diams = 4; ModuloPublico.Kpres = 0;
                    ModuloPublico.AREAS[0, 0] = 0.0163; ModuloPublico.AREAS[0, 1] = 0.0163;
                    ModuloPublico.AREAS[1, 0] = 0.0244; ModuloPublico.AREAS[1, 1] = 0.0244;
                    ModuloPublico.AREAS[2, 0] = 0.0418; ModuloPublico.AREAS[2, 1] = 0.0418;
                    ModuloPublico.AREAS[3, 0] = 0.0198; ModuloPublico.AREAS[3, 1] = 0.0198;
                    ModuloPublico.elemento = "Difusor radial. Mod. DAMR";
                    ModuloPublico.descripcion = "";
                    ModuloPublico.nomprec[0] = "DAMR 400"; ModuloPublico.nomprec[1] = "DAMR 500"; ModuloPublico.nomprec[2] = "DAMR 1000"; ModuloPublico.nomprec[3] = "DAMRS";
                    ModuloPublico.nomfoto = "DAMR";
                    ModuloPublico.quetiene = 1;
                    break;
                //difusor de rotacional
                case 16:
                    // DROT shares R1 to R3, a0, q0 and FP with DAMR and differs in A1, B1 and its
                    // three rows. nomprec lists DROT 16, 14 and 24 in the same order as the AREAS
                    // rows.
                    ModuloPublico.alceq = 10;
                    ModuloPublico.A1 = 1.5;
                    ModuloPublico.A2 = 0.25;
                    ModuloPublico.A3 = 0.32;
                    ModuloPublico.B1 = 0.775;
                    ModuloPublico.B2 = 0.25;
                    ModuloPublico.B3 = 0.16;
                    ModuloPublico.R1 = 27;
                    ModuloPublico.R2 = 27.2;
                    ModuloPublico.R3 = 45.3;
                    ModuloPublico.a0 = 0.037872;
                    ModuloPublico.q0 = 400.0;
                    ModuloPublico.FP = 1.1550000000000002;
                    ModuloPublico.diams = 3; ModuloPublico.Kpres = 0;
                    ModuloPublico.AREAS[0, 0] = 0.0139; ModuloPublico.AREAS[0, 1] = 0.0139;
                    ModuloPublico.AREAS[1, 0] = 0.0204; ModuloPublico.AREAS[1, 1] = 0.0204;
                    ModuloPublico.AREAS[2, 0] = 0.035; ModuloPublico.AREAS[2, 1] = 0.035;
                    ModuloPublico.elemento = "Difusor rotacional.Mod.DROT";
                    ModuloPublico.descripcion = "";
                    ModuloPublico.nomprec[0] = "DROT 16"; ModuloPublico.nomprec[1] = "DROT 14"; ModuloPublico.nomprec[2] = "DROT 24";
                    ModuloPublico.nomfoto = "DROT";
                    ModuloPublico.quetiene = 1;
                    break;
                //difusor de largo alcance DLA
                case 33:
                    // The matching code 33 is replaced by 7 here, so after this handler queelem
                    // holds 7 for DLA.
                    ModuloPublico.queelem = 7;
                    ModuloPublico.alceq = 4;
                    ModuloPublico.A1 = 3.84;
                    ModuloPublico.A2 = 0.25;
                    ModuloPublico.A3 = 0.0;
                    ModuloPublico.B1 = 2.06;
                    ModuloPublico.B2 = 0.25;
                    ModuloPublico.B3 = 0.0;
                    ModuloPublico.R1 = 18;
                    ModuloPublico.R2 = 120.0;
                    ModuloPublico.R3 = 70.0;
                    ModuloPublico.a0 = 165.0;
                    ModuloPublico.q0 = 500.0;
                    ModuloPublico.FP = 0.5;
                    ModuloPublico.diams = 5; ModuloPublico.Kpres = 0.0;

                    // Column 0 is the area of a circle whose diameter is column 1 divided by 1000:
                    // for 75, 3.1415926 × 0.075² / 4 ≈ 0.004418.
                    ModuloPublico.AREAS[0, 0] = 3.1415926 * Math.Pow(0.075, 2.0) / 4.0; ModuloPublico.AREAS[0, 1] = 75.0;
                    ModuloPublico.AREAS[1, 0] = 3.1415926 * Math.Pow(0.1000, 2.0) / 4.0; ModuloPublico.AREAS[1, 1] = 100.0;
                    ModuloPublico.AREAS[2, 0] = 3.1415926 * Math.Pow(0.125, 2.0) / 4.0; ModuloPublico.AREAS[2, 1] = 125.0;
                    ModuloPublico.AREAS[3, 0] = 3.1415926 * Math.Pow(0.150, 2.0) / 4.0; ModuloPublico.AREAS[3, 1] = 150.0;
                    ModuloPublico.AREAS[4, 0] = 3.1415926 * Math.Pow(0.200, 2.0) / 4.0; ModuloPublico.AREAS[4, 1] = 200.0;

                    ModuloPublico.elemento = "Difusor de largo alcance. Mod. DLA";
                    ModuloPublico.descripcion = "";
                    ModuloPublico.nomprec[0] = "DLA 150"; ModuloPublico.nomprec[1] = "DLA 200";
                    ModuloPublico.nomprec[2] = "DLA 250"; ModuloPublico.nomprec[3] = "DLA 300"; ModuloPublico.nomprec[4] = "DLA 400";
                    ModuloPublico.nomfoto = "DLA";
                    ModuloPublico.quetiene = 1;
                    break;
            }
            // Every diffuser selection ends with these diffuser-family regul values. If no case
            // above matches, these are the only values written besides rejordif, queelem, Kpres
            // and KAlc.
            ModuloPublico.regul[0] = 1.0;
            ModuloPublico.regul[1] = 1.2;
            ModuloPublico.regul[2] = 1.5;
            ModuloPublico.regul[3] = 2.5;
            ModuloPublico.regul[4] = 97.7416;
            ModuloPublico.regul[5] = -1.5131;
            // Con el difusor final de la red de conductos la selección sigue en Seleccion, como en
            // la compuerta.
            if (lbDifusor.SelectedIndex >= 0)
                new Seleccion(midifusq).ShowDialog();
        }

        /// <summary>
        /// Fills the four lists once when the form loads. The position of each Add call is the
        /// index the double-click handlers switch on, so inserting, removing or reordering an item
        /// here needs the matching change in that handler's first switch.
        /// </summary>
        private void Elementos_Load(object sender, EventArgs e)
        {
            lbDifusor.Items.Add("Circular clásico. Mod. DS");
            lbDifusor.Items.Add("Circular para locales altos. Mod. DHA-M");
            lbDifusor.Items.Add("Cuadrado clásico. Mod. DC");
            lbDifusor.Items.Add("Continuo en una dirección. Mod. DAC-1");
            lbDifusor.Items.Add("Continuo en dos direcciones. Mod. DAC-2");
            lbDifusor.Items.Add("Lineal. Mod. DLR");
            lbDifusor.Items.Add("Largo alcance. Mod. DLA");
            lbDifusor.Items.Add("Radial. Mod. DAMR");
            lbDifusor.Items.Add("Rotacional. Mod. DROT");

            lbRejillas.Items.Add("Lamas orientables simple deflexión, horizontales. Mod. MH\n");
            lbRejillas.Items.Add("Lamas orientables simple deflexión, verticales. Mod. MV");
            lbRejillas.Items.Add("Lamas orientables doble deflexión. Mod. MHV y MVH");
            lbRejillas.Items.Add("Lamas fijas a 45°. Mod. RRF");
            lbRejillas.Items.Add("Lamas reticuladas. Mod. RGP");
            lbRejillas.Items.Add("Fija para techo en una dirección. Mod. RFT-1");
            lbRejillas.Items.Add("Fija para techo en dos direcciones. Mod. RFT-2");
            lbRejillas.Items.Add("Toma de aire exterior. Mod. TAE");
            lbRejillas.Items.Add("Lineal con marco, lamas a 0°. Mod. RL-C");
            lbRejillas.Items.Add("Lineal con marco, lamas a 20°. Mod. RL-A");
            lbRejillas.Items.Add("Retorno para puertas. Mod. RRP");
            lbRejillas.Items.Add("Lamas horizontales curvas. Mod. CH");
            lbRejillas.Items.Add("Lamas verticales curvas. Mod. CV");
            lbRejillas.Items.Add("Lamas fijas planas a 45º. Mod RFP");

            lbBoca.Items.Add("Inductora. Mod. BIC");
            lbBoca.Items.Add("Inductora. Mod. BIR o BIS");
            lbBoca.Items.Add("Inductora. Mod. BIR o BIS, dobles");
            lbBoca.Items.Add("Inductora esférica de largo alcance. Mod. BI-ER");
            lbBoca.Items.Add("Inductora esférica de largo alcance. Mod. BI-ER doble");
            lbBoca.Items.Add("De extracción. Mod. BCE");
            lbBoca.Items.Add("Inductora. Mod. BIM");
            lbBoca.Items.Add("Inductora. Mod. BIM doble");

            lbCompuerta.Items.Add("De regulación. Mod. CLD");
        }

        private void lbBoca_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // rejordif 2 tags a nozzle. Each case writes the A, B and R coefficient sets, a size
            // table in AREAS with diams rows, and one catalogue name per row.
            ModuloPublico.rejordif = 2;
            // Maps the lbBoca position to the case codes. Positions 2 to 5 are shifted: BCE at
            // position 5 becomes code 2, and the double BIR, BIER and double BIER at positions 2
            // to 4 become codes 3, 4 and 5.
            switch (lbBoca.SelectedIndex)
            {
                case 0:
                    ModuloPublico.queelem = 0;
                    break;
                case 1:
                    ModuloPublico.queelem = 1;
                    break;
                case 2:
                    ModuloPublico.queelem = 3;
                    break;
                case 3:
                    ModuloPublico.queelem = 4;
                    break;
                case 4:
                    ModuloPublico.queelem = 5;
                    break;
                case 5:
                    ModuloPublico.queelem = 2;
                    break;
                case 6:
                    ModuloPublico.queelem = 6;
                    break;
                case 7:
                    ModuloPublico.queelem = 7;
                    break;

            }
            switch (ModuloPublico.queelem)
            {
                case 0:
                    // BIC has ten sizes, numbered 1 to 10 in column 1, and column 0 grows linearly
                    // as 0.003165 times that number; for example, size 4 gives 0.01266.
                    ModuloPublico.alceq = 4;
                    ModuloPublico.Kpres = 0.0;
                    ModuloPublico.A1 = 6.0;
                    ModuloPublico.A2 = 0.5; ModuloPublico.A3 = 3.0;
                    ModuloPublico.B1 = 0.0; ModuloPublico.B2 = 0.0; ModuloPublico.B3 = 0.0;
                    ModuloPublico.R1 = 24.0; ModuloPublico.R2 = 60.0; ModuloPublico.R3 = 70.0;
                    ModuloPublico.FP = 1.5;
                    ModuloPublico.diams = 10;
                    ModuloPublico.a0 = 1.0; ModuloPublico.q0 = 100.0;
                    ModuloPublico.AREAS[0, 0] = 0.003165; ModuloPublico.AREAS[0, 1] = 1.0;
                    ModuloPublico.AREAS[1, 0] = 0.00633; ModuloPublico.AREAS[1, 1] = 2.0;
                    ModuloPublico.AREAS[2, 0] = 0.009495; ModuloPublico.AREAS[2, 1] = 3.0;
                    ModuloPublico.AREAS[3, 0] = 0.01266; ModuloPublico.AREAS[3, 1] = 4.0;
                    ModuloPublico.AREAS[4, 0] = 0.015825; ModuloPublico.AREAS[4, 1] = 5.0;
                    ModuloPublico.AREAS[5, 0] = 0.01899; ModuloPublico.AREAS[5, 1] = 6.0;
                    ModuloPublico.AREAS[6, 0] = 0.022154999999999998; ModuloPublico.AREAS[6, 1] = 7.0;
                    ModuloPublico.AREAS[7, 0] = 0.02532; ModuloPublico.AREAS[7, 1] = 8.0;
                    ModuloPublico.AREAS[8, 0] = 0.028485; ModuloPublico.AREAS[8, 1] = 9.0;
                    ModuloPublico.AREAS[9, 0] = 0.03165; ModuloPublico.AREAS[9, 1] = 10.0;
                    ModuloPublico.elemento = "Boca inductora. Mod. BIC";
                    ModuloPublico.descripcion = "";
                    ModuloPublico.nomprec[0] = "BIC-1"; ModuloPublico.nomprec[1] = "BIC-2"; ModuloPublico.nomprec[2] = "BIC-3"; ModuloPublico.nomprec[3] = "BIC-4";
                    ModuloPublico.nomprec[4] = "BIC-5"; ModuloPublico.nomprec[5] = "BIC-6"; ModuloPublico.nomprec[6] = "BIC-7"; ModuloPublico.nomprec[7] = "BIC-8";
                    ModuloPublico.nomprec[8] = "BIC-9"; ModuloPublico.nomprec[9] = "BIC-10";
                    ModuloPublico.nomfoto = "BIC";
                    ModuloPublico.quetiene = 1;
                    break;
                //BOCA INDUCTORA DE BIRS
                case 1:
                    // BIR has the same coefficients as BIC except FP, and its column 0 steps by
                    // 0.002551 per size.
                    ModuloPublico.alceq = 4;
                    ModuloPublico.Kpres = 0.0;
                    ModuloPublico.A1 = 6.0;
                    ModuloPublico.A2 = 0.5; ModuloPublico.A3 = 3.0;
                    ModuloPublico.B1 = 0.0; ModuloPublico.B2 = 0.0; ModuloPublico.B3 = 0.0;
                    ModuloPublico.R1 = 24.0; ModuloPublico.R2 = 60.0; ModuloPublico.R3 = 70.0;
                    ModuloPublico.FP = 1.3333333333333335;
                    ModuloPublico.diams = 10;
                    ModuloPublico.a0 = 1.0; ModuloPublico.q0 = 100.0;
                    ModuloPublico.AREAS[0, 0] = 0.002551; ModuloPublico.AREAS[0, 1] = 1.0;
                    ModuloPublico.AREAS[1, 0] = 0.005102; ModuloPublico.AREAS[1, 1] = 2.0;
                    ModuloPublico.AREAS[2, 0] = 0.007653; ModuloPublico.AREAS[2, 1] = 3.0;
                    ModuloPublico.AREAS[3, 0] = 0.010204; ModuloPublico.AREAS[3, 1] = 4.0;
                    ModuloPublico.AREAS[4, 0] = 0.012754999999999999; ModuloPublico.AREAS[4, 1] = 5.0;
                    ModuloPublico.AREAS[5, 0] = 0.015306; ModuloPublico.AREAS[5, 1] = 6.0;
                    ModuloPublico.AREAS[6, 0] = 0.017856999999999998; ModuloPublico.AREAS[6, 1] = 7.0;
                    ModuloPublico.AREAS[7, 0] = 0.020408; ModuloPublico.AREAS[7, 1] = 8.0;
                    ModuloPublico.AREAS[8, 0] = 0.022959; ModuloPublico.AREAS[8, 1] = 9.0;
                    ModuloPublico.AREAS[9, 0] = 0.025509999999999998; ModuloPublico.AREAS[9, 1] = 10.0;
                    ModuloPublico.elemento = "Boca inductora.Mod.BIR o BIS";
                    ModuloPublico.descripcion = "";
                    ModuloPublico.nomprec[0] = "BIR-1"; ModuloPublico.nomprec[1] = "BIR-2"; ModuloPublico.nomprec[2] = "BIR-3"; ModuloPublico.nomprec[3] = "BIR-4";
                    ModuloPublico.nomprec[4] = "BIR-5"; ModuloPublico.nomprec[5] = "BIR-6"; ModuloPublico.nomprec[6] = "BIR-7"; ModuloPublico.nomprec[7] = "BIR-8";
                    ModuloPublico.nomprec[8] = "BIR-9"; ModuloPublico.nomprec[9] = "BIR-10";
                    ModuloPublico.nomfoto = "BIR";
                    ModuloPublico.quetiene = 1;
                    break;
                //BOCA INDUCTORA DE BIR dobles
                case 3:
                    // Double BIR scales the single-unit coefficients: A1 = 6.0 × 1.4 × √0.5 ≈ 5.94
                    // and A3 = 3.0 × 1.4 = 4.2. Each of its nine rows pairs two units of one size.
                    // Row 0 is 2 BIR-2, with column 1 = 4 and the column 0 value of a single BIR
                    // size 4; the last row is 2 BIR-10, with 20 and 0.05102.
                    ModuloPublico.alceq = 4;
                    ModuloPublico.Kpres = 0.0;
                    ModuloPublico.A1 = 6.0 * 1.4 * Math.Pow(0.5, 0.5);
                    ModuloPublico.A2 = 0.5; ModuloPublico.A3 = 3.0 * 1.4;
                    ModuloPublico.B1 = 0.0; ModuloPublico.B2 = 0.0; ModuloPublico.B3 = 0.0;
                    ModuloPublico.R1 = 24.0; ModuloPublico.R2 = 60.0; ModuloPublico.R3 = 70.0;
                    ModuloPublico.FP = 1.3333333333333335;
                    ModuloPublico.diams = 9;
                    ModuloPublico.a0 = 1.0; ModuloPublico.q0 = 100.0;
                    ModuloPublico.AREAS[0, 0] = 0.010204; ModuloPublico.AREAS[0, 1] = 4.0;
                    ModuloPublico.AREAS[1, 0] = 0.015306; ModuloPublico.AREAS[1, 1] = 6.0;
                    ModuloPublico.AREAS[2, 0] = 0.020408; ModuloPublico.AREAS[2, 1] = 8.0;
                    ModuloPublico.AREAS[3, 0] = 0.025509999999999998; ModuloPublico.AREAS[3, 1] = 10.0;
                    ModuloPublico.AREAS[4, 0] = 0.030612; ModuloPublico.AREAS[4, 1] = 12.0;
                    ModuloPublico.AREAS[5, 0] = 0.035713999999999996; ModuloPublico.AREAS[5, 1] = 14.0;
                    ModuloPublico.AREAS[6, 0] = 0.040816; ModuloPublico.AREAS[6, 1] = 16.0;
                    ModuloPublico.AREAS[7, 0] = 0.045918; ModuloPublico.AREAS[7, 1] = 18.0;
                    ModuloPublico.AREAS[8, 0] = 0.051019999999999996; ModuloPublico.AREAS[8, 1] = 20.0;
                    ModuloPublico.elemento = "Boca inductora. Mod. BIR o BIS, doble";
                    ModuloPublico.descripcion = "";
                    ModuloPublico.nomprec[0] = "2 BIR-2"; ModuloPublico.nomprec[1] = "2 BIR-3"; ModuloPublico.nomprec[2] = "2 BIR-4";
                    ModuloPublico.nomprec[3] = "2 BIR-5"; ModuloPublico.nomprec[4] = "2 BIR-6"; ModuloPublico.nomprec[5] = "2 BIR-7"; ModuloPublico.nomprec[6] = "2 BIR-8";
                    ModuloPublico.nomprec[7] = "2 BIR-9"; ModuloPublico.nomprec[8] = "2 BIR-10";
                    ModuloPublico.nomfoto = "BIR_DBL";
                    ModuloPublico.quetiene = 1;
                    break;
                //BIER
                case 4:
                    // BIER uses A1 7.8, with A3 and all B coefficients zero, R1 21 and FP 8/15 ≈
                    // 0.533. Its column 0 steps by 0.002408 per size.
                    ModuloPublico.alceq = 4;
                    ModuloPublico.Kpres = 0.0;
                    ModuloPublico.A1 = 7.8;
                    ModuloPublico.A2 = 0.5; ModuloPublico.A3 = 0.0;
                    ModuloPublico.B1 = 0.0; ModuloPublico.B2 = 0.0; ModuloPublico.B3 = 0.0;
                    ModuloPublico.R1 = 21.0; ModuloPublico.R2 = 60.0; ModuloPublico.R3 = 70.0;
                    ModuloPublico.FP = 8.0 / 15.0;
                    ModuloPublico.diams = 10;
                    ModuloPublico.a0 = 1.0; ModuloPublico.q0 = 100.0;
                    ModuloPublico.AREAS[0, 0] = 0.002408; ModuloPublico.AREAS[0, 1] = 1.0;
                    ModuloPublico.AREAS[1, 0] = 0.004816; ModuloPublico.AREAS[1, 1] = 2.0;
                    ModuloPublico.AREAS[2, 0] = 0.0072239999999999995; ModuloPublico.AREAS[2, 1] = 3.0;
                    ModuloPublico.AREAS[3, 0] = 0.009632; ModuloPublico.AREAS[3, 1] = 4.0;
                    ModuloPublico.AREAS[4, 0] = 0.01204; ModuloPublico.AREAS[4, 1] = 5.0;
                    ModuloPublico.AREAS[5, 0] = 0.014447999999999999; ModuloPublico.AREAS[5, 1] = 6.0;
                    ModuloPublico.AREAS[6, 0] = 0.016856; ModuloPublico.AREAS[6, 1] = 7.0;
                    ModuloPublico.AREAS[7, 0] = 0.019264; ModuloPublico.AREAS[7, 1] = 8.0;
                    ModuloPublico.AREAS[8, 0] = 0.021672; ModuloPublico.AREAS[8, 1] = 9.0;
                    ModuloPublico.AREAS[9, 0] = 0.02408; ModuloPublico.AREAS[9, 1] = 10.0;
                    ModuloPublico.elemento = "";
                    ModuloPublico.descripcion = "";
                    ModuloPublico.nomprec[0] = "BIER-1"; ModuloPublico.nomprec[1] = "BIER-2";
                    ModuloPublico.nomprec[2] = "BIER-3"; ModuloPublico.nomprec[3] = "BIER-4";
                    ModuloPublico.nomprec[4] = "BIER-5"; ModuloPublico.nomprec[5] = "BIER-6";
                    ModuloPublico.nomprec[6] = "BIER-7"; ModuloPublico.nomprec[7] = "BIER-8";
                    ModuloPublico.nomprec[8] = "BIER-9"; ModuloPublico.nomprec[9] = "BIER-10";
                    ModuloPublico.nomfoto = "BIER";
                    ModuloPublico.quetiene = 1;
                    break;
                //BIER DOBLES
                case 5:
                    ModuloPublico.diams = 4;
                    ModuloPublico.Kpres = 0.0;
                    // Double BIER takes A1 = 7.8 × 1.4 = 10.92 and otherwise keeps the BIER
                    // coefficients. Its nine rows follow the double BIR pattern, each holding the
                    // single-BIER column 0 value for the combined size from 4 to 20.
                    ModuloPublico.A1 = 10.92;
                    ModuloPublico.A2 = 0.5; ModuloPublico.A3 = 0.0;
                    ModuloPublico.B1 = 0.0; ModuloPublico.B2 = 0.0; ModuloPublico.B3 = 0.0;
                    ModuloPublico.R1 = 21.0; ModuloPublico.R2 = 60.0; ModuloPublico.R3 = 70.0;
                    ModuloPublico.FP = 8.0 / 15.0;
                    ModuloPublico.diams = 9;
                    ModuloPublico.a0 = 1.0; ModuloPublico.q0 = 100.0;
                    ModuloPublico.AREAS[0, 0] = 0.009632; ModuloPublico.AREAS[0, 1] = 4.0;
                    ModuloPublico.AREAS[1, 0] = 0.014447999999999999; ModuloPublico.AREAS[1, 1] = 6.0;
                    ModuloPublico.AREAS[2, 0] = 0.019264; ModuloPublico.AREAS[2, 1] = 8.0;
                    ModuloPublico.AREAS[3, 0] = 0.02408; ModuloPublico.AREAS[3, 1] = 10.0;
                    ModuloPublico.AREAS[4, 0] = 0.028895999999999998; ModuloPublico.AREAS[4, 1] = 12.0;
                    ModuloPublico.AREAS[5, 0] = 0.033712; ModuloPublico.AREAS[5, 1] = 14.0;
                    ModuloPublico.AREAS[6, 0] = 0.038528; ModuloPublico.AREAS[6, 1] = 16.0;
                    ModuloPublico.AREAS[7, 0] = 0.043344; ModuloPublico.AREAS[7, 1] = 18.0;
                    ModuloPublico.AREAS[8, 0] = 0.04816; ModuloPublico.AREAS[8, 1] = 20.0;
                    ModuloPublico.elemento = "Boca inductora esférica regulable. Mod. BI-ER doble";
                    ModuloPublico.descripcion = "";
                    ModuloPublico.nomprec[0] = "2 BIER-2"; ModuloPublico.nomprec[1] = "2 BIER-3"; ModuloPublico.nomprec[2] = "2 BIER-4";
                    ModuloPublico.nomprec[3] = "2 BIER-5"; ModuloPublico.nomprec[4] = "2 BIER-6"; ModuloPublico.nomprec[5] = "2 BIER-7"; ModuloPublico.nomprec[6] = "2 BIER-8";
                    ModuloPublico.nomprec[7] = "2 BIER-9"; ModuloPublico.nomprec[8] = "2 BIER-10";
                    ModuloPublico.nomfoto = "BIER_DBL";
                    ModuloPublico.quetiene = 1;
                    break;
                //boca de extracción BCE
                case 2:
                    // BCE zeroes every A, B and R coefficient and sets TERVEF 2 and quetiene 0
                    // directly, in line with the TERVEF-to-quetiene rule of the grille handler.
                    // Its AREAS columns hold the same value per row, one row for each name from
                    // BCE-100 mm to BCE-200 mm. It writes neither a0, q0 nor Kpres, so those keep
                    // their previous values.
                    ModuloPublico.alceq = 0;
                    ModuloPublico.A1 = 0.0;
                    ModuloPublico.A2 = 0.0; ModuloPublico.A3 = 0.0;
                    ModuloPublico.B1 = 0.0; ModuloPublico.B2 = 0.0; ModuloPublico.B3 = 0.0;
                    ModuloPublico.R1 = 0.0; ModuloPublico.R2 = 0.0; ModuloPublico.R3 = 0.0;
                    ModuloPublico.FP = 1.0;
                    ModuloPublico.diams = 4;
                    ModuloPublico.AREAS[0, 0] = 3971.0; ModuloPublico.AREAS[0, 1] = 3971.0;
                    ModuloPublico.AREAS[1, 0] = 7422.0; ModuloPublico.AREAS[1, 1] = 7422.0;
                    ModuloPublico.AREAS[2, 0] = 8796.0; ModuloPublico.AREAS[2, 1] = 8796.0;
                    ModuloPublico.AREAS[3, 0] = 14513.0; ModuloPublico.AREAS[3, 1] = 14513.0;
                    ModuloPublico.elemento = "Boca de extracción. Mod. BCE";
                    ModuloPublico.descripcion = "";
                    ModuloPublico.nomprec[0] = "BCE-100 mm"; ModuloPublico.nomprec[1] = "BCE-125 mm"; ModuloPublico.nomprec[2] = "BCE-150 mm";
                    ModuloPublico.nomprec[3] = "BCE-200 mm";
                    ModuloPublico.nomfoto = "BCE";
                    ModuloPublico.quetiene = 0;
                    ModuloPublico.TERVEF = 2;
                    break;
                //boca inductora MOD. BIM 
                case 6:
                    // BIM uses R1 39, A1 8.0 and A3 0.5. Its column 0 steps by 0.001195 per size,
                    // so size 10 gives 0.01195.
                    ModuloPublico.alceq = 4;
                    ModuloPublico.Kpres = 0.0;
                    ModuloPublico.A1 = 8.0;
                    ModuloPublico.A2 = 0.5; ModuloPublico.A3 = 0.5;
                    ModuloPublico.B1 = 0.0; ModuloPublico.B2 = 0.0; ModuloPublico.B3 = 0.0;
                    ModuloPublico.R1 = 39.0; ModuloPublico.R2 = 60.0; ModuloPublico.R3 = 70.0;
                    ModuloPublico.FP = 0.7833333333333333;
                    ModuloPublico.diams = 10;
                    ModuloPublico.a0 = 1.0; ModuloPublico.q0 = 100.0;
                    ModuloPublico.AREAS[0, 0] = 0.001195; ModuloPublico.AREAS[0, 1] = 1.0;
                    ModuloPublico.AREAS[1, 0] = 0.00239; ModuloPublico.AREAS[1, 1] = 2.0;
                    ModuloPublico.AREAS[2, 0] = 0.0035850000000000005; ModuloPublico.AREAS[2, 1] = 3.0;
                    ModuloPublico.AREAS[3, 0] = 0.00478; ModuloPublico.AREAS[3, 1] = 4.0;
                    ModuloPublico.AREAS[4, 0] = 0.005975; ModuloPublico.AREAS[4, 1] = 5.0;
                    ModuloPublico.AREAS[5, 0] = 0.007170000000000001; ModuloPublico.AREAS[5, 1] = 6.0;
                    ModuloPublico.AREAS[6, 0] = 0.008365000000000001; ModuloPublico.AREAS[6, 1] = 7.0;
                    ModuloPublico.AREAS[7, 0] = 0.00956; ModuloPublico.AREAS[7, 1] = 8.0;
                    ModuloPublico.AREAS[8, 0] = 0.010755; ModuloPublico.AREAS[8, 1] = 9.0;
                    ModuloPublico.AREAS[9, 0] = 0.01195; ModuloPublico.AREAS[9, 1] = 10.0;
                    ModuloPublico.elemento = "BOCA INDUCTORA. MOD. BIM";
                    ModuloPublico.descripcion = "";
                    ModuloPublico.nomprec[0] = "BIM-1"; ModuloPublico.nomprec[1] = "BIM-2"; ModuloPublico.nomprec[2] = "BIM-3"; ModuloPublico.nomprec[3] = "BIM-4";
                    ModuloPublico.nomprec[4] = "BIM-5"; ModuloPublico.nomprec[5] = "BIM-6"; ModuloPublico.nomprec[6] = "BIM-7"; ModuloPublico.nomprec[7] = "BIM-8";
                    ModuloPublico.nomprec[8] = "BIM-9"; ModuloPublico.nomprec[9] = "BIM-10";
                    ModuloPublico.nomfoto = "BIM";
                    ModuloPublico.quetiene = 1;
                    break;
                //boca inductora MOD. BIM DOBLE
                case 7:
                    // Double BIM multiplies the BIM A1 and A3 by 1.4, giving 11.2 and 0.7. It uses
                    // the doubled-size rows, from 2 BIM-2 at 4 up to 2 BIM-10 at 20.
                    ModuloPublico.alceq = 4;
                    ModuloPublico.Kpres = 0.0;
                    ModuloPublico.A1 = 11.2;
                    ModuloPublico.A2 = 0.5; ModuloPublico.A3 = 0.7;
                    ModuloPublico.B1 = 0.0; ModuloPublico.B2 = 0.0; ModuloPublico.B3 = 0.0;
                    ModuloPublico.R1 = 39.0; ModuloPublico.R2 = 60.0; ModuloPublico.R3 = 70.0;
                    ModuloPublico.FP = 0.7833333333333333;
                    ModuloPublico.diams = 9;
                    ModuloPublico.a0 = 1.0; ModuloPublico.q0 = 100.0;
                    ModuloPublico.AREAS[0, 0] = 0.00478; ModuloPublico.AREAS[0, 1] = 4.0;
                    ModuloPublico.AREAS[1, 0] = 0.007170000000000001; ModuloPublico.AREAS[1, 1] = 6.0;
                    ModuloPublico.AREAS[2, 0] = 0.00956; ModuloPublico.AREAS[2, 1] = 8.0;
                    ModuloPublico.AREAS[3, 0] = 0.01195; ModuloPublico.AREAS[3, 1] = 10.0;
                    ModuloPublico.AREAS[4, 0] = 0.014340000000000002; ModuloPublico.AREAS[4, 1] = 12.0;
                    ModuloPublico.AREAS[5, 0] = 0.016730000000000002; ModuloPublico.AREAS[5, 1] = 14.0;
                    ModuloPublico.AREAS[6, 0] = 0.01912; ModuloPublico.AREAS[6, 1] = 16.0;
                    ModuloPublico.AREAS[7, 0] = 0.02151; ModuloPublico.AREAS[7, 1] = 18.0;
                    ModuloPublico.AREAS[8, 0] = 0.0239; ModuloPublico.AREAS[8, 1] = 20.0;
                    ModuloPublico.elemento = "BOCA INDUCTORA. MOD. BIM DOBLE";
                    ModuloPublico.descripcion = "";
                    ModuloPublico.nomprec[0] = "2 BIM-2"; ModuloPublico.nomprec[1] = "2 BIM-3"; ModuloPublico.nomprec[2] = "2 BIM-4";
                    ModuloPublico.nomprec[3] = "2 BIM-5"; ModuloPublico.nomprec[4] = "2 BIM-6"; ModuloPublico.nomprec[5] = "2 BIM-7"; ModuloPublico.nomprec[6] = "2 BIM-8";
                    ModuloPublico.nomprec[7] = "2 BIM-9"; ModuloPublico.nomprec[8] = "2 BIM-10";
                    ModuloPublico.nomfoto = "BIM_DBL";
                    ModuloPublico.quetiene = 1;
                    break;
            }
            // Nozzle-family regul values, written for every nozzle selection regardless of model.
            ModuloPublico.regul[0] = 1.0;
            ModuloPublico.regul[1] = 1.6;
            ModuloPublico.regul[2] = 2.5;
            ModuloPublico.regul[3] = 4.5;
            ModuloPublico.regul[4] = 108.1749;
            ModuloPublico.regul[5] = -0.927713;
            // Con el difusor final de la red de conductos la selección sigue en Seleccion, como en
            // la compuerta.
            if (lbBoca.SelectedIndex >= 0)
                new Seleccion(midifusq).ShowDialog();
        }
        /// <summary>
        /// Handles the single damper model. Every grille-style coefficient is reset to zero or a
        /// fixed value and the size lists are rebuilt. Only then does the Seleccion dialog open, so
        /// anything it reads from the shared settings reflects this damper.
        /// </summary>
        private void lbCompuerta_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ModuloPublico.rejordif = 3;
            // A fixed code 200 identifies the damper, since its list has one entry and needs no
            // index mapping.
            ModuloPublico.queelem = 200;
            ModuloPublico.quetiene = 0;
            ModuloPublico.RM = 0.0;
            ModuloPublico.FK = 0.0;
            ModuloPublico.k1 = 0.0;
            ModuloPublico.K2 = 0.0;
            ModuloPublico.K3 = 0.0;
            ModuloPublico.k4 = 0.0;
            ModuloPublico.TERVEF = 0;
            // FP is written as the ratio 50/48, about 1.0417.
            ModuloPublico.FP = 50.0 / 48.0;
            ModuloPublico.RA = 1.0;
            ModuloPublico.fc = 1.0;
            ModuloPublico.a0 = 1.0;
            ModuloPublico.q0 = 200.0;
            ModuloPublico.KAlc = 0.0;
            ModuloPublico.elemento = "Compuerta de regulación. Mod. CLD";
            ModuloPublico.Kpres = 0.03;
            ModuloPublico.nomprec[0] = "CLD-"; ModuloPublico.nomfoto = "CLD"; ModuloPublico.descripcion = "";
            ModuloPublico.RM2 = 0.0;

            //valores por defecto de longitud y altura en milímetros
            ModuloPublico.lon[0] = 500.0;
            int i;
            // Widths start at 500 and grow by 100 until an entry equals 3000.0 exactly: 500 + 25 ×
            // 100 = 3000 at i = 25, so lon[0..25] hold 500 to 3000 and the marker lands in
            // lon[26]. The loop stops only on that exact value, so a start or step that never
            // reaches 3000 would run past the end of lon.
            double incr = 100.0;
            for (i = 0; ModuloPublico.lon[i] != 3000.0; i++)
            {
                ModuloPublico.lon[i + 1] = ModuloPublico.lon[i] + incr;
            }
            // incr is set to 100 again for the height loop, which uses the same exact-match stop.
            ModuloPublico.lon[i + 1] = -1.0; incr = 100.0;
            // Heights run 114, 214 … 2014: 114 + 19 × 100 = 2014 at i = 19, so alt[0..19] are
            // filled and alt[20] receives the marker.
            ModuloPublico.alt[0] = 114.0;
            for (i = 0; ModuloPublico.alt[i] != 2014.0; i++)
            {
                ModuloPublico.alt[i + 1] = ModuloPublico.alt[i] + incr;
            }
            ModuloPublico.alt[i + 1] = -1.0;

            // A new Seleccion is created on each double-click, and ShowDialog blocks this handler
            // until that window closes.
            Seleccion secom = new Seleccion(midifusq);
            secom.ShowDialog();


        }
    }
}
