/*
 * Sizes every duct section of a network described by the FuncionesGraficos tables and writes the
 * results into two DataGridViews, one with a row per section and one with a row per path to a
 * diffuser. Interpretar_Taula fills section numbers, lengths, flows and path strings first.
 * Calcular_Solucio then runs Calcular_Perdues, which sizes section 1 from an initial velocity and
 * every later section from its upstream section, adds fitting and regain terms and writes the
 * section grid. It then runs Calcular_camins, which sums losses along each path and derives each
 * diffuser's reduction from the worst path. All results live in the static arrays Perdues_aux and
 * Dimensions_manuals, indexed by section number and shared by every instance. The +/- handlers,
 * unit change and sheet-area routines all read those arrays, so they must run after a calculation.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Tortavel
{
    /// <summary>
    /// Holds no per-instance results: the three helper objects below are the only instance state,
    /// and every computed value goes into the static arrays, so two instances see and overwrite the
    /// same numbers.
    /// </summary>
    public class FuncionesCalculoConductos
    {
        /// <summary>
        /// One entry per section, filled in stages by Calcular_Perdues: sizing fills De, ve, Re, f
        /// and PL, Calcular_Tram fixes the real dimensions and velocity, and the later passes add
        /// c0, PS and RS.
        /// </summary>
        public struct PerdidasAuxiliar   // Almacena los datos que use MAIN del cálculo //
        {
            public float L;
            public float Q;
            public float V;
            public float H;
            public float W;
            public float D;
            public float Re;
            public float f;
            /// <summary>
            /// Sum of fitting coefficients for the section. It is zeroed on every calculation and
            /// accumulated by the elbow and branch routines, so a section with several fittings
            /// gets their total.
            /// </summary>
            public float c0;
            /// <summary>
            /// Linear loss per metre of duct, in Pa/m as produced by PerduaLineal; the grids divide
            /// it by the unit factor only when showing it.
            /// </summary>
            public float PL;
            /// <summary>
            /// Fitting loss in Pa, computed as c0 times the dynamic pressure of the equivalent
            /// velocity.
            /// </summary>
            public float PS;
            public float ve;   // la velocidad equivalente;
            public float De;    // elDiámetro equivalente;
            /// <summary>
            /// Area of the sizing result before rounding to real dimensions: for section 1 it comes
            /// from flow and velocity, and for later sections it is the circle area of the sized
            /// De.
            /// </summary>
            public float SupTeorica;
            /// <summary>
            /// Static regain term, stored as a negative number so that adding it to friction and
            /// fitting losses lowers the section total; it is only set when the static-regain
            /// method is chosen.
            /// </summary>
            public float RS;
        };


        /// <summary>
        /// Indexed by section number from 1 to numTramos; entry 0 is reset but never sized. Sized
        /// by MAX_TRAMOS, so numTramos must stay below that constant.
        /// </summary>
        public static PerdidasAuxiliar[] Perdues_aux = new PerdidasAuxiliar[Constantes.MAX_TRAMOS];

        /// <summary>
        /// User override for one rectangular section. When manual is 1, Calcular_HW copies H and W
        /// instead of deriving them. De keeps the equivalent diameter from the last automatic
        /// sizing, so the +/- buttons can change one side and solve the other for the same De.
        /// </summary>
        public struct Dimensiones
        {
            public int manual;
            public float H;
            public float W;
            public float De;
        }

        /// <summary>
        /// Static like Perdues_aux and indexed the same way. Manual values survive recalculation
        /// until Inicialitzar_dimensions clears them.
        /// </summary>
        public static Dimensiones[] Dimensions_manuals = new Dimensiones[Constantes.MAX_TRAMOS];
    
        /// <summary>
        /// Helper instances used only by the instance methods; the static methods reach the same
        /// helper classes through their static members.
        /// </summary>
        FuncionesControl funcionescontrol = new FuncionesControl();
        FuncionesGraficos funcionesgraficos = new FuncionesGraficos();
        FuncionesInicializacion funcionesInicializacion = new FuncionesInicializacion();

        // ************************************************************************************* //
        public static void Inicialitzar_dimensions(int Tram_inicial)
        // FUNCION QUE INICIALIZA LAS DIMENSIONES MANUALES //
        // ************************************************************************************* //
        {
            // Clears the manual flag and both sides for every section numbered Tram_inicial or
            // higher, up to the array end, so those sections are sized automatically again. De is
            // kept, so the +/- buttons can still solve against the last automatic diameter.
            for (int n = Tram_inicial; n < Constantes.MAX_TRAMOS; n++)
            {
                Dimensions_manuals[n].manual = 0;
                Dimensions_manuals[n].H = 0;
                Dimensions_manuals[n].W = 0;
            }
        }
        /// <summary>
        /// Fills the input columns of the section grid and the path column of the path grid from
        /// the network tables. It must run before Calcular_Solucio, because Calcular_Perdues reads
        /// length and flow back from the section grid and Calcular_camins parses the path strings.
        /// </summary>
        public void Interpretar_Taula(DataGridView MeuMall1,DataGridView MeuMall2, float factor)
        // FUNCION QUE LEE LAS TABLAS //
        // ************************************************************************************* //
        {

            // Section rows come first: the path rows are built independently from the resumen
            // links and do not read this grid.
            Llegir_Trams(MeuMall1);
            Llegir_Linees(MeuMall2, factor);   // factor = 1000 si Pa / factor = 9.80665 si mmca //
        }

        /// <summary>
        /// Writes one row per section, with the row index equal to the section number: column 0 the
        /// number, column 3 the length, column 1 the flow. With Cabal_optim set to 1 the flow shown
        /// is Qo, and the cell gets colour code 1 when the section does not end in a diffuser or
        /// when Qo differs from Qm. Otherwise Qm is shown with colour code 0.
        /// </summary>
        private void Llegir_Trams(DataGridView MeuMall)
        // FUNCION QUE LEE LOS TRAMOS Y SU CABAL //
        // ************************************************************************************* //
        {
            // LECTURA DE LA TABLA DESDE LAS VARIABLES DE MAIN - COLUMNA TRAMO //
            for (int num_tram = 1; num_tram <= FuncionesGraficos.miTabla.numTramos; num_tram++)
            {
                // The section number goes in without number formatting, since it is a plain
                // integer label.
                funcionesInicializacion.AfegirNoFormat(MeuMall, num_tram, 0, num_tram.ToString(), 0, 4);
                funcionesInicializacion.Afegir(MeuMall, num_tram, 3, FuncionesGraficos.resumen[num_tram].L.ToString(), 2, 4);
                if (Constantes.Cabal_optim == 1)
                {
                    // Flow is shown with no decimals.
                    funcionesInicializacion.Afegir(MeuMall, num_tram, 1, FuncionesControl.decimals(FuncionesGraficos.resumen[num_tram].Qo, 0, 0), 2, 4);
                    if ( FuncionesGraficos.resumen[num_tram].ultimoElemento != "difussor")
                    { FuncionesInicializacion.elegirColor(MeuMall, num_tram, 1, 1);
                    }
                    if (FuncionesGraficos.resumen[num_tram].Qo != FuncionesGraficos.resumen[num_tram].Qm)
                    { FuncionesInicializacion.elegirColor(MeuMall, num_tram, 1, 1);
                    }
                }
                else
                {
                    funcionesInicializacion.Afegir(MeuMall, num_tram, 1, FuncionesControl.decimals(FuncionesGraficos.resumen[num_tram].Qm, 0, 0), 2, 4);
                    FuncionesInicializacion.elegirColor(MeuMall, num_tram, 1, 0);
                }


            }
        }
        /// <summary>
        /// For each section that ends in a diffuser, walks the anterior links back to section 1 and
        /// writes the resulting path string to the next row of the path grid. Rows are therefore
        /// numbered by diffuser count in section order: the first diffuser section found goes to
        /// row 1, the next to row 2, and so on.
        /// </summary>
        private void Llegir_Linees(DataGridView MeuMall, float factor)
        // FUNCION QUE LEE LAS LÍNEAS DE CADA TRAMO //
        // ************************************************************************************* //
        {
            // LECTURA DE LA TABLA DESDE LAS VARIABLES DE MAIN - COLUMNA LINIES //
            int n;
            int j;
            int m = 0;
            for (n = 1; n <= FuncionesGraficos.miTabla.numTramos; n++)
            {
                if (FuncionesGraficos.resumen[n].ultimoElemento == "difussor")
                {
                    // m counts diffusers only, so path rows have no gaps even when many sections
                    // in between are not diffusers.
                    m++;
                    string meu_cami = Convert.ToString(n);

                    // Example: if section 7 has anterior 3 and section 3 has anterior 1, the loop
                    // prepends 3 and then 1, giving "1 / 3 / 7". The walk stops once j is 1 or
                    // lower.
                    j = n;
                    while (j > 1)
                    {
                        j = FuncionesGraficos.resumen[j].anterior;
                        meu_cami = Convert.ToString(j) + " / " + meu_cami;
                    }

                    funcionesInicializacion.AfegirNoFormat(MeuMall, m, 0, meu_cami, -1, 1);
                }
            }
        }

        /// <summary>
        /// Relabels the header row of MeuMall1 and rewrites its linear-loss column in the chosen
        /// pressure unit. Values are always taken from Perdues_aux in Pa/m and divided here, so
        /// repeated unit changes do not compound rounding.
        /// </summary>
        public void Canviar_unitats(int unitat, DataGridView MeuMall1, DataGridView MeuMall2, int Amb_difussor)
        // FUNCION QUE CAMBIA LAS UNIDADES //
        // ************************************************************************************* //
        {
            int row;
            float mxc_divisor = 0;
            string tot;
            string tros;

            DataGridViewCellStyle meu_estil_Títol = new DataGridViewCellStyle();
            meu_estil_Títol.Font = new Font(MeuMall1.Font, FontStyle.Bold);

            // The section grid keeps the columns of Iniciar_Perdues: the linear loss and P come
            // after width and height (rectangular) or after the diameter (circular).
            switch (Constantes.Conductes)
            {
                case 1: { MeuMall1.ColumnCount = 8; break; }//rectangular
                case 2: { MeuMall1.ColumnCount = 7; break; }//circular
            }
            // Only 0 (mm.c.a.) and 1 (Pa) set a divisor and headers; any other value leaves the
            // divisor at 0.
            switch (unitat)
            {
                case 0:
                    // The Pa value is divided by FactorConversioMMCA to express it in mm.c.a.
                    mxc_divisor = Convert.ToSingle(Constantes.FactorConversioMMCA);
                    MeuMall1[0, 0].Style = meu_estil_Títol; MeuMall1[0, 0].Value = "Pérdida lineal\r\n(mm.c.a./m)";
                    MeuMall1[1, 0].Style = meu_estil_Títol; MeuMall1[1, 0].Value = "Pérdida de carga\r\n(mm.c.a.)";
                    MeuMall1[4, 0].Style = meu_estil_Títol; MeuMall1[4, 0].Value = "Presión en descarga\r\n(mm.c.a.)";
                    MeuMall1[5, 0].Style = meu_estil_Títol; MeuMall1[5, 0].Value = "Presión total\r\n(mm.c.a.)";
                    break;
                case 1:
                    // Perdues_aux already holds Pa/m, so Pa needs no conversion.
                    mxc_divisor = 1;
                    MeuMall1[0, 0].Style = meu_estil_Títol; MeuMall1[0, 0].Value = "Pérdida lineal\r\n(Pa/m)";
                    MeuMall1[1, 0].Style = meu_estil_Títol; MeuMall1[1, 0].Value = "Pérdida de carga\r\n(Pa)";
                    MeuMall1[4, 0].Style = meu_estil_Títol; MeuMall1[4, 0].Value = "Presión en descarga\r\n(Pa)";
                    MeuMall1[5, 0].Style = meu_estil_Títol; MeuMall1[5, 0].Value = "Presión total\r\n(Pa)";
                    break;
            }


            DataGridViewCellStyle meu_estil1 = new DataGridViewCellStyle(); // Format de la lletra de les dades de la taula //
            meu_estil1.Font = new Font(MeuMall1.Font, FontStyle.Regular);

        // Row 0 is the header row, so data starts at row 1, and row r shows section r's loss. The
        // grid must therefore have no more data rows than sized sections.
        for (row = 1; row <= (MeuMall1.RowCount - 1); row++)
            {   int n = MeuMall1.ColumnCount - 1;      // Perdua lineal, la columna anterior a P
            MeuMall1[n - 1, row].Style = meu_estil1;
            // Shown with up to three decimals. For example, 0.714 Pa/m stays 0.714 in Pa and is
            // divided by the mm.c.a. factor otherwise; 0.5 Pa/m shows as 0.5.
            MeuMall1[n - 1, row].Value = FuncionesControl.decimals(Convert.ToDouble(Perdues_aux[row].PL / Convert.ToDouble(mxc_divisor)), 3, 0);
            }

            // Walks the path rows of MeuMall2 and gives their column 1 the regular font style.
            for (row = 1; row <= (MeuMall2.RowCount - 1); row++)
            {
                tot = MeuMall2[0, row].Value.ToString();
               MeuMall2[1, row].Style = meu_estil1;

                while (tot.Length > 0)
                {
                    tros = "";
                    while ((tot.Length > 0) && (tot.Substring(0, 1) != " ")) { tros = tros + tot.Substring(0, 1); tot = tot.Substring(1, tot.Length - 1); }; if (tot.Length > 0) { tot = tot.TrimStart(' ', '/'); };
                    if (FuncionesControl.valid(tros) == true)
                    {
                        MeuMall2.Text = FuncionesControl.decimals(FuncionesGraficos.miTabla.tramo[Convert.ToInt32(tros)].elm[FuncionesGraficos.miTabla.tramo[Convert.ToInt32(tros)].num_elm].Magnitud2 / mxc_divisor, 2, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Sums the losses along every path row, records the largest sum and its diffuser, then
        /// works out for each diffuser how much it must throttle so that every path matches the
        /// worst one. The first loop normalises and measures each path. The second loop fills the
        /// diffuser columns. Column 1 carries the diffuser section number from the first loop to
        /// the second, so the loops must run in this order.
        /// </summary>
        public void Calcular_camins(DataGridView MeuMall, float factor, int Amb_difussor)
        // FUNCION QUE CALCULA LOS CAMINOS DEL CONDUCTO MAS DESFAVORABLE //
        // ************************************************************************************* //
        {
            int cond, j, lor;
            string camino;
            string tot, tros = "", aux;
            float perdua, lon_actual;
            int difusor = 0, meu_tram;
            int row;
            double reduccio_relativa;
            // The incoming flag is overwritten, so diffuser pressure always enters the
            // calculation.
            Amb_difussor = 1; // Siempre calculo los caminos teniendo en cuenta los difusores //

            // Paths wrap when their character count times lon_maxima exceeds alt_maxima; 3399 /
            // 101 is about 33.65, so a path of 34 or more characters wraps and each wrapped line
            // holds at most 33.
            float lon_maxima = 101;
            float alt_maxima = 3399;   // Longitud máxima de la línea //

            float altura, ampl_incremento;
            // Base row height in pixels; wrapped rows grow from it.
            altura = 25; // es la altura de la celda referenciada en la tabla resumen //
            lon_actual = 0;

            // Starts at section 1 and is replaced by the diffuser section of the path with the
            // largest summed loss.
            meu_tram = 1;
            // Row 0 is the header, so path rows start at 1.
            for (row = 1; row <= (MeuMall.RowCount - 1); row++)
            {
                DataGridViewCell meuCell = MeuMall[0, row];
                // The cell may hold text from an earlier run, with the two-space indent and, for
                // long paths, "\r\n" breaks followed by indented continuation lines. The loop
                // below removes both and rebuilds the path on one line.
                tot = meuCell.Value.ToString();

                // The cell is emptied and rebuilt character by character, so the later steps read
                // the plain single-line path.
                meuCell.Value = ""; // Borra los tramos de la lectura de la tabla para volver a escribirlos sin espacios iniciales
                MeuMall.Rows[row].Height = Convert.ToInt32(altura);
                cond = 0;
                // Skips the leading indent. The cell must contain at least one non-space
                // character, or the Substring reaches past the end.
                while ((tot.Substring(cond, 1)) == " ") { cond = cond + 1; }
                for (j = cond; j < tot.Length; j++)
                {
                    // Example: "  1 / 3 / \r\n  7" becomes "1 / 3 / 7": characters up to "\r" are
                    // copied, then the "\n" and the next line's indent are skipped.
                    if (tot.Substring(j, 1) != "\r")
                    {
                        meuCell.Value += (tot.Substring(j, 1));
                    }
                    else
                    {
                        // Steps over the "\n", then skips the continuation line's spaces; j is set
                        // one short because the for loop increments it.
                        j = j + 1;
                        cond = j + 1;
                        while ((tot.Substring(cond, 1)) == " ") { cond = cond + 1; }
                        j = cond - 1;
                    }



                }
                // perdua is reset just before this loop, so each path's sum starts at zero.
                tot = meuCell.Value.ToString(); // vuelve a leer el camino en la variable de lectura //

                // Recorre los tramos y suma sus pérdidas //
                perdua = 0;
                // Splits "1 / 3 / 7" into tokens: characters up to the next space form tros, then
                // the three-character " / " separator is cut. When the loop ends, tros holds the
                // last section of the path, which is the diffuser.
                while (tot.Length > 0)
                {
                    tros = "";
                    // Collects one section number and removes it from tot; the Length == 1 branch
                    // avoids Substring(1, 0) edge handling on the last character.
                    while (((tot.Length > 0)) && (tot.Substring(0, 1) != " ")) { tros = tros + tot.Substring(0, 1); if (tot.Length > 0)
                        { if (tot.Length == 1) { tot = ""; } else { tot = tot.Substring(1, tot.Length - 1); } } };
                    // Drops the " / " that follows the token; the Replace removes any stray
                    // double-space separators first, so the cut lands on the next number.
                    if (tot.Length > 0)  { tot = tot.Replace("  /", ""); tot = tot.Substring(3, tot.Length - 3); }
                    // Only numeric tokens contribute, so leftover fragments of separators are
                    // ignored.
                    if (FuncionesControl.valid(tros) == true)
                    {
                        // Each section adds its friction over its length plus its fitting loss,
                        // converted to display units by factor. Example: PL 0.714 Pa/m over 10 m
                        // with PS 7.5 Pa adds 14.64 Pa before division.
                        perdua = Convert.ToSingle(perdua + ((Perdues_aux[Convert.ToInt32(tros)].PL * Perdues_aux[Convert.ToInt32(tros)].L) + Perdues_aux[Convert.ToInt32(tros)].PS ) / factor);
                    }
                }
                // Guarda el último tramo del camino en la columna 1 de la tabla resumen //

                meuCell = MeuMall[1, row];
                // Column 1 temporarily holds the diffuser section number; the second loop reads it
                // back and then overwrites it with the path loss.
                meuCell.Value = tros;
                difusor = Convert.ToInt32(tros);
                // Strict greater-than keeps the first path found when two sums are equal.
                if (perdua > lon_actual) { lon_actual = perdua; meu_tram = int.Parse(tros); }
                // The path sum is stored per diffuser section because the second loop and the
                // reduction formula look it up by diffuser.
                FuncionesGraficos.tablaDifusores[difusor].perdida = perdua;

                // realiza el salto de línea en el camino si este es demasiado largo //
                meuCell = MeuMall[0, row];
                tot = meuCell.Value.ToString();
                // Example: a 40-character path gives 4040, above 3399, so it wraps; a 30-character
                // path gives 3030 and is only indented.
                if (((lon_maxima) * tot.Length) > (alt_maxima)) // Se va a saltar la línea si..//
                {
                    camino = "  ";
                    meuCell.Value = "";
                    lor = 0;
                    // Builds lines token by token at " / " boundaries. Each new line starts with a
                    // two-space indent, and a token that would push the line past the 33-character
                    // budget starts a new line instead. lor counts the lines produced.
                    for (j = 0; j < tot.Length; )
                    {
                        aux = "";
                        while ((j < tot.Length) && (tot.IndexOf(" / ", j) != j)) { aux = aux + tot.Substring(j, 1); j++; }
                        if (((lon_maxima) * (camino.Substring(2, camino.Length - 2) + aux).Length) <= (alt_maxima))
                        {
                            if (tot.IndexOf(" / ", j) == j) { aux = aux + tot.Substring(j, 3); }
                            camino = camino + aux;
                        }
                        else
                        {
                            // A full line ends with "\r\n"; the normalising step at the top of the
                            // next run turns this back into one line.
                            meuCell.Value += (camino + "\r\n");
                            if (tot.IndexOf(" / ", j) == j) { aux = aux + tot.Substring(j, 3); }

                            camino = "  " + aux;
                            lor = lor + 1;
                        }

                        // Steps over the three-character separator.
                        j = j + 3;

                        if ((j < tot.Length) && (tot.Substring(j, 1) == "\r")) { j = j + 2; }

                    }
                    meuCell.Value += (camino);
                    lor = lor + 1;
                    // Each extra line adds 0.83 of the base height. Example: 3 lines give 25 + 2 ×
                    // 20.75 = 66.5, which Convert.ToInt32 rounds to the even 66 pixels.
                    MeuMall.Rows[row].Height = Convert.ToInt32(altura + (lor - 1) * (altura) * 0.83);
                }
                else { meuCell.Value = ("  " + tot); }



            }
            // DETERMINACIÓN DE LA REDUCCIÓN RELATIVA Y DEL CAUDAL APLICADO EN CADA DIFUSOR (Qm in tables) // 
            for (row = 1; row <= (MeuMall.RowCount - 1); row++)
            {
                // Second pass: runs once every path sum and the worst path are known, since the
                // reduction depends on the maximum.
                DataGridViewCell meuCell;
                meuCell = MeuMall[1, row];
                // Reads back the diffuser section number left in column 1 by the first loop.
                difusor = Convert.ToInt32(meuCell.Value);

                // Column 1 now shows the path loss with two decimals, replacing the section
                // number.
                meuCell.Value = string.Format("{0:###0.00}", Convert.ToDouble(FuncionesControl.decimals(FuncionesGraficos.tablaDifusores[difusor].perdida, 2, 0)));

                // Determinación del caudal aplicado en cada difusor //

                meuCell = MeuMall[2, row];
                meuCell.Value = FuncionesGraficos.tablaDifusores[difusor].modeloDifusor;
                // A diffuser with both regression coefficients at -1 or model "NO DEF" has no
                // reduction curve, so it is left at full opening and shown as "-".
                if ((FuncionesGraficos.tablaDifusores[difusor].regADifusor == -1 && FuncionesGraficos.tablaDifusores[difusor].regBDifusor == -1) || (FuncionesGraficos.tablaDifusores[difusor].modeloDifusor == "NO DEF"))
                {
                    reduccio_relativa = 1;
                    ampl_incremento = 100;
                    meuCell = MeuMall[3, row];
                    meuCell.Value = "-";

                }
                else
                {
                    // Pressure available at this diffuser relative to its own nominal value: the
                    // worst path loss plus the worst diffuser's Magnitud2, minus this path's loss,
                    // divided by this diffuser's Magnitud2. Example: worst path 120 with diffuser
                    // 30 gives 150; a path of 100 with diffuser 30 gives (150 − 100) / 30 ≈ 1.67.
                    // The worst path itself gives exactly 1 when both diffusers match.
                    reduccio_relativa = (lon_actual + FuncionesGraficos.miTabla.tramo[meu_tram].elm[FuncionesGraficos.miTabla.tramo[meu_tram].num_elm].Magnitud2 / factor - FuncionesGraficos.tablaDifusores[difusor].perdida) / (FuncionesGraficos.miTabla.tramo[difusor].elm[FuncionesGraficos.miTabla.tramo[difusor].num_elm].Magnitud2 / factor);

                    // Clamps extreme ratios; a diffuser Magnitud2 of 0 makes the ratio infinite,
                    // and this check turns it back into 1.
                    if (reduccio_relativa > 100) { reduccio_relativa = 1; }

                    // The opening percentage comes from the diffuser's power curve A · r^B using
                    // the ratio just computed.
                    ampl_incremento = Convert.ToSingle(FuncionesGraficos.tablaDifusores[difusor].regADifusor * Math.Pow(reduccio_relativa, FuncionesGraficos.tablaDifusores[difusor].regBDifusor));
                    meuCell = MeuMall[3, row];
                    meuCell.Value = string.Format("{0:###0}", Convert.ToDouble(FuncionesControl.decimals(ampl_incremento, 0, 0))) + "%";
                    // Openings below 25 % get a trailing asterisk as a visual flag.
                    if (ampl_incremento < 25) { meuCell.Value = string.Format("{0:###0}", Convert.ToDouble(FuncionesControl.decimals(ampl_incremento, 0, 0))) + "% *"; }
                    // Anything above 100 % is capped, and the ratio is reset to 1 so the pressure
                    // columns below use the nominal diffuser value.
                    if (ampl_incremento > 100) { meuCell.Value = "100%"; reduccio_relativa = 1; }
                }

                meuCell = MeuMall[4, row];
                // Column 4: the diffuser pressure scaled by the ratio, in display units.
                meuCell.Value = string.Format("{0:###0.00}", Convert.ToDouble(FuncionesControl.decimals(reduccio_relativa * (FuncionesGraficos.miTabla.tramo[difusor].elm[FuncionesGraficos.miTabla.tramo[difusor].num_elm].Magnitud2 / factor), 2, 0)));
                meuCell = MeuMall[5, row];
                // Column 5: path loss plus the scaled diffuser pressure, the total pressure needed
                // at the start of this path.
                meuCell.Value = string.Format("{0:###0.00}", Convert.ToDouble(FuncionesControl.decimals(FuncionesGraficos.tablaDifusores[difusor].perdida + reduccio_relativa * (FuncionesGraficos.miTabla.tramo[difusor].elm[FuncionesGraficos.miTabla.tramo[difusor].num_elm].Magnitud2 / factor), 2, 0)));
            }

        }

        /// <summary>
        /// Handles the "-" button: lowers the chosen side of a rectangular section by 25 and solves
        /// the other side so the equivalent diameter stays the one from the last automatic sizing.
        /// The change then propagates through a recalculation from this section onward.
        /// </summary>
        public void Decrementar_Dimensio(int TramMod, int dimensio, float factor, DataGridView MeuMall1, DataGridView MeuMall2, int Amb_difussors)
        // FUNCION PARA MODIFICAR LAS DIMENSIONES MEDIANTE AL BOTÓN "-" DE LA TABLA //
        // ************************************************************************************* //
        {
            float incrementa = 0;
            // Column 4 of the section grid holds W and column 5 holds H, so dimensio is the
            // clicked column; any other value shows a message and, with incrementa at 0, changes
            // nothing.
            switch (dimensio)
            {
                case 4: { incrementa = Perdues_aux[TramMod].W; break; }//rectangular
                case 5: { incrementa = Perdues_aux[TramMod].H; break; }//rectangular
                default: { MessageBox.Show("Llamada incorrecta"); break; }


            }


            // Sides of 25 or less are not lowered, so a side never drops to zero or below.
            if (incrementa > 25)
            {
                incrementa = incrementa - 25;
                Dimensions_manuals[TramMod].manual = 1;
                switch (dimensio)
                {
                    // Calc_De_HW is symmetric in H and W, so the same solver yields H from W or W
                    // from H. Example: W 300 becomes 275, and H is solved for the stored De and
                    // rounded.
                    case 4: { Dimensions_manuals[TramMod].W = incrementa; Dimensions_manuals[TramMod].H = Arrodonir(Calc_W_HDe(incrementa, Dimensions_manuals[TramMod].De)); break; }//rectangular
                    case 5: { Dimensions_manuals[TramMod].H = incrementa; Dimensions_manuals[TramMod].W = Arrodonir(Calc_W_HDe(incrementa, Dimensions_manuals[TramMod].De)); break; }//rectangular

                }

                // Every section with a higher number loses its manual setting and is resized
                // automatically around the new value.
                Inicialitzar_dimensions(TramMod + 1);
                // Later automatic sections inherit H from their upstream section, and section 1
                // starts from H_max, so changing section 1's H here carries the new height down
                // the network.
                if (TramMod == 1) { Constantes.H_max = Dimensions_manuals[TramMod].H; }
                // A partial recalculation: sections numbered below TramMod keep their stored
                // results.
                Calcular_Solucio(TramMod, MeuMall1, MeuMall2, factor, Amb_difussors);
                MeuMall1.Refresh();
            }
        }
        /// <summary>
        /// Rounds a dimension in mm to multiples of 25 according to Constantes.Arrodonit. With 310:
        /// mode 0 keeps 310, mode 1 gives 325, mode 2 gives 300, and mode 3 gives 325 because the
        /// remainder 10 exceeds 4; 303 in mode 3 gives 300. Any other mode returns 0.
        /// </summary>
        public static float Arrodonir(float n)
        {
            float Taux = 0;
            switch (Constantes.Arrodonit)
            {
                case 0:
                    Taux = n; // No arrodonir
                    break;
                case 1:
                    // An exact multiple (fraction zero) is kept as is; otherwise the value goes up
                    // to the next multiple.
                    if (((n / 25) - Math.Truncate(n / 25)) != 0) // Superior mmultiple de 25
                    { Taux = Convert.ToSingle((Math.Truncate(n / 25) + 1) * 25); }
                    else { Taux = n; }
                    break;
                case 2:
                    if (((n / 25) - Math.Truncate(n / 25)) != 0) // Inferior - múltiple de 25
                    { Taux = Convert.ToSingle((Math.Truncate(n / 25)) * 25); }
                    else { Taux = n; }
                    // Rounding down never returns 0: 20 becomes 25.
                    if (Taux == 0) { Taux = 25; }
                    break;
                case 3: // Nominal - múltiple de 25
                    // Rounds up only when the remainder over a multiple of 25 exceeds 4, and never
                    // goes below 25.
                    if (((n - 25 * (Math.Truncate(n / 25d))) > 4))
                    { Taux = (float)((Math.Truncate(n / 25d) + 1) * 25); }
                    else { Taux = (float)((Math.Truncate(n / 25d)) * 25); }
                    if (Taux == 0) { Taux = 25; }
                    break;

            }
            return Taux;
        }
        /// <summary>
        /// Estimates sheet-metal area for rectangular networks only; circular networks return "-".
        /// It reads the last calculated Perdues_aux, so it is only meaningful after
        /// Calcular_Perdues.
        /// </summary>
        public string Calcular_SuperficieXapa()
        {
            int TramAux;
            float SupChapa;
            string SupXChapa;
            // Dimensiones rectangulares //
            if (Constantes.Conductes == 1)
            {
                SupChapa = 0;
                for (TramAux = 1; TramAux <= FuncionesGraficos.miTabla.numTramos; TramAux++)
                {
                    // Perimeter including material thickness on each side, times length. Example:
                    // 300 × 500 mm over 10 m adds 2 × (800 + 2 × gruix_material) × 10.
                    SupChapa = Convert.ToSingle(SupChapa + (2 * (Perdues_aux[TramAux].H + Constantes.gruix_material + Perdues_aux[TramAux].W + Constantes.gruix_material)) * Perdues_aux[TramAux].L);
                }

                // With sides in mm and length in m, dividing by 1000 gives m². The example above
                // without thickness becomes 16000 × 1.2 / 1000 = 19.2 m².
                SupChapa = Convert.ToSingle(SupChapa * (1.2) / (1000)); // 1.2 es el factor de pérdida de construcción de los conductos //

                // Rounded to one decimal, then printed with two, for example "19.20 m²".
                SupXChapa = string.Format("{0:0.00}", decimal.Parse(FuncionesControl.decimals(SupChapa, 1, 0))) + " m²";
            }
            else
            {
                SupXChapa = "-";
            }

            return SupXChapa;
        }

        /// <summary>
        /// Handles the "+" button: raises the chosen side by 25 and solves the other side for the
        /// stored equivalent diameter. Unlike the "-" handler, it solves the other side before
        /// committing, and only commits when that result is positive.
        /// </summary>
        public void Incrementar_Dimensio(int TramMod, int dimensio, float factor, DataGridView MeuMall1, DataGridView MeuMall2, int Amb_difussors)
        // FUNCION PARA MODIFICAR LAS DIMENSIONES MEDIANTE AL BOTÓN "+" DE LA TABLA //
        // ************************************************************************************* //
        {
            float incrementa = 0, nou_h;
            // Column 4 is W and column 5 is H, as in the "-" handler; any other value shows a
            // message.
            switch (dimensio)
            {
                case 4: { incrementa = Perdues_aux[TramMod].W; break; }//rectangular
                case 5: { incrementa = Perdues_aux[TramMod].H; break; }//rectangular
                default: { MessageBox.Show("Llamada incorrecta"); break; }


            }

            if (incrementa < float.MaxValue)
            {
                // Dimensions_manuals De is only stored by Calcular_HW during automatic sizing. A
                // section that never went through it has De 0, the solver returns 0, and the
                // button does nothing.
                nou_h = Arrodonir(Calc_W_HDe(incrementa + 25, Dimensions_manuals[TramMod].De));
                // Guards against a zero width from the solver or from rounding, which would leave
                // the section with no area.
                if (nou_h > 0)
                {
                    incrementa = incrementa + 25;
                    Dimensions_manuals[TramMod].manual = 1;
                    switch (dimensio)
                    {
                        case 4: { Dimensions_manuals[TramMod].W = incrementa; Dimensions_manuals[TramMod].H = nou_h; break; }//rectangular
                        case 5: { Dimensions_manuals[TramMod].H = incrementa; Dimensions_manuals[TramMod].W = nou_h; break; }//rectangular
                    }

                    // Sections numbered above this one are returned to automatic sizing, as in the
                    // "-" handler.
                    Inicialitzar_dimensions(TramMod + 1);
                    if (TramMod == 1) { Constantes.H_max = Dimensions_manuals[TramMod].H; }
                    Calcular_Solucio(TramMod, MeuMall1, MeuMall2, factor, Amb_difussors);
                    MeuMall1.Refresh();
                }

            }
        }

        /// <summary>
        /// Finds the side that, paired with H, gives the equivalent diameter De. It searches coarse
        /// to fine: the step starts at De / 10 and each refinement divides it by 10 until it is at
        /// or below Constantes.precisio. For example, with H = 300 and De ≈ 327.9 it returns about
        /// 300, since a square duct's De is about 1.093 times its side. If De / 10 is already at or
        /// below precisio, no search runs and 0 is returned.
        /// </summary>
        public static float Calc_W_HDe(float H, float De)
        // Funcion que calcula W a partir de De y H //
        {
            float W;
            float d_W;
            d_W = Convert.ToSingle(De * 0.1);
            float De_aux = 0;

            W = 0;

            // Each pass refines with a step ten times smaller, so the final accuracy is roughly
            // the last step size.
            while (d_W > Constantes.precisio) // condición de salida del while //
            {
                // Inner walk: while more than one step away from the target, step up when below it
                // and back by 0.9 of a step when above. The smaller back step means the walk does
                // not simply bounce between two points.
                while ((Math.Abs(De_aux - De)) > d_W)
                {
                    // W starts at 0, so the first moves are always upward.
                    if (De_aux < De) { W += d_W; } else { W = Convert.ToSingle(W - 0.9 * d_W); }

                    De_aux = Calc_De_HW(W, H);
                }
                // Shrinking the step only after the inner loop settles keeps each refinement
                // inside the interval found by the previous one.
                d_W = Convert.ToSingle(0.1 * d_W);
            }
            return W;
        }

        /// <summary>
        /// Equivalent round diameter of a rectangular section; symmetric in H and W. Example: 300 ×
        /// 500 gives 1.30 × 150000^0.625 / 800^0.25 ≈ 420, and a square of side a gives about 1.093
        /// a.
        /// </summary>
        public static float Calc_De_HW(float H, float W)
        // Calcula De a partir de H y W //
        // ********************************* //
        {   return (Convert.ToSingle(1.30 * Math.Pow(H * W, 0.625) / (Math.Pow(H + W, 0.25))));       }
        /// <summary>
        /// Circle area πD²/4, in mm² when D is in mm.
        /// </summary>
        public static float Calc_sup_D(float D)
        // Calcula la superficie a partir del diámetro //
        // ********************************************** //
        {   return (Convert.ToSingle((Constantes.pi * Math.Pow(D, 2)) / 4));        }
        /// <summary>
        /// Inverse of Calc_sup_D: the diameter of a circle with the given area.
        /// </summary>
        public static float Calc_D_sup(float sup)
        // Calcula el diámetro a partir de la superficie //
        // ********************************************** //
        {   return (Convert.ToSingle(2 * (Math.Sqrt(sup / Constantes.pi)))); }
        /// <summary>
        /// Flow area from flow and velocity: with Q in m³/h and V in m/s the result is in mm².
        /// Example: 3600 m³/h at 5 m/s gives 200000 mm², a circle of about 504.6 mm.
        /// </summary>
        public static float Calc_sup_Qv(float Q, float V)
        // Calcula la superficie a partir del caudal y la velocidad //
        // *********************************************************** //
        {   return (Convert.ToSingle(1000000 * Q / (V * 3600)));      }
        /// <summary>
        /// Velocity from flow and area, using the same units as Calc_sup_Qv. Example: 2700 m³/h
        /// through 150000 mm² gives 5 m/s.
        /// </summary>
        public static float Calc_v_Qsup(float Q, float sup)
        // Calcula la velocidad a partir del caudal y la superficie //
        // *********************************************************** //
        {   return (Convert.ToSingle(1000000 * Q / (sup * 3600))); }

        /// <summary>
        /// Runs the section losses before the path sums, because Calcular_camins reads PL, L and PS
        /// from Perdues_aux and the diffuser table filled by the first step.
        /// </summary>
        public void Calcular_Solucio(int Tram_inicial, DataGridView MeuMall1, DataGridView MeuMall2, float factor, float Amb_difussors)
        // ************************************************************************************* //
        {
            Calcular_Perdues(Tram_inicial, MeuMall1, factor);
            Calcular_camins(MeuMall2, factor, System.Convert.ToInt32(Amb_difussors));

        }

        /// <summary>
        /// Sizes and evaluates sections from Tram_inicial to numTramos. Each section uses its
        /// anterior's results, so sections must be numbered after the section that feeds them, and
        /// a partial run relies on the stored values of lower-numbered sections. Fitting
        /// coefficients are always recomputed for the whole network and then turned into PS = c0 ·
        /// ρ · ve² / 2. The last pass writes velocity, dimensions and linear loss to the section
        /// grid.
        /// </summary>
        public void Calcular_Perdues(int Tram_inicial, DataGridView MeuMall, float factor)
        // FUNCION QUE CALCULA LAS PERDIDAS DE CADA TRAMO //
        // ************************************************************************************* //
        {
            int n;
            int fila;

            // A full run resets every entry first, so no value from an earlier network layout
            // survives.
            if (Tram_inicial == 1)   // Calcula todos los tramos a partir del 1er tramo //
            {
                // Inicialització de variables internes //
                for (n = 0; n < Constantes.MAX_TRAMOS; n++)
                {
                    FuncionesCalculoConductos.Perdues_aux[n].L = 0;
                    FuncionesCalculoConductos.Perdues_aux[n].Q = 0;
                    FuncionesCalculoConductos.Perdues_aux[n].V = 0;
                    FuncionesCalculoConductos.Perdues_aux[n].ve = 0; // la velocidad equivalente;
                    FuncionesCalculoConductos.Perdues_aux[n].H = 0;
                    FuncionesCalculoConductos.Perdues_aux[n].W = 0;
                    FuncionesCalculoConductos.Perdues_aux[n].D = 0;
                    FuncionesCalculoConductos.Perdues_aux[n].De = 0; // elDiámetro equivalente;
                    FuncionesCalculoConductos.Perdues_aux[n].Re = 0;
                    FuncionesCalculoConductos.Perdues_aux[n].f = 0;
                    FuncionesCalculoConductos.Perdues_aux[n].c0 = 0;
                    FuncionesCalculoConductos.Perdues_aux[n].PL = 0;
                    FuncionesCalculoConductos.Perdues_aux[n].PS = 0;
                    FuncionesCalculoConductos.Perdues_aux[n].SupTeorica = 0;
                    FuncionesCalculoConductos.Perdues_aux[n].RS = 0;
                }
                fila = 1;
                // Length and flow are read back from the grid written by Llegir_Trams, so
                // Interpretar_Taula must have run.
                FuncionesCalculoConductos.Perdues_aux[fila].L = Convert.ToSingle(FuncionesInicializacion.o_L(MeuMall, fila));
                FuncionesCalculoConductos.Perdues_aux[fila].Q = FuncionesInicializacion.o_Q(MeuMall, fila);
                // Section 1 is sized from the initial velocity: the round diameter that carries Q
                // at v_ini.
                FuncionesCalculoConductos.Perdues_aux[fila].De = FuncionesCalculoConductos.Calc_D_sup(FuncionesCalculoConductos.Calc_sup_Qv(FuncionesCalculoConductos.Perdues_aux[fila].Q, Convert.ToSingle(Constantes.v_ini)));

                // For rectangular ducts the velocity is recomputed through a rectangle of height
                // H_max whose width gives the same De. For circular ducts v_ini is used directly.
                switch (Constantes.Conductes) { case 1: { FuncionesCalculoConductos.Perdues_aux[fila].V = FuncionesCalculoConductos.Calc_v_Qsup(FuncionesCalculoConductos.Perdues_aux[fila].Q, Convert.ToSingle(Constantes.H_max * FuncionesCalculoConductos.Calc_W_HDe(Convert.ToSingle(Constantes.H_max), FuncionesCalculoConductos.Perdues_aux[fila].De))); break; } // cuadrado //
                                                 case 2: { FuncionesCalculoConductos.Perdues_aux[fila].V = Convert.ToSingle(Constantes.v_ini); break; } } // circular//

                // Records the theoretical area before Calcular_Tram rounds the section to real
                // dimensions.
                FuncionesCalculoConductos.Perdues_aux[fila].SupTeorica = FuncionesCalculoConductos.Calc_sup_Qv(FuncionesCalculoConductos.Perdues_aux[fila].Q, FuncionesCalculoConductos.Perdues_aux[fila].V);
                Calcular_Tram(MeuMall, fila);
                // Sets the loop start to 2 so section 1 is not sized a second time.
                Tram_inicial = 2;
            }

            // ************************************************************************************* //
            for (n = Tram_inicial; n <= FuncionesGraficos.miTabla.numTramos; n++)   // Calcula la resta de tramos //
            {
                // Every section in the loop rereads length and flow from the grid, so edits to
                // those cells are picked up.
                FuncionesCalculoConductos.Perdues_aux[n].L = FuncionesInicializacion.o_L(MeuMall, n);
                FuncionesCalculoConductos.Perdues_aux[n].Q = FuncionesInicializacion.o_Q(MeuMall, n);

                // Method 1 keeps the linear loss constant along the network; method 2 sizes each
                // section so static regain balances friction. Both set De and ve, which
                // Calcular_Tram then turns into real dimensions.
                switch (Constantes.Metode_de_Calcul) { case 1: { Calcular_per_pressio_constant(MeuMall, n); break; }
                                                  case 2: { Calcular_per_recuperacio_estatica(MeuMall, n); break; } }
                // The theoretical area is the circle of the sized De, taken before rounding.
                FuncionesCalculoConductos.Perdues_aux[n].SupTeorica = FuncionesCalculoConductos.Calc_sup_D(FuncionesCalculoConductos.Perdues_aux[n].De);
                // Calcular_Tram replaces V, De, ve, Re, f and PL with values for the rounded real
                // dimensions.
                Calcular_Tram(MeuMall, n);
            }

            // ************************************************************************************* //
            for (n = 1; n <= FuncionesGraficos.miTabla.numTramos; n++) { FuncionesCalculoConductos.Perdues_aux[n].c0 = 0; }
            // Mode 1 leaves all fitting coefficients at zero; mode 2 adds elbow coefficients and
            // then branch coefficients, and both routines accumulate into c0.
            switch (Constantes.CoefSingAUtilitzar)
            {
                case 1: { break; }
                case 2:
                    {
                        Calcular_Perdua_Singular_Colzes();
                        Calcular_Perdua_Singular_Derivacions();
                        break;
                    }
            }
            // ************************************************************************************* //

            for (n = 1; n <= FuncionesGraficos.miTabla.numTramos; n++)
            { FuncionesCalculoConductos.Perdues_aux[n].PS = FuncionesCalculoConductos.PerduaSingular(FuncionesCalculoConductos.Perdues_aux[n].c0, FuncionesCalculoConductos.Perdues_aux[n].ve, Convert.ToSingle(Constantes.dens)); }

            // Only the static-regain method gets a regain term. DP12 is positive when air slows
            // from the upstream velocity to this one, so RS comes out negative. Example: ve from 6
            // to 4 m/s with ρ 1.2 and frp 0.75 gives 0.6 × 0.75 × 20 = 9 Pa, so RS is −9 Pa.
            if (Constantes.Metode_de_Calcul == 2)
            {
                for (n = 2; n <= FuncionesGraficos.miTabla.numTramos; n++)
                {
                    FuncionesCalculoConductos.Perdues_aux[n].RS = -FuncionesCalculoConductos.DP12(FuncionesCalculoConductos.Perdues_aux[FuncionesGraficos.resumen[n].anterior].ve, FuncionesCalculoConductos.Perdues_aux[n].ve, Convert.ToSingle(Constantes.frp), Convert.ToSingle(Constantes.dens));
                }
            }


            // CARGA DE VALORES CALCULADOS EN LA TABLA //
            int num_tram;
            // Writes every section, not just those from Tram_inicial, so rows for sections kept
            // from a previous run are refreshed too.
            for (num_tram = 1; num_tram <= (FuncionesGraficos.miTabla.numTramos); num_tram++)
            {

                // Linear loss is divided by factor for display, while Perdues_aux keeps Pa/m.
                if (Constantes.Conductes == 1)// cuadrado //
                { Enviar_a_taula_rect(MeuMall, FuncionesCalculoConductos.Perdues_aux[num_tram].V, FuncionesCalculoConductos.Perdues_aux[num_tram].W, FuncionesCalculoConductos.Perdues_aux[num_tram].H, FuncionesCalculoConductos.Perdues_aux[num_tram].PL / factor, (FuncionesCalculoConductos.Perdues_aux[num_tram].PL * FuncionesCalculoConductos.Perdues_aux[num_tram].L + FuncionesCalculoConductos.Perdues_aux[num_tram].PS + FuncionesCalculoConductos.Perdues_aux[num_tram].RS) / factor, num_tram); }
                else if (Constantes.Conductes == 2) // circular //
                { Enviar_a_taula_circ(MeuMall, FuncionesCalculoConductos.Perdues_aux[num_tram].V, FuncionesCalculoConductos.Perdues_aux[num_tram].D, FuncionesCalculoConductos.Perdues_aux[num_tram].PL / factor, (FuncionesCalculoConductos.Perdues_aux[num_tram].PL * FuncionesCalculoConductos.Perdues_aux[num_tram].L + FuncionesCalculoConductos.Perdues_aux[num_tram].PS + FuncionesCalculoConductos.Perdues_aux[num_tram].RS) / factor, num_tram); }
            }


        }

        /// <summary>
        /// Writes one section row of the rectangular grid: velocity in column 2, W and H in columns
        /// 4 and 5, linear loss in column 6 and the section's loss P in column 7. The +/- handlers
        /// rely on W and H being in columns 4 and 5.
        /// </summary>
        public void Enviar_a_taula_rect(DataGridView MeuMall, float V, float W, float H, float DPL, float P, int fila)
        {
            funcionesInicializacion.Afegir(MeuMall, fila, 2, V.ToString(), 2, 4);
            // With rounding off the sides are arbitrary decimals and go through the formatting
            // call; with rounding on they are multiples of 25 and are written unformatted.
            if (Constantes.Arrodonit == 0)
            {
                funcionesInicializacion.Afegir(MeuMall, fila, 4, W.ToString(), 2, 4);
                funcionesInicializacion.Afegir(MeuMall, fila, 5, H.ToString(), 2, 4);
            }
            else
            {
                funcionesInicializacion.AfegirNoFormat(MeuMall, fila, 4, W.ToString(), 0, 4);
                funcionesInicializacion.AfegirNoFormat(MeuMall, fila, 5, H.ToString(), 0, 4);
            }
            // Perdua lineal
            funcionesInicializacion.Afegir3(MeuMall, fila, 6, DPL.ToString(), 3, 4);
            funcionesInicializacion.Afegir(MeuMall, fila, 7, P.ToString(), 2, 4);

        }
        /// <summary>
        /// Circular counterpart: velocity in column 2, diameter in column 4, linear loss in column 5
        /// and P in column 6, one column earlier than the rectangular layout.
        /// </summary>
        public void Enviar_a_taula_circ(DataGridView MeuMall, float V, float D, float DPL, float P, int fila)
        {
            funcionesInicializacion.Afegir(MeuMall, fila, 2, V.ToString(), 2, 4);
            funcionesInicializacion.Afegir(MeuMall, fila, 4, D.ToString(), 2, 4);

            // Perdua lineal
            funcionesInicializacion.Afegir3(MeuMall, fila, 5, DPL.ToString(), 3, 4);
            funcionesInicializacion.Afegir(MeuMall, fila, 6, P.ToString(), 2, 4);

        }


        /// <summary>
        /// Adds an elbow coefficient to c0 for every element of type "colze" in a section whose
        /// velocity exceeds 0.3 m/s. Rectangular ducts use T_CR3_1 with the section's sides,
        /// Magnitud2 × W and the absolute relative angle. Circular ducts only add a coefficient for
        /// 45° or 90° elbows; any other angle adds nothing.
        /// </summary>
        public static void Calcular_Perdua_Singular_Colzes()
        {
            int tram, elem;
            Taules_ASHRAE TTaules = new Taules_ASHRAE();

            for (tram = 1; tram <= FuncionesGraficos.miTabla.numTramos; tram++)
            {
                // Elements are indexed from 1 to num_elm, matching the use of num_elm as the last
                // element elsewhere.
                for (elem = 1; elem <= FuncionesGraficos.miTabla.tramo[tram].num_elm; elem++)
                {
                    // Sections at 0.3 m/s or below skip elbow terms entirely, so a near-zero flow
                    // does not pick up fitting losses.
                    if ((FuncionesGraficos.miTabla.tramo[tram].elm[elem].tipo == "colze") && (Perdues_aux[tram].V > 0.3))
                    {
                        switch (Constantes.Conductes)
                        {
                            case 1:
                                {
                                    Perdues_aux[tram].c0 = Perdues_aux[tram].c0 + TTaules.T_CR3_1(Perdues_aux[tram].H, Perdues_aux[tram].W, FuncionesGraficos.miTabla.tramo[tram].elm[elem].Magnitud2 * Perdues_aux[tram].W, Convert.ToSingle(Math.Abs(FuncionesGraficos.miTabla.tramo[tram].elm[elem].angle_rel)));
                                    break;
                                }
                            case 2:
                                {
                                    switch (Convert.ToInt32(Math.Abs(FuncionesGraficos.miTabla.tramo[tram].elm[elem].angle_rel)))
                                    {
                                        case 45: { Perdues_aux[tram].c0 = Perdues_aux[tram].c0 + TTaules.T_CD3_3(Perdues_aux[tram].D); break; }
                                        case 90: { Perdues_aux[tram].c0 = Perdues_aux[tram].c0 + TTaules.T_CD3_1(Perdues_aux[tram].D); break; }
                                    }
                                    break;
                                }
                        }

                    }
                }
            }
        }


        /// <summary>
        /// For each section, looks at its last element and adds branch-fitting values to the c0 of
        /// the sections fed by it, named by the c_derecha, c_izquierda and c_centro links in
        /// resumen. "T" adds C_derpr to both side outlets. "ds" adds it to whichever side outlet
        /// exists and C_cenpr to the straight one. "dd" uses both sides and the centre. Diffusers
        /// add nothing. Outlet sections must already be sized, which holds because Calcular_Perdues
        /// sizes all sections before calling this.
        /// </summary>
        public static void Calcular_Perdua_Singular_Derivacions()
        {
            int tram;
            float sup_princ = 0;
            float sup_der = 0, sup_centre;
            float Q_der, Q_centre;
            float Q_deriv = 0;
            float C_derpr = 0;
            float C_cenpr = 0;
            Taules_ASHRAE TTaules = new Taules_ASHRAE();

            for (tram = 1; tram <= FuncionesGraficos.miTabla.numTramos; tram++)
            {
                // Rectangular areas are H × W of each section; the circular branch below uses
                // Calc_sup_D of each diameter instead.
                switch (Constantes.Conductes)
                {
                    case 1:
                        {
                            switch (FuncionesGraficos.resumen[tram].ultimoElemento)
                            {
                                case "difussor": { break; }
                                case "T":
                                    {
                                        sup_princ = Perdues_aux[tram].H * Perdues_aux[tram].W;
                                        Q_der = Perdues_aux[tram].Q;
                                        sup_der = Perdues_aux[FuncionesGraficos.resumen[tram].c_derecha].H * Perdues_aux[FuncionesGraficos.resumen[tram].c_derecha].W;
                                        Q_deriv = Perdues_aux[FuncionesGraficos.resumen[tram].c_derecha].Q;
                                        TTaules.T_SR5_14(1, sup_der, Q_der, Q_deriv, ref C_derpr);
                                        Perdues_aux[FuncionesGraficos.resumen[tram].c_derecha].c0 = Perdues_aux[FuncionesGraficos.resumen[tram].c_derecha].c0 + C_derpr;
                                        Perdues_aux[FuncionesGraficos.resumen[tram].c_izquierda].c0 = Perdues_aux[FuncionesGraficos.resumen[tram].c_izquierda].c0 + C_derpr;
                                        break;
                                    }
                                // Single-side branch: the side outlet is the right one when its
                                // link is positive, otherwise the left one.
                                case "ds":
                                    {
                                        sup_princ = Perdues_aux[tram].H * Perdues_aux[tram].W;
                                        Q_der = Perdues_aux[tram].Q;
                                        if (FuncionesGraficos.resumen[tram].c_derecha > 0)
                                        {
                                            sup_der = Perdues_aux[FuncionesGraficos.resumen[tram].c_derecha].H * Perdues_aux[FuncionesGraficos.resumen[tram].c_derecha].W;
                                            Q_deriv = Perdues_aux[FuncionesGraficos.resumen[tram].c_derecha].Q;

                                        }
                                        else
                                        {
                                            if (FuncionesGraficos.resumen[tram].c_izquierda > 0)
                                            {
                                                sup_der = Perdues_aux[FuncionesGraficos.resumen[tram].c_izquierda].H * Perdues_aux[FuncionesGraficos.resumen[tram].c_izquierda].W;
                                                Q_deriv = Perdues_aux[FuncionesGraficos.resumen[tram].c_izquierda].Q;
                                            }

                                        }

                                        sup_centre = Perdues_aux[FuncionesGraficos.resumen[tram].c_centro].H * Perdues_aux[FuncionesGraficos.resumen[tram].c_centro].W;
                                        Q_centre = Perdues_aux[FuncionesGraficos.resumen[tram].c_centro].Q;
                                        // The fitting table depends on the branch angle: 90° and
                                        // 45° each have their own call, and any other angle calls
                                        // neither table.
                                        if (Math.Abs(FuncionesGraficos.miTabla.tramo[tram].elm[FuncionesGraficos.miTabla.tramo[tram].num_elm].angle_rel) == 90) { TTaules.T_SR5_1(sup_princ, sup_der, sup_centre, Q_der, Q_deriv, Q_centre, ref C_derpr, ref C_cenpr); }
                                        else
                                        {
                                            if (Math.Abs(FuncionesGraficos.miTabla.tramo[tram].elm[FuncionesGraficos.miTabla.tramo[tram].num_elm].angle_rel) == 45)
                                            {
                                                TTaules.T_SR5_3(sup_princ, sup_der, sup_centre, Q_der, Q_deriv, Q_centre, ref C_derpr, ref C_cenpr);
                                            }
                                        }
                                        // Only outlet links greater than 0 receive a value, so a
                                        // missing side is skipped.
                                        if (FuncionesGraficos.resumen[tram].c_derecha > 0)
                                        {
                                            Perdues_aux[FuncionesGraficos.resumen[tram].c_derecha].c0 = Perdues_aux[FuncionesGraficos.resumen[tram].c_derecha].c0 + C_derpr;
                                        }
                                        if (FuncionesGraficos.resumen[tram].c_izquierda > 0)
                                        {
                                            Perdues_aux[FuncionesGraficos.resumen[tram].c_izquierda].c0 = Perdues_aux[FuncionesGraficos.resumen[tram].c_izquierda].c0 + C_derpr;
                                        }
                                        Perdues_aux[FuncionesGraficos.resumen[tram].c_centro].c0 = Perdues_aux[FuncionesGraficos.resumen[tram].c_centro].c0 + C_cenpr;
                                        break;
                                    }
                                // Double branch: the table is evaluated once with the right outlet
                                // and once with the left outlet. The centre outlet receives
                                // C_cenpr from the first evaluation only.
                                case "dd":
                                    {
                                        sup_princ = Perdues_aux[tram].H * Perdues_aux[tram].W;
                                        Q_der = Perdues_aux[tram].Q;
                                        sup_der = Perdues_aux[FuncionesGraficos.resumen[tram].c_derecha].H * Perdues_aux[FuncionesGraficos.resumen[tram].c_derecha].W;
                                        Q_deriv = Perdues_aux[FuncionesGraficos.resumen[tram].c_derecha].Q;
                                        sup_centre = Perdues_aux[FuncionesGraficos.resumen[tram].c_centro].H * Perdues_aux[FuncionesGraficos.resumen[tram].c_centro].W;
                                        Q_centre = Perdues_aux[FuncionesGraficos.resumen[tram].c_centro].Q;
                                        if (Math.Abs(FuncionesGraficos.miTabla.tramo[tram].elm[FuncionesGraficos.miTabla.tramo[tram].num_elm].angle_rel) == 90) { TTaules.T_SR5_1(sup_princ, sup_der, sup_centre, Q_der, Q_deriv, Q_centre, ref C_derpr, ref C_cenpr); }
                                        else
                                        {
                                            if (Math.Abs(FuncionesGraficos.miTabla.tramo[tram].elm[FuncionesGraficos.miTabla.tramo[tram].num_elm].angle_rel) == 45)
                                            {
                                                TTaules.T_SR5_3(sup_princ, sup_der, sup_centre, Q_der, Q_deriv, Q_centre, ref C_derpr, ref C_cenpr);
                                            }
                                        }
                                        Perdues_aux[FuncionesGraficos.resumen[tram].c_derecha].c0 = Perdues_aux[FuncionesGraficos.resumen[tram].c_derecha].c0 + C_derpr;
                                        Perdues_aux[FuncionesGraficos.resumen[tram].c_centro].c0 = Perdues_aux[FuncionesGraficos.resumen[tram].c_centro].c0 + C_cenpr;
                                        // Second evaluation, with the left outlet as the branch.
                                        sup_princ = Perdues_aux[tram].H * Perdues_aux[tram].W;
                                        Q_der = Perdues_aux[tram].Q;
                                        sup_der = Perdues_aux[FuncionesGraficos.resumen[tram].c_izquierda].H * Perdues_aux[FuncionesGraficos.resumen[tram].c_izquierda].W;
                                        Q_deriv = Perdues_aux[FuncionesGraficos.resumen[tram].c_izquierda].Q;
                                        sup_centre = Perdues_aux[FuncionesGraficos.resumen[tram].c_centro].H * Perdues_aux[FuncionesGraficos.resumen[tram].c_centro].W;
                                        Q_centre = Perdues_aux[FuncionesGraficos.resumen[tram].c_centro].Q;
                                        if (Math.Abs(FuncionesGraficos.miTabla.tramo[tram].elm[FuncionesGraficos.miTabla.tramo[tram].num_elm].angle_rel) == 90) { TTaules.T_SR5_1(sup_princ, sup_der, sup_centre, Q_der, Q_deriv, Q_centre, ref C_derpr, ref C_cenpr); }
                                        else
                                        {
                                            if (Math.Abs(FuncionesGraficos.miTabla.tramo[tram].elm[FuncionesGraficos.miTabla.tramo[tram].num_elm].angle_rel) == 45)
                                            {
                                                TTaules.T_SR5_3(sup_princ, sup_der, sup_centre, Q_der, Q_deriv, Q_centre, ref C_derpr, ref C_cenpr);
                                            }
                                        }
                                        Perdues_aux[FuncionesGraficos.resumen[tram].c_izquierda].c0 = Perdues_aux[FuncionesGraficos.resumen[tram].c_izquierda].c0 + C_derpr;
                                        break;
                                    }
                            }

                            break;
                        }
                    case 2:
                        {

                            switch (FuncionesGraficos.resumen[tram].ultimoElemento)
                            {
                                case "difussor": { break; }
                                // Circular T: areas come from each section's rounded diameter.
                                case "T":
                                    {
                                        sup_princ = Calc_sup_D(Perdues_aux[tram].D);
                                        Q_der = Perdues_aux[tram].Q;
                                        sup_der = Calc_sup_D(Perdues_aux[FuncionesGraficos.resumen[tram].c_derecha].D);
                                        Q_deriv = Perdues_aux[FuncionesGraficos.resumen[tram].c_derecha].Q;
                                        TTaules.T_SR5_14(sup_princ, sup_der, Q_der, Q_deriv, ref C_derpr);
                                        Perdues_aux[FuncionesGraficos.resumen[tram].c_derecha].c0 = Perdues_aux[FuncionesGraficos.resumen[tram].c_derecha].c0 + C_derpr;
                                        Perdues_aux[FuncionesGraficos.resumen[tram].c_izquierda].c0 = Perdues_aux[FuncionesGraficos.resumen[tram].c_izquierda].c0 + C_derpr;
                                        break;
                                    }
                                case "ds":
                                    {
                                        sup_princ = Calc_sup_D(Perdues_aux[tram].D);
                                        Q_der = Perdues_aux[tram].Q;
                                        if (FuncionesGraficos.resumen[tram].c_derecha > 0)
                                        {
                                            sup_der = Calc_sup_D(Perdues_aux[FuncionesGraficos.resumen[tram].c_derecha].D);
                                            Q_deriv = Perdues_aux[FuncionesGraficos.resumen[tram].c_derecha].Q;
                                        }
                                        else
                                        {
                                            if (FuncionesGraficos.resumen[tram].c_izquierda > 0)
                                            {
                                                sup_der = Calc_sup_D(Perdues_aux[FuncionesGraficos.resumen[tram].c_izquierda].D);
                                                Q_deriv = Perdues_aux[FuncionesGraficos.resumen[tram].c_izquierda].Q;
                                            }


                                        }
                                        sup_centre = Calc_sup_D(Perdues_aux[FuncionesGraficos.resumen[tram].c_centro].D);
                                        Q_centre = Perdues_aux[FuncionesGraficos.resumen[tram].c_centro].Q;
                                        // Circular single-side branch: 90° and 45° select their
                                        // own tables, and other angles call neither.
                                        if (Math.Abs(FuncionesGraficos.miTabla.tramo[tram].elm[FuncionesGraficos.miTabla.tramo[tram].num_elm].angle_rel) == 90) { TTaules.T_SD5_1(sup_princ, sup_der, sup_centre, Q_der, Q_deriv, Q_centre, ref C_derpr, ref C_cenpr); } else { if (Math.Abs(FuncionesGraficos.miTabla.tramo[tram].elm[FuncionesGraficos.miTabla.tramo[tram].num_elm].angle_rel) == 45) { TTaules.T_SD5_9(sup_princ, sup_der, sup_centre, Q_der, Q_deriv, Q_centre, ref C_derpr, ref C_cenpr); } }
                                        if (FuncionesGraficos.resumen[tram].c_derecha > 0)
                                        {
                                            Perdues_aux[FuncionesGraficos.resumen[tram].c_derecha].c0 = Perdues_aux[FuncionesGraficos.resumen[tram].c_derecha].c0 + C_derpr;
                                        }
                                        if (FuncionesGraficos.resumen[tram].c_izquierda > 0)
                                        {
                                            Perdues_aux[FuncionesGraficos.resumen[tram].c_izquierda].c0 = Perdues_aux[FuncionesGraficos.resumen[tram].c_izquierda].c0 + C_derpr;
                                        }
                                        Perdues_aux[FuncionesGraficos.resumen[tram].c_centro].c0 = Perdues_aux[FuncionesGraficos.resumen[tram].c_centro].c0 + C_cenpr;
                                        break;
                                    }
                                case "dd":
                                    {
                                        sup_princ = Calc_sup_D(Perdues_aux[tram].D);
                                        Q_der = Perdues_aux[tram].Q;
                                        sup_der = Calc_sup_D(Perdues_aux[FuncionesGraficos.resumen[tram].c_derecha].D);
                                        Q_deriv = Perdues_aux[FuncionesGraficos.resumen[tram].c_derecha].Q;
                                        sup_centre = Calc_sup_D(Perdues_aux[FuncionesGraficos.resumen[tram].c_centro].D);
                                        Q_centre = Perdues_aux[FuncionesGraficos.resumen[tram].c_centro].Q;
                                        // Circular double branch: one evaluation with the right
                                        // outlet serves both sides, with no angle test.
                                        TTaules.T_SD5_24(sup_princ, sup_der, sup_centre, Q_der, Q_deriv, Q_centre, ref C_derpr, ref C_cenpr);
                                        if (FuncionesGraficos.resumen[tram].c_derecha > 0)
                                        {
                                            Perdues_aux[FuncionesGraficos.resumen[tram].c_derecha].c0 = Perdues_aux[FuncionesGraficos.resumen[tram].c_derecha].c0 + C_derpr;
                                        }
                                        if (FuncionesGraficos.resumen[tram].c_izquierda > 0)
                                        {
                                            Perdues_aux[FuncionesGraficos.resumen[tram].c_izquierda].c0 = Perdues_aux[FuncionesGraficos.resumen[tram].c_izquierda].c0 + C_derpr;
                                        }
                                        Perdues_aux[FuncionesGraficos.resumen[tram].c_centro].c0 = Perdues_aux[FuncionesGraficos.resumen[tram].c_centro].c0 + C_cenpr;
                                        break;
                                    }
                            }

                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Turns the sized De of a section into real dimensions and recomputes its flow values from
        /// them. For rectangular ducts, V is the true velocity through H × W. ve is the velocity in
        /// a circle of the same equivalent diameter, and friction and loss use De and ve. Example:
        /// 2700 m³/h through 300 × 500 gives V = 5 m/s, De ≈ 420 mm and ve ≈ 5.41 m/s.
        /// </summary>
        public static void Calcular_Tram(DataGridView MeuMall, int tram)
        // Calcula pérdidas en el tramo //
        {
            float sup;

            if (Constantes.Conductes == 1)
            { // Conducte RECTAGULAR  
                // Sets H and W from manual values or from the inherited height and the sized De,
                // after rounding.
                Calcular_HW(MeuMall, tram);
                sup = Perdues_aux[tram].H * Perdues_aux[tram].W;
                Perdues_aux[tram].V = Calc_v_Qsup(Perdues_aux[tram].Q, sup);
                // De is recomputed from the rounded sides, so it replaces the sizing result used
                // to choose them.
                Perdues_aux[tram].De = Calc_De_HW(Perdues_aux[tram].H, Perdues_aux[tram].W);
                Perdues_aux[tram].ve = Calc_v_Qsup(Perdues_aux[tram].Q, Calc_sup_D(Perdues_aux[tram].De));
                Perdues_aux[tram].Re = Reynolds(Perdues_aux[tram].De, Perdues_aux[tram].ve, Convert.ToSingle(Constantes.dens), Convert.ToSingle(Constantes.visc));
                Perdues_aux[tram].f = Friction(Convert.ToSingle(Constantes.rug), Perdues_aux[tram].De, Perdues_aux[tram].Re);
                Perdues_aux[tram].PL = PerduaLineal(Perdues_aux[tram].De, Perdues_aux[tram].ve, Perdues_aux[tram].f, Convert.ToSingle(Constantes.dens));
            }
            else
            {
                if (Constantes.Conductes == 2)
                { // Conducte CIRCULAR  
                    // For circular ducts the rounded diameter is the duct itself, so V and ve
                    // coincide and De equals D.
                    Calcular_D(MeuMall, tram);
                    sup = Calc_sup_D(Perdues_aux[tram].D);
                    Perdues_aux[tram].V = Calc_v_Qsup(Perdues_aux[tram].Q, sup);
                    Perdues_aux[tram].De = Perdues_aux[tram].D;
                    Perdues_aux[tram].ve = Perdues_aux[tram].V;
                    Perdues_aux[tram].Re = Reynolds(Perdues_aux[tram].De, Perdues_aux[tram].ve, Convert.ToSingle(Constantes.dens), Convert.ToSingle(Constantes.visc));
                    Perdues_aux[tram].f = Friction(Convert.ToSingle(Constantes.rug), Perdues_aux[tram].De, Perdues_aux[tram].Re);
                    Perdues_aux[tram].PL = PerduaLineal(Perdues_aux[tram].De, Perdues_aux[tram].ve, Perdues_aux[tram].f, Convert.ToSingle(Constantes.dens));
                }

            }

        }
        /// <summary>
        /// Chooses H and W for a rectangular section and colours both cells by aspect ratio.
        /// Automatic sections take H from H_max for section 1 or from the anterior section, so a
        /// single height runs down each branch until a manual value changes it. W is then solved
        /// from that H and the sized De and rounded.
        /// </summary>
        public static void Calcular_HW(DataGridView MeuMall, int fila)
        {
            if (Dimensions_manuals[fila].manual == 1)
            {
                FuncionesCalculoConductos.Perdues_aux[fila].H = Dimensions_manuals[fila].H;
                FuncionesCalculoConductos.Perdues_aux[fila].W = Dimensions_manuals[fila].W;
            }
            else
            {
                if (fila == 1)
                {
                    FuncionesCalculoConductos.Perdues_aux[fila].H = Convert.ToSingle(Constantes.H_max);
                }
                else
                {
                    // Reads the anterior's already-final H, so the anterior must have been
                    // processed earlier in the loop or in a previous run.
                    FuncionesCalculoConductos.Perdues_aux[fila].H = FuncionesCalculoConductos.Perdues_aux[FuncionesGraficos.resumen[fila].anterior].H;
                }
                FuncionesCalculoConductos.Perdues_aux[fila].W = FuncionesCalculoConductos.Arrodonir(FuncionesCalculoConductos.Calc_W_HDe(FuncionesCalculoConductos.Perdues_aux[fila].H, FuncionesCalculoConductos.Perdues_aux[fila].De));
                // Keeps the automatic De so the +/- buttons can solve the other side against it
                // later.
                Dimensions_manuals[fila].De = FuncionesCalculoConductos.Perdues_aux[fila].De;
            }

            // Relación de aspecto del conducto entre 0.2 y 5 //
            if ((5 >= (FuncionesCalculoConductos.Perdues_aux[fila].H / FuncionesCalculoConductos.Perdues_aux[fila].W)) && ((FuncionesCalculoConductos.Perdues_aux[fila].H / FuncionesCalculoConductos.Perdues_aux[fila].W) >= 0.2))
            {
                // H / W between 0.2 and 5 gets colour code 1, anything outside gets code 2.
                // Example: 300 × 500 gives 0.6, within the range; a W of 0 gives an infinite
                // ratio, which falls outside.
                FuncionesInicializacion.elegirColor(MeuMall, fila, 4, 1);
                FuncionesInicializacion.elegirColor(MeuMall, fila, 5, 1);
            }
            else 
            {
                FuncionesInicializacion.elegirColor(MeuMall, fila, 4, 2);
                FuncionesInicializacion.elegirColor(MeuMall, fila, 5, 2);
            }
        }
        /// <summary>
        /// Dynamic pressure times the coefficient. Example: c0 0.5, ρ 1.2 and V 5 m/s give 0.5 ×
        /// 1.2 × 25 / 2 = 7.5 Pa.
        /// </summary>
        public static float PerduaSingular(float c0, float V, float densi)
        // Calcula Pérdidas Singulares //
        // SI > Unidades en (m/s)^2 //
        // *************************** //
        {   return (Convert.ToSingle(c0 * densi * Math.Pow(V, 2) / 2));       }
        

        /// <summary>
        /// The round diameter is the sized De after rounding; with rounding mode 0 it stays
        /// unrounded.
        /// </summary>
        public static void Calcular_D(DataGridView MeuMall, int fila) { FuncionesCalculoConductos.Perdues_aux[fila].D = FuncionesCalculoConductos.Arrodonir(FuncionesCalculoConductos.Perdues_aux[fila].De); }
        
        /// <summary>
        /// Static-regain sizing: looks for the De at which the regain from the upstream velocity to
        /// this section's velocity matches friction over the section length. A wider duct slows the
        /// air, which raises regain and lowers friction. So the search first doubles De until
        /// regain is not less than friction, then walks De down in shrinking steps. The loop stops
        /// when the two differ by less than precisio or after 100 passes.
        /// </summary>
        public static void Calcular_per_recuperacio_estatica(DataGridView MeuMall, int tram)
        // Itera para averiguar el diámetro del conducto //
        // recuperación de presión estática //
        // Velocidad del tramo actual = Velocidad del tramo anterior + interación sobre el diámetro del tramo actual //
        {
            float DPr, DPc, a, dd;
            int h = 1;

            // Starting from the upstream diameter puts the first guess near the answer for
            // sections with similar flow.
            FuncionesCalculoConductos.Perdues_aux[tram].De = FuncionesCalculoConductos.Perdues_aux[FuncionesGraficos.resumen[tram].anterior].De; // Inicio desde el DIÁMETRO del tramo anterior para agilizar el cálculo en tiempo de ejecución. //
            // First step size is a tenth of the starting diameter.
            dd = Convert.ToSingle(FuncionesCalculoConductos.Perdues_aux[tram].De * 0.1); // para ir reduciendo d_d dividiendo entre 10 en cada interación //
            float Daux = FuncionesCalculoConductos.Perdues_aux[tram].De;
            // The upstream equivalent velocity stays fixed during the search; only this section's
            // velocity changes with De.
            a = FuncionesCalculoConductos.Perdues_aux[FuncionesGraficos.resumen[tram].anterior].ve;
            do
            {
                FuncionesCalculoConductos.Perdues_aux[tram].ve = FuncionesCalculoConductos.Calc_v_Qsup(FuncionesCalculoConductos.Perdues_aux[tram].Q, FuncionesCalculoConductos.Calc_sup_D(FuncionesCalculoConductos.Perdues_aux[tram].De));
                FuncionesCalculoConductos.Perdues_aux[tram].Re = FuncionesCalculoConductos.Reynolds(FuncionesCalculoConductos.Perdues_aux[tram].De, FuncionesCalculoConductos.Perdues_aux[tram].ve, Convert.ToSingle(Constantes.dens), Convert.ToSingle(Constantes.visc));
                FuncionesCalculoConductos.Perdues_aux[tram].f = FuncionesCalculoConductos.Friction(Convert.ToSingle(Constantes.rug), FuncionesCalculoConductos.Perdues_aux[tram].De, FuncionesCalculoConductos.Perdues_aux[tram].Re);
                FuncionesCalculoConductos.Perdues_aux[tram].PL = FuncionesCalculoConductos.PerduaLineal(FuncionesCalculoConductos.Perdues_aux[tram].De, FuncionesCalculoConductos.Perdues_aux[tram].ve, FuncionesCalculoConductos.Perdues_aux[tram].f, Convert.ToSingle(Constantes.dens));
                // Regain from velocity a to the current ve; negative when this section is faster
                // than the upstream one.
                DPr = FuncionesCalculoConductos.DP12(a, FuncionesCalculoConductos.Perdues_aux[tram].ve, Convert.ToSingle(Constantes.frp), Convert.ToSingle(Constantes.dens));
                // Friction over the whole section, not per metre.
                DPc = Convert.ToSingle(FuncionesCalculoConductos.Perdues_aux[tram].PL * FuncionesCalculoConductos.Perdues_aux[tram].L);
                // While h is still 1, a deficit doubles De and resets the step without counting a
                // pass, so doubling repeats until the balance is reached or exceeded.
                if ((h == 1) && ((DPr - DPc) < 0))
                {
                    FuncionesCalculoConductos.Perdues_aux[tram].De = 2 * FuncionesCalculoConductos.Perdues_aux[tram].De;
                    dd = Convert.ToSingle(FuncionesCalculoConductos.Perdues_aux[tram].De * 0.1); // restauramos dd al valor inicial //
                    Daux = FuncionesCalculoConductos.Perdues_aux[tram].De;
                }
                else
                {
                    // A deficit after the bracketing phase means the last step went too far. The
                    // step shrinks tenfold, De goes back to the last value saved in Daux, and
                    // every derived value and both pressures are recomputed for it.
                    if ((DPr - DPc) < 0) { dd = Convert.ToSingle(dd * 0.1); FuncionesCalculoConductos.Perdues_aux[tram].De = Daux; FuncionesCalculoConductos.Perdues_aux[tram].ve = FuncionesCalculoConductos.Calc_v_Qsup(FuncionesCalculoConductos.Perdues_aux[tram].Q, FuncionesCalculoConductos.Calc_sup_D(FuncionesCalculoConductos.Perdues_aux[tram].De)); FuncionesCalculoConductos.Perdues_aux[tram].Re = FuncionesCalculoConductos.Reynolds(FuncionesCalculoConductos.Perdues_aux[tram].De, FuncionesCalculoConductos.Perdues_aux[tram].ve, Convert.ToSingle(Constantes.dens), Convert.ToSingle(Constantes.visc)); FuncionesCalculoConductos.Perdues_aux[tram].f = FuncionesCalculoConductos.Friction(Convert.ToSingle(Constantes.rug), FuncionesCalculoConductos.Perdues_aux[tram].De, FuncionesCalculoConductos.Perdues_aux[tram].Re); FuncionesCalculoConductos.Perdues_aux[tram].PL = FuncionesCalculoConductos.PerduaLineal(FuncionesCalculoConductos.Perdues_aux[tram].De, FuncionesCalculoConductos.Perdues_aux[tram].ve, FuncionesCalculoConductos.Perdues_aux[tram].f, Convert.ToSingle(Constantes.dens)); DPr = FuncionesCalculoConductos.DP12(a, FuncionesCalculoConductos.Perdues_aux[tram].ve, Convert.ToSingle(Constantes.frp), Convert.ToSingle(Constantes.dens)); DPc = FuncionesCalculoConductos.Perdues_aux[tram].PL * FuncionesCalculoConductos.Perdues_aux[tram].L; }

                    // Daux saves the diameter just evaluated as the fallback for an overshoot.
                    Daux = FuncionesCalculoConductos.Perdues_aux[tram].De;
                    // Every counted pass narrows the diameter by the current step.
                    FuncionesCalculoConductos.Perdues_aux[tram].De = FuncionesCalculoConductos.Perdues_aux[tram].De - dd;
                    h++;
                }
            } while (!((Math.Abs(DPr - DPc) < Constantes.precisio)) && (h <= 100));

            // After 100 counted passes the search gives up, keeps the current values and only
            // shows a message.
            if (h > 100) { MessageBox.Show("més de 100 iteracions per calcular el tram: " + tram); }
        }

        /// <summary>
        /// Darcy-type loss per metre: with Dh in mm, the factor 1000 gives Pa/m. Example: f 0.02, ρ
        /// 1.2, V 5 m/s and Dh 420 mm give 600 / 840 ≈ 0.714 Pa/m.
        /// </summary>
        public static float PerduaLineal(float Dh, float V, float f, float densi)
        // Calcula Pérdidas Lineales //
        // Unidades en (Pa/m) //
        // ********************* //
        {   return (Convert.ToSingle(1000 * f * densi * Math.Pow(V, 2) / (Dh * 2)));}



        /// <summary>
        /// Constant-loss sizing: finds the velocity and diameter at which this section's flow has
        /// the target linear loss, updating the friction factor until De settles within precisio or
        /// 20 passes run. The starting guess uses the upstream section's PL and f, and the loop
        /// targets the linear loss of section 1.
        /// </summary>
        public static void Calcular_per_pressio_constant(DataGridView MeuMall, int tram)
        // Función de gràfica completa del teórico //
        // pérdida de carga constante //
        // Velocidad del tramo actual = Velocidad del tramo anterior //
        {
            float per_aux;
            int num_iteracion;

            // v1 solves loss equation and flow equation together: from PL = 1000 f ρ v² / (2D) and
            // D = √(4Q / (3600 π v)), v⁵ = 16 Q PL² / (3600 π f² ρ²).
            FuncionesCalculoConductos.Perdues_aux[tram].ve = FuncionesCalculoConductos.v1(FuncionesCalculoConductos.Perdues_aux[FuncionesGraficos.resumen[tram].anterior].PL, FuncionesCalculoConductos.Perdues_aux[tram].Q, FuncionesCalculoConductos.Perdues_aux[FuncionesGraficos.resumen[tram].anterior].f, Convert.ToSingle(Constantes.dens));
            // De1 is the loss equation solved for the diameter in mm at that velocity.
            FuncionesCalculoConductos.Perdues_aux[tram].De = FuncionesCalculoConductos.De1(FuncionesCalculoConductos.Perdues_aux[FuncionesGraficos.resumen[tram].anterior].PL, FuncionesCalculoConductos.Perdues_aux[tram].ve, FuncionesCalculoConductos.Perdues_aux[FuncionesGraficos.resumen[tram].anterior].f, Convert.ToSingle(Constantes.dens));
            num_iteracion = 1;
            // Each pass refreshes Reynolds and f for the current diameter, then recomputes
            // velocity and diameter with the new f; per_aux keeps the previous diameter for the
            // convergence test.
            do
            {
                per_aux = FuncionesCalculoConductos.Perdues_aux[tram].De;
                FuncionesCalculoConductos.Perdues_aux[tram].Re = FuncionesCalculoConductos.Reynolds(FuncionesCalculoConductos.Perdues_aux[tram].De, FuncionesCalculoConductos.Perdues_aux[tram].ve, Convert.ToSingle(Constantes.dens), Convert.ToSingle(Constantes.visc));
                FuncionesCalculoConductos.Perdues_aux[tram].f = FuncionesCalculoConductos.Friction(Convert.ToSingle(Constantes.rug), FuncionesCalculoConductos.Perdues_aux[tram].De, FuncionesCalculoConductos.Perdues_aux[tram].Re);
                FuncionesCalculoConductos.Perdues_aux[tram].ve = FuncionesCalculoConductos.v1(FuncionesCalculoConductos.Perdues_aux[1].PL, FuncionesCalculoConductos.Perdues_aux[tram].Q, FuncionesCalculoConductos.Perdues_aux[tram].f, Convert.ToSingle(Constantes.dens));
                FuncionesCalculoConductos.Perdues_aux[tram].De = FuncionesCalculoConductos.De1(FuncionesCalculoConductos.Perdues_aux[1].PL, FuncionesCalculoConductos.Perdues_aux[tram].ve, FuncionesCalculoConductos.Perdues_aux[tram].f, Convert.ToSingle(Constantes.dens));
                num_iteracion = num_iteracion + 1;
            } while (!((Math.Abs(per_aux - FuncionesCalculoConductos.Perdues_aux[tram].De) < Constantes.precisio)) && (num_iteracion <= 20));

            // Reaching 20 passes keeps the last values and only shows a message.
            if (num_iteracion > 20) { MessageBox.Show("Mas de 20 iteraciones."); }




        }
        /// <summary>
        /// Fixed-point iteration on the Colebrook equation, starting from f = 0.00001. It stops
        /// when two successive values differ by less than 0.00001 × precisio or after 100 passes.
        /// rugo must be in the same length unit as Dh for the ratio rugo / (3.7 Dh) to hold.
        /// </summary>
        public static float Friction(float rugo, float Dh, float Re)
        // Calcula ffricción con Colebrook-Whiten //
        // ************************************** //
        {
            float aux;
            float f_rug2 = Convert.ToSingle(0.00001);
            double num_iteracion = 1;
            do
            {
                num_iteracion = num_iteracion + 1;
                aux = f_rug2;
                // Each pass feeds the previous f into the √f term. The tiny seed makes that term
                // large at first, and the following passes pull f toward the solution.
                f_rug2 = Convert.ToSingle((1.0 / Math.Pow((-2) * FuncionesMatematicas.log10(rugo / (3.7 * Dh) + 2.51 / (Re * Math.Sqrt(aux))), 2)));
            } while (!((Math.Abs(aux - f_rug2) < 0.00001 * Constantes.precisio)) && (num_iteracion <= 100));

            if (num_iteracion > 100000) { MessageBox.Show("Más de 100 iteracionse para calcular f. Valores icorrectes"); }

            return f_rug2;
        }
        /// <summary>
        /// With Dh in mm, dividing by 1000 converts it to metres. Example: 420 mm, 5.41 m/s, ρ 1.2
        /// and μ 1.8e-5 give about 151,500.
        /// </summary>
        public static float Reynolds(float Dh, float c, float densi, float visco)
        // Calcula Reynolds //
        // **************** //
        {   return (Convert.ToSingle(Dh * c * densi / (1000 * visco)));     }

        /// <summary>
        /// Velocity at which a round duct carrying Q (m³/h) has linear loss PL with friction factor
        /// f, from the fifth-power relation given where it is called.
        /// </summary>
        public static float v1(float PL, float Q, float f, float densi)
        { return Convert.ToSingle(Math.Pow(16 * Q / (3600 * Constantes.pi) * Math.Pow(PL / (f * densi), 2), 0.2)); }
        
        /// <summary>
        /// Diameter in mm from the loss equation PL = 1000 f ρ v² / (2D), solved for D.
        /// </summary>
        public static float De1(float PL, float v1, float f, float densi)
        { return Convert.ToSingle(1000 * f * Math.Pow(v1, 2) * densi / (PL * 2)); }
        /// <summary>
        /// Static pressure regained when velocity drops from v1 to v2, scaled by the recovery
        /// factor fc. Example: 6 to 4 m/s with ρ 1.2 and fc 0.75 gives 9 Pa; the value is negative
        /// when the air speeds up.
        /// </summary>
        public static float DP12(float v1, float v2, float fc, float densi)
        { return Convert.ToSingle(densi / 2 * fc * (Math.Pow(v1, 2) - Math.Pow(v2, 2))); }

    }
}
