/*
 * Builds the input and result tables on Windows Forms DataGridView controls and reads numbers back
 * out of them. Row 0 of every grid holds bold two-line headers, and data start at row 1.
 * Iniciar_Perdues, OmplirCabals and Iniciar_Camins each follow the same steps: size the grid from
 * the counts in miTabla, write the headers, colour and blank the data cells, then set the
 * scrollbar and column widths. ColumnCount and RowCount must be set before any cell is indexed.
 * elegirColor maps colour codes 0, 1 and 2 to the Constantes colours. The o_ readers depend on the
 * fixed column layout written by Iniciar_Perdues.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using static Tortavel.FuncionesGenerales;
using static Tortavel.FuncionesGraficos;

namespace Tortavel
{
    /// <summary>
    /// Mixes static helpers with instance methods. AfegirNoFormat and pintarColumna are instance
    /// members, so the grid builders that call them need an instance.
    /// </summary>
    public class FuncionesInicializacion
    {
        #region "Inicialización del grid de entrada de tramos"

        /// <summary>
        /// Inicializa las cabeceras, colores y celdas del grid de entrada de tramos
        /// </summary>
        /// <param name="MeuMall">Grid a inicializar</param>
        /// <param name="unitat">Sistema de unidades</param>
        public void Iniciar_Perdues(DataGridView MeuMall, int unitat)
        {
            int Fila;
            int Columna;

            // Recorrer cada columna para activar el MultiLine
            for (int i = 0; i <= MeuMall.ColumnCount - 1; i++)
            {
                // Wrap mode lets the "\r\n" in the header text break onto a second line. It
                // reaches only the columns that exist when this loop runs, which is before
                // ColumnCount is set below.
                MeuMall.Columns[i].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }

            // Row 0 is the header, so section k lands in row k. For example, 5 sections give 6
            // rows.
            MeuMall.RowCount = miTabla.numTramos + 1;
            // 32 pixels leaves room for the two header lines.
            MeuMall.Rows[0].Height = 36; // valor óptimo para salto de línea

            // Layout 1 has width and height columns, giving 7 columns. Layout 2 has a single
            // diameter column, giving 6. With any other value ColumnCount stays as it was and no
            // headers are written.
            if (Constantes.Conductes == 1)
            {
                MeuMall.ColumnCount = 7;
                DataGridViewCell Cell;
                Cell = MeuMall[0, 0];
                Cell.Style.Font = new Font(MeuMall.Font, FontStyle.Bold);
                Cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                Cell.Value = "Tramo";

                // The headers are written out of order, but the column indices fix the layout: 0
                // section, 1 flow, 2 velocity, 3 length, 4 width or diameter, 5 height or loss, 6
                // loss. o_Q, o_L, o_W, o_H and o_D read these same positions.
                Cell = MeuMall[3, 0];
                Cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                Cell.Style.Font = new Font(MeuMall.Font, FontStyle.Bold);
                Cell.Value = "Longitud\r\n(m)";

                Cell = MeuMall[1, 0];
                Cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                Cell.Style.Font = new Font(MeuMall.Font, FontStyle.Bold);
                Cell.Value = "Caudal\r\n(m³/h)";

                Cell = MeuMall[2, 0];
                Cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                Cell.Style.Font = new Font(MeuMall.Font, FontStyle.Bold);
                Cell.Value = "Velocidad\r\n(m/s)";

                Cell = MeuMall[4, 0];
                Cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                Cell.Style.Font = new Font(MeuMall.Font, FontStyle.Bold);
                Cell.Value = "Ancho\r\n(mm)";

                Cell = MeuMall[5, 0];
                Cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                Cell.Style.Font = new Font(MeuMall.Font, FontStyle.Bold);
                Cell.Value = "Alto\r\n(mm)";

                // unitat 0 labels the loss column in mm.c.a./m and 1 labels it in Pa/m. Any other
                // value leaves that header empty.
                switch (unitat)
                {
                    case 0 // Sistema métrico
                        :
                        {
                            Cell = MeuMall[6, 0];
                            Cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            Cell.Style.Font = new Font(MeuMall.Font, FontStyle.Bold);
                            Cell.Value = "Pérdida lineal\r\n(mm.c.a./m)";
                            break;
                        }

                    case 1 // Sistema inglés
                        :
                        {
                            Cell = MeuMall[6, 0];
                            Cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            Cell.Style.Font = new Font(MeuMall.Font, FontStyle.Bold);
                            Cell.Value = "Pérdida lineal\r\n(Pa/m)";
                            break;
                        }
                }
            }
            else if (Constantes.Conductes == 2)
            {
                MeuMall.ColumnCount = 6;
                DataGridViewCell Cell;
                Cell = MeuMall[0, 0];
                Cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                Cell.Style.Font = new Font(MeuMall.Font, FontStyle.Bold);
                Cell.Value = "Tramo";

                Cell = MeuMall[3, 0];
                Cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                Cell.Style.Font = new Font(MeuMall.Font, FontStyle.Bold);
                Cell.Value = "Longitud\r\n(m)";

                Cell = MeuMall[1, 0];
                Cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                Cell.Style.Font = new Font(MeuMall.Font, FontStyle.Bold);
                Cell.Value = "Caudal\r\n(m³/h)";

                Cell = MeuMall[2, 0];
                Cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                Cell.Style.Font = new Font(MeuMall.Font, FontStyle.Bold);
                Cell.Value = "Velocidad\r\n(m/s)";

                Cell = MeuMall[4, 0];
                Cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                Cell.Style.Font = new Font(MeuMall.Font, FontStyle.Bold);
                Cell.Value = "Diámetro\r\n(mm)";

                switch (unitat)
                {
                    case 0 // Sistema métrico
                        :
                        {
                            Cell = MeuMall[5, 0];
                            Cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            Cell.Style.Font = new Font(MeuMall.Font, FontStyle.Bold);
                            Cell.Value = "Pérdida lineal\r\n(mm.c.a./m)";
                            break;
                        }

                    case 1 // Sistema inglés
                        :
                        {
                            Cell = MeuMall[5, 0];
                            Cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            Cell.Style.Font = new Font(MeuMall.Font, FontStyle.Bold);
                            Cell.Value = "Pérdida lineal\r\n(Pa/m)";
                            break;
                        }
                }
            }

            // Última columna: la pérdida de carga del tramo (lineal, de codos y derivaciones y, con
            // recuperación estática, la recuperada), la P de Enviar_a_taula_rect/circ.
            MeuMall.ColumnCount = MeuMall.ColumnCount + 1;
            DataGridViewCell CellP = MeuMall[MeuMall.ColumnCount - 1, 0];
            CellP.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            CellP.Style.Font = new Font(MeuMall.Font, FontStyle.Bold);
            CellP.Style.WrapMode = DataGridViewTriState.True;
            CellP.Value = unitat == 0 ? "Pérdida de carga\r\n(mm.c.a.)" : "Pérdida de carga\r\n(Pa)";

            // Gives every data cell colour code 0 and leaves the header row untouched. This must
            // run before the column recolouring at the end, or it would overwrite it.
            for (Fila = 1; Fila <= MeuMall.RowCount - 1; Fila++)
            {
                for (Columna = 0; Columna <= MeuMall.ColumnCount - 1; Columna++)
                    elegirColor(MeuMall, Fila, Columna, 0);
            }

            for (Fila = 1; Fila <= MeuMall.RowCount - 1; Fila++)
            {
                // For columns 3 and up, AfegirNoFormat resets the alignment and regular font and
                // writes the empty string into each data cell.
                for (Columna = 3; Columna <= MeuMall.ColumnCount - 1; Columna++)
                    // No formater tramos
                    AfegirNoFormat(MeuMall, Fila, Columna, "", 0, 4);
            }

            // Ajustar ancho de MeuMall
            Ajustar_Ample(MeuMall);

            // Runs after the general colouring. The rectangular layout marks width and height with
            // code 1. The circular layout returns columns 4 and 5 to code 0.
            if (Constantes.Conductes == 1)
            {
                pintar_columna(MeuMall, 4, 1);
                pintar_columna(MeuMall, 5, 1);
            }
            else
            {
                pintar_columna(MeuMall, 4, 0);
                pintar_columna(MeuMall, 5, 0);
            }
        }

        /// <summary>
        /// Ajusta el ancho de MeuMall a las filas usadas
        /// </summary>
        /// <remarks></remarks>
        public static void Ajustar_Ample(DataGridView MeuMall)
        {
            int i;
            int vsc;

            // Counts how many data rows fit below the header, using integer division. Example:
            // height 300, header 32 and row height 22 give 268 / 22 = 12, so 10 rows need no
            // scrollbar. The grid needs at least two rows, otherwise Rows[1] throws.
            if (MeuMall.RowCount <= (MeuMall.Height - MeuMall.Rows[0].Height) / MeuMall.Rows[1].Height)
            {
                MeuMall.ScrollBars = ScrollBars.None;
                vsc = 0;
            }
            else
            {
                MeuMall.ScrollBars = ScrollBars.Vertical;
                // The scrollbar width is taken off the width before it is shared among the columns.
                vsc = SystemInformation.VerticalScrollBarWidth;
            }

            for (i = 0; i <= MeuMall.ColumnCount - 1; i++)
                MeuMall.Columns[i].Width = (MeuMall.Width - vsc) / MeuMall.ColumnCount;
        }

        /// <summary>
        /// Pinta todas las celdas de la columna del color del parámetro color
        /// </summary>
        /// <param name="MeuMall"></param>
        /// <param name="columna"></param>
        /// <param name="color"></param>
        /// <remarks></remarks>
        public static void pintar_columna(DataGridView MeuMall, int columna, int color)
        {
            // Starts at row 1, so the header keeps its colour.
            for (int fila = 1; fila <= MeuMall.RowCount - 1; fila++)
                elegirColor(MeuMall, fila, columna, color);
        }

        /// <summary>
        /// Pinta todas las celdas de la fila del color del parámetro color
        /// </summary>
        /// <param name="MeuMall"></param>
        /// <param name="fila"></param>
        /// <param name="color"></param>
        /// <remarks></remarks>
        public static void pintar_fila(DataGridView MeuMall, int fila, int color)
        {
            // Covers every column of the given row. Row 0 is not excluded, so passing 0 recolours
            // the header.
            for (int Columna = 0; Columna <= MeuMall.ColumnCount - 1; Columna++)
                elegirColor(MeuMall, fila, Columna, color);
        }

        #endregion

        #region "Inicialización del grid de útil"

        /// <summary>
        /// Llena el grid de la ventana de los cálculos
        /// </summary>
        /// <param name="unitat"></param>
        /// <param name="MeuMall"></param>
        public void OmplirCabals(int unitat, DataGridView MeuMall)
        {
            int i;
            int j;
            int k;

            // Stored pressures are divided by this factor before display. For a unitat other than
            // 0 or 1 it stays 0, and the float division gives an infinite or NaN value instead of
            // throwing.
            float factor=0;

            switch (unitat)
            {
                case 0:
                    {
                        // unitat 0 divides by FactorConversioMMCA to match the mm.c.a. header.
                        // unitat 1 keeps the values unscaled under the Pa header.
                        factor = Convert.ToSingle(Constantes.FactorConversioMMCA);
                        break;
                    }

                case 1:
                    {
                        factor = 1;
                        break;
                    }
            }

            MeuMall.Refresh();

            MeuMall.ColumnCount = 4;
            // One row per diffuser, plus the header.
            MeuMall.RowCount = miTabla.num_difussors + 1;
            MeuMall.Rows[0].Height = 36; // valor óptimo para salto de línea

            // Separar línies
            for (i = 1; i <= MeuMall.RowCount - 1; i++)
                MeuMall.Rows[i].Height = 25;

            // This test uses >=, so a row count exactly equal to the number of rows that fit still
            // gets a scrollbar.
            if (MeuMall.RowCount >= (MeuMall.Height - MeuMall.Rows[0].Height) / MeuMall.Rows[1].Height)
                MeuMall.ScrollBars = ScrollBars.Vertical;
            else
                MeuMall.ScrollBars = ScrollBars.None;

            // Convert.ToInt32 rounds half to even. For example, width 402 gives 100.5, which
            // becomes 100. No space is kept for the scrollbar.
            for (i = 0; i <= MeuMall.ColumnCount - 1; i++)
                MeuMall.Columns[i].Width = Convert.ToInt32(MeuMall.Width / 4.0);
            // anchuras columnas

            j = 0;
            DataGridViewCell Cell;
            // j counts the diffusers already written, so rows stay packed when sections without a
            // diffuser are skipped. For example, diffusers on sections 1 and 3 fill rows 1 and 2
            // showing 1 and 3.
            Cell = MeuMall[0, j];
            Cell.Value = "Difusor\r\nfinal tramo";

            Cell = MeuMall[1, j];
            Cell.Value = "Caudal\r\n(m³/h)";

            Cell = MeuMall[2, j];

            switch (unitat)
            {
                case 0:
                    {
                        Cell.Value = " Pérdida de carga\r\n(mm.c.a.)";
                        break;
                    }

                case 1:
                    {
                        Cell.Value = "Pérdida de carga\r\n(Pa)";
                       break;
                    }
            }
            Cell = MeuMall[3, j];
            Cell.Value = "Modelo";

            for (k = 1; k <= miTabla.numTramos; k++)
            {
                // Looks only at the last element of section k, at index num_elm. The number of
                // sections that pass must not exceed num_difussors, or MeuMall[.., j + 1] runs
                // past the last row.
                if (miTabla.tramo[k].elm[miTabla.tramo[k].num_elm].tipo == "difussor")
                {
                    Cell = MeuMall[0, j + 1];
                    Cell.Value = k;

                    Cell = MeuMall[1, j + 1];
                    Cell.Value = FuncionesControl.decimals(miTabla.tramo[k].elm[miTabla.tramo[k].num_elm].Magnitud,0,0);
                    // tablaDifusores is indexed by section number k, not by grid row.
                    Cell.Value = FuncionesControl.decimals(tablaDifusores[k].caudalDifusor, 0, 0);

                    Cell = MeuMall[2, j + 1];
                    Cell.Value = string.Format("{0:###0.0#}", Convert.ToSingle(FuncionesControl.decimals(miTabla.tramo[k].elm[miTabla.tramo[k].num_elm].Magnitud2/factor,2,0)));
                    // The format keeps one or two decimals. For example, 7 shows as "7.0" and 12.3
                    // as "12.3".
                    Cell.Value = string.Format("{0:###0.0#}", Convert.ToSingle(FuncionesControl.decimals(tablaDifusores[k].presionDifusor/factor,2,0)));

                    Cell = MeuMall[3, j + 1];
                    Cell.Value = tablaDifusores[k].modeloDifusor;
                    j += 1;
                }
            }

            FuncionesGenerales.alinearMalla(MeuMall, 4);
            // The diffuser number column uses code 0, while the pressure and model columns use
            // code 1.
            pintarColumna(MeuMall, 0, 0);
            pintarColumna(MeuMall, 2, 1);
            pintarColumna(MeuMall, 3, 1);
            // Turns the flag into a colour code. A value of 1 gives |1 − 1| = 0, the grid colour.
            // A value of 0 gives 1, the highlight colour.
            pintarColumna(MeuMall, 1, Math.Abs(Constantes.MateixCabalTotsElsDifussors - 1));

            MeuMall.Refresh();
        }

        /// <summary>
        /// Takes the row first (n) and the column second (m), while the DataGridView indexer
        /// expects [column, row]. Codes other than 0, 1 and 2 leave the cell colour unchanged.
        /// </summary>
        public static void elegirColor(DataGridView MeuMall, int n, int m, int color) // definir color de celda
        {
            DataGridViewCell Cell;
            Cell = MeuMall[m, n];

            switch (color)
            {
                case 0:
                    {
                        Cell.Style.BackColor = Constantes.Color_Malla;
                        break;
                    }

                case 1:
                    {
                        Cell.Style.BackColor = Constantes.Color_Optim;
                        break;
                    }

                case 2:
                    {
                        Cell.Style.BackColor = Constantes.Color_Error;
                        break;
                    }
            }
        }

        /// <summary>
        /// Performs the same loop from row 1 as pintar_columna, as an instance member.
        /// </summary>
        public void pintarColumna(DataGridView MeuMall, int columna, int color)
        {
            for (int fila = 1; fila <= MeuMall.RowCount - 1; fila++)
                elegirColor(MeuMall, fila, columna, color);
        }

        public static float Obtenir(DataGridView MeuMall, int n, int M)
        {
            // Convert.ToSingle returns 0 for a null cell. It throws FormatException for text that
            // is not numeric, and it parses with the current culture.
            return Convert.ToSingle(MeuMall[M, n].Value);
        }

        public static float o_L(DataGridView MeuMall, int n)
        {
            // Column 3 holds the section length in both layouts.
            return Obtenir(MeuMall, n, 3);
        }

        public static float o_Q(DataGridView MeuMall, int n)
        {
            // Column 1 holds the flow.
            return Obtenir(MeuMall, n, 1);
        }

        public static float o_v(DataGridView MeuMall, int n)
        {
            return Obtenir(MeuMall, n, 2);
        }

        public static float o_W(DataGridView MeuMall, int n)
        {
            // Column 4 holds the width in the rectangular layout.
            return Obtenir(MeuMall, n, 4);
        }

        public float o_H(DataGridView MeuMall, int n)
        {
            // Column 5 is the height only in the rectangular layout. In the circular layout it
            // holds the loss.
            return Obtenir(MeuMall, n, 5);
        }

        public static float o_D(DataGridView MeuMall, int n)
        {
            // Reads the same column as o_W, because the circular layout puts the diameter in
            // column 4.
            return Obtenir(MeuMall, n, 4);
        }

        /// <summary>
        /// Only text that FuncionesControl.valid accepts is reformatted. Anything else is stored as
        /// given.
        /// </summary>
        public void Afegir(DataGridView MeuMall, int n, int M, string valor, int Decimals_desitjats, int Alineacio)
        {
            MeuMall[M, n].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            MeuMall[M, n].Style.Font = new Font(MeuMall.Font, FontStyle.Regular);
            if (FuncionesControl.valid(valor))
            {
                // Keeps up to two decimals and drops trailing zeros. For example, "3.456" becomes
                // "3.46" and "2.50" becomes "2.5". The result is stored as a string.
                MeuMall[M, n].Value = string.Format("{0:###0.##}", Convert.ToDouble(valor));
            }
            else
            {
                MeuMall[M, n].Value = valor;
            }
        }

        public void AfegirNoFormat(DataGridView MeuMall, int n, int M, string valor, int Decimals_desitjats, int Alineacio)
        {
            MeuMall[M, n].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            MeuMall[M, n].Style.Font = new Font(MeuMall.Font, FontStyle.Regular);

            if (FuncionesControl.valid(valor))
                MeuMall[M, n].Value = string.Format("{0:###0}", Convert.ToDouble(valor));
            else
                MeuMall[M, n].Value = valor;
        }

        public void Afegir3(DataGridView MeuMall, int n, int M, string valor, int Decimals_desitjats, int Alineacio)
        {
            MeuMall[M, n].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            MeuMall[M, n].Style.Font = new Font(MeuMall.Font, FontStyle.Regular);
            if (FuncionesControl.valid(valor))
            {
                // Keeps up to three decimals. For example, "0.12345" becomes "0.123".
                MeuMall[M, n].Value = string.Format("{0:###0.###}", Convert.ToDouble(valor));
            }
            else
            {
                MeuMall[M, n].Value = valor;
            }
        }
        private FuncionesControl funcionesControl = new FuncionesControl();

        #endregion

        /// <summary>
        /// Builds one row per diffuser supply path under a single header row.
        /// </summary>
        public void Iniciar_Camins(DataGridView MeuMall, int unitat, int Amb_difussors)
        {
            // Columns: 0 path, 1 loss, 2 model, 3 opening, 4 discharge pressure, 5 total pressure.
            MeuMall.ColumnCount = 6;
            MeuMall.RowCount = miTabla.num_difussors + 1;
            MeuMall.Rows[0].Height = 35;               // valor óptimo para salto de línea

            DataGridViewCell Cell;
            Cell = MeuMall[0, 0];
            Cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Cell.Style.Font = new Font(MeuMall.Font, FontStyle.Bold);
            Cell.Value = "Trayectoria";

            Cell = MeuMall[2, 0];
            Cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Cell.Style.Font = new Font(MeuMall.Font, FontStyle.Bold);
            Cell.Value = "Modelo";

            Cell = MeuMall[3, 0];
            Cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Cell.Style.Font = new Font(MeuMall.Font, FontStyle.Bold);
            Cell.Value = "Apertura";

            switch (unitat)
            {
                case 0:
                    {
                        Cell = MeuMall[1, 0];
                        Cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        Cell.Style.Font = new Font(MeuMall.Font, FontStyle.Bold);
                        Cell.Value = "Pérdida de carga\r\n(mm.c.a.)";

                        Cell = MeuMall[4, 0];
                        Cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        Cell.Style.Font = new Font(MeuMall.Font, FontStyle.Bold);
                        Cell.Value = "Presión en descarga\r\n(mm.c.a.)";

                        Cell = MeuMall[5, 0];
                        Cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        Cell.Style.Font = new Font(MeuMall.Font, FontStyle.Bold);
                        Cell.Value = "Presión total\r\n(mm.c.a.)";
                        break;
                    }

                case 1:
                    {
                        Cell = MeuMall[1, 0];
                        Cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        Cell.Style.Font = new Font(MeuMall.Font, FontStyle.Bold);
                        Cell.Value = "Pérdida de carga\r\n(Pa)";

                        Cell = MeuMall[4, 0];
                        Cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        Cell.Style.Font = new Font(MeuMall.Font, FontStyle.Bold);
                        Cell.Value = "Presión en descarga\r\n(Pa)";

                        Cell = MeuMall[5, 0];
                        Cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        Cell.Style.Font = new Font(MeuMall.Font, FontStyle.Bold);
                        Cell.Value = "Presión total\r\n(Pa)";
                        break;
                    }
            }

            // Centres every cell, header included.
            for (int i = 0; i <= MeuMall.RowCount - 1; i++)
            {
                for (int j = 0; j <= MeuMall.ColumnCount - 1; j++)
                    MeuMall[j, i].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            // Gives every data cell colour code 0.
            for (int i = 1; i <= MeuMall.RowCount - 1; i++)
            {
                for (int j = 0; j <= MeuMall.ColumnCount - 1; j++)
                    elegirColor(MeuMall, i, j, 0);
            }

            // Column 0 is left alone; the other data cells get the regular font and an empty
            // value.
            for (int i = 1; i <= MeuMall.RowCount - 1; i++)
            {
                for (int j = 1; j <= MeuMall.ColumnCount - 1; j++)
                    // No formater tramos
                    AfegirNoFormat(MeuMall, i, j, "", 0, 4);
            }

            // Uses the same fit test as Ajustar_Ample, so it also needs at least two rows.
            if (MeuMall.RowCount <= (MeuMall.Height - MeuMall.Rows[0].Height) / MeuMall.Rows[1].Height)
                MeuMall.ScrollBars = ScrollBars.None;
            else
                MeuMall.ScrollBars = ScrollBars.Vertical;

            // Uses integer division with no room kept for a scrollbar. For example, 600 / 6 = 100;
            // with width 605 the extra 5 pixels stay unused.
            int Ample_Col = MeuMall.Width / MeuMall.ColumnCount;

            MeuMall.Columns[1].Width = Ample_Col;
            MeuMall.Columns[2].Width = Ample_Col;
            MeuMall.Columns[3].Width = Ample_Col;
            MeuMall.Columns[4].Width = Ample_Col;
            MeuMall.Columns[5].Width = Ample_Col;
            MeuMall.Columns[0].Width = Ample_Col;
        }
    }
}
