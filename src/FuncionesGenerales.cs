/*
 * Windows Forms helpers for DataGridView grids, form and control placement, and file paths. The
 * grid methods set cell alignment, size rows and columns to fill the grid, blank every cell and
 * copy the grid to the clipboard as tab-separated text. The remaining methods place a form or
 * control relative to the primary screen and take a path string apart. The grid methods walk every
 * row and column, and most move CurrentCell to reach each cell, so the grid's current cell ends on
 * the last cell visited. Every method is static and keeps no state between calls.
 */
using System;
using System.Windows.Forms;

namespace Tortavel
{
    public class FuncionesGenerales
    {
        /// <summary>
        /// Alineacio del text a les cel·les d'una malla segons el parametre alineacion:
        /// 0: TopLeft              |  1:  MiddleLeft      |   2: BottomLeft
        /// 3: TopCenter            |  4:  MiddleCenter    |   5: BottomCenter
        /// 6: TopRight             |  7:  MiddleRight     |   8: BottomRight
        /// 9: NotSet
        /// </summary>
        public static void alinearMalla(DataGridView miMalla, int alineacion)
        {
            foreach (DataGridViewRow fila in miMalla.Rows)
            {
                foreach (DataGridViewColumn columna in miMalla.Columns)
                {
                    // A fresh style is built for each cell and replaces that cell's whole Style,
                    // so colours or fonts set on the cell itself are dropped. A new style's
                    // Alignment is NotSet, so codes outside 0 to 9 give the same result as 9.
                    DataGridViewCellStyle estilo = new DataGridViewCellStyle();
                    // Moving CurrentCell through each cell raises the grid's current-cell change
                    // events once per cell and leaves the last cell current when the loops end.
                    miMalla.CurrentCell = miMalla[columna.Index, fila.Index];
                    DataGridViewCell celda = miMalla.CurrentCell;
                    switch (alineacion)
                    {
                        case 0:
                            estilo.Alignment = DataGridViewContentAlignment.TopLeft;
                            break;
                        case 1:
                            estilo.Alignment = DataGridViewContentAlignment.MiddleLeft;
                            break;
                        case 2:
                            estilo.Alignment = DataGridViewContentAlignment.BottomLeft;
                            break;
                        case 3:
                            estilo.Alignment = DataGridViewContentAlignment.TopCenter;
                            break;
                        case 4:
                            estilo.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            break;
                        case 5:
                            estilo.Alignment = DataGridViewContentAlignment.BottomCenter;
                            break;
                        case 6:
                            estilo.Alignment = DataGridViewContentAlignment.TopRight;
                            break;
                        case 7:
                            estilo.Alignment = DataGridViewContentAlignment.MiddleRight;
                            break;
                        case 8:
                            estilo.Alignment = DataGridViewContentAlignment.BottomRight;
                            break;
                        case 9:
                            estilo.Alignment = DataGridViewContentAlignment.NotSet;
                            break;
                        default:
                            break;
                    }

                    celda.Style = estilo;
                }
            }
        }

        /// <summary>
        /// Ajusta las filas y columnas de una tabla al tamaño de la malla.
        /// </summary>
        public static void ajustarMalla(DataGridView miMalla)
        {
            // Scroll bars are turned off because the rows and columns are sized to fill the grid's
            // area.
            miMalla.ScrollBars = ScrollBars.None;
            foreach (DataGridViewRow fila in miMalla.Rows)
            {
                // The integer division truncates: a 200-pixel grid with 3 rows gets 66-pixel rows,
                // leaving 2 pixels unused. With no rows or columns the loop bodies never run, so
                // no division by zero occurs.
                fila.Height = miMalla.Height / miMalla.RowCount;
            }
            foreach (DataGridViewColumn columna in miMalla.Columns)
            {
                columna.Width = miMalla.Width / miMalla.ColumnCount;
            }


        }

        public static void ajustarMalla2(DataGridView miMalla)
        {
        }

        /// <summary>
        /// Limpia las celdas de una malla.
        /// </summary>
        public static void limpiarMalla(DataGridView miMalla)
        {
            foreach (DataGridViewRow fila in miMalla.Rows)
            {
                foreach (DataGridViewColumn columna in miMalla.Columns)
                {
                    miMalla.CurrentCell = miMalla[columna.Index, fila.Index];
                    // Cells are set to an empty string rather than null, so later reads of
                    // Value.ToString() on them still work.
                    miMalla.CurrentCell.Value = "";
                }
            }
        }

        /// <summary>
        /// Copia el contenido de la malla al portapapeles.
        /// </summary>
        public static void mallaToClip(DataGridView miMalla)
        {
            // The output has one line per row: cells joined by tabs with none after the last
            // column, and a CRLF after every row, including the last.
            string cadena = "";
            foreach (DataGridViewRow fila in miMalla.Rows)
            {
                foreach (DataGridViewColumn columna in miMalla.Columns)
                {
                    miMalla.CurrentCell = miMalla[columna.Index, fila.Index];
                    DataGridViewCell celda = miMalla.CurrentCell;
                    string c, texto;
                    int i;
                    char caracterEspecial;

                    c = "";
                    texto = Convert.ToString(celda.Value);
                    for (i = 0; i < texto.Length; i++)
                    {
                        if (!texto.Substring(i, 1).Equals("\r"))
                        {
                            caracterEspecial = char.Parse(texto.Substring(i, 1));
                            c = c + caracterEspecial;
                        }
                        else
                        {
                            c = c + " ";
                            i++;
                        }
                    }
                    cadena = cadena + c.Trim();
                    if (columna.Index < miMalla.ColumnCount - 1)
                        cadena += "\t";
                }
                cadena += "\r\n";
            }
            // Clipboard access needs the calling thread to be STA, as the Windows Forms UI thread
            // is. SetText rejects an empty string with ArgumentNullException, and a grid with no
            // rows produces one.
            Clipboard.Clear();
            if (cadena.Length > 0)
                Clipboard.SetText(cadena);
        }

        /// <summary>
        /// Centra el formulario en la pantalla.
        /// </summary>
        public static void centrarFormulario(Form formulario)
        {
            Screen myScreen;
            myScreen = Screen.PrimaryScreen;
            // Uses the primary screen's full bounds, taskbar included, whatever monitor the form
            // is on. A 1920 by 1080 screen and an 800 by 600 form give Left 560 and Top 240.
            formulario.Left = (myScreen.Bounds.Width - formulario.Width) / 2;
            formulario.Top = (myScreen.Bounds.Height - formulario.Height) / 2;
        }

        /// <summary>
        /// Desplaza un control según la resolución de la pantalla.
        /// </summary>
        public static void ajustarControl(Control elemento)
        {
            Screen myScreen;

            myScreen = Screen.PrimaryScreen;
            // La resolución original del formulario es de 12000 * 9000 twips, 800 * 600 píxeles
            elemento.Left = elemento.Left + (myScreen.Bounds.Width - 800) / 2;
            elemento.Top = elemento.Top + (myScreen.Bounds.Height - 600) / 2;
        }

        /// <summary>
        /// Retorna el path d'un arxiu.
        /// </summary>
        public static string pathArchivo(string ruta)
        {
            // Empty text skips the loop, and the length check below returns "".
            if (ruta.Length > 0)
            {
                while (!ruta.Substring((ruta.Length - 1), 1).Equals("\\") && (!ruta.Substring((ruta.Length - 1), 1).Equals(":") && (ruta.Length > 1)))
                {
                    ruta = ruta.Substring(0, (ruta.Length - 1));
                }
            }
            if (ruta.Length <= 1) return "";
            else return ruta;
        }

        /// <summary>
        /// Retorna el nom de l'arxiu d'un path treient la unitat i el directori.
        /// </summary>
        public static string nombreArchivo(string ruta)
        {
            string nombre;
            // Empty text returns "". A one-character text skips the loop, which needs at least two
            // characters, and is returned as that character.
            if (ruta.Length > 0)
            {
                nombre = "";
                while (!ruta.Substring((ruta.Length - 1), 1).Equals("\\") && (!ruta.Substring((ruta.Length - 1), 1).Equals(":") && (ruta.Length > 1)))
                {
                    nombre = ruta.Substring((ruta.Length - 1), 1) + nombre;
                    ruta = ruta.Substring(0, (ruta.Length - 1));
                }
                if (ruta.Length == 1)
                    nombre = ruta.Substring((ruta.Length - 1), 1) + nombre;
            }
            else
                nombre = "";
            return nombre;
        }
    }
}
