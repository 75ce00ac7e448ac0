/*
 * Builds two catalogue workbooks in a temporary folder from the program's own model values and
 * checks CheckCalculation against them, both through the main menu and by direct calls.
 * CrearLibros writes each sheet layout the check has to read. The first test points the
 * pathCalculos and fileCalculos settings at those files, clicks the menu item and reads the
 * results workbook sheet by sheet. The other tests call Create, WriteErrorNotFound and
 * SaveResults, or Open, FindModel and Prepare, in that order. Any setting a test changes is put
 * back in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OfficeOpenXml;
using Tortavel.Handlers;
using Tortavel.Models;
using Tortavel.Resources;
using Xunit;

namespace Tortavel.Tests
{
    /// <summary>
    /// The calculation check (CheckCalculation) over two workbooks made here from the program's own
    /// values: a grille (RLC-LM, one velocity wrong), a diffuser in two tables side by side (DS), an
    /// outlet of 1 and 2 lines (BIR, BIR-DBL), a damper sheet with no table (CLD), a model the
    /// program lacks (RX-50) and an empty sheet. Each table reaches the sheet's last column.
    /// </summary>
    public class CheckCalculationTests
    {
        /// <summary>
        /// Row labels under DATOS for the four values written per flow in grille and outlet tables,
        /// in the order Valores receives them.
        /// </summary>
        static readonly string[] Etiquetas = { "V (m/s)", "P (Pa)", "ALC (m)", "dB(A)" };
        /// <summary>
        /// Diffuser tables carry five values per flow, with both a minimum and a maximum throw, so
        /// they need their own labels.
        /// </summary>
        static readonly string[] EtiquetasDifusor = { "V (m/s)", "P (Pa)", "ALC min (m)", "ALC max (m)", "dB(A)" };

        /// <summary>Escribe los valores de una columna como en un catálogo (ruido bajo 15 como "&lt;15").</summary>
        static void Valores(ExcelWorksheet ws, int r, int c, params double[] v)
        {
            // Each value goes one row lower in column c, starting at row r. All but the last are
            // rounded to two decimals. The last is the noise: it is rounded to a whole number, or
            // written as the text "<15" when below 15, so 12.3 gives "<15" and 27.6 gives 28.
            for (int i = 0; i < v.Length; i++)
                ws.Cells[r + i, c].Value = i < v.Length - 1 ? (object)Math.Round(v[i], 2) : v[i] < 15 ? "<15" : (object)Math.Round(v[i]);
        }

        /// <summary>
        /// Computes catalogue values with an old-style element of the model. The public module gets
        /// the element, with VL false and efTecho 1, before DatosCaracteristicas is built from the
        /// flow text and prepared with idx as its last argument. Callers pass the column's position
        /// in its table as idx and dispose the result.
        /// </summary>
        static DatosCaracteristicas Antiguo(string modelo, double caudal, int idx)
        {
            ModuloPublico.SetElemento(OldAElemento.Crear(modelo));
            ModuloPublico.VL = false;
            ModuloPublico.efTecho = 1;
            var d = new DatosCaracteristicas(caudal.ToString());
            d.Prepare(0, 0, (byte)idx);
            return d;
        }

        /// <summary>
        /// Writes rejillas.xlsx and difusores.xlsx into carpeta. Values come from
        /// DiccionarioModelos for the grille and from Antiguo for the diffuser and outlets, so
        /// every untouched cell matches what the program computes.
        /// </summary>
        public static void CrearLibros(string carpeta)
        {
            Directory.CreateDirectory(carpeta);
            using (var p = new ExcelPackage())
            {
                // Rejilla: alturas en la columna ALTURA, cada longitud en la fila de su altura.
                var ws = p.Workbook.Worksheets.Add("RLC-LM");
                var el = DiccionarioModelos.Get("RLC-LM");
                ws.Cells[1, 1].Value = "ALTURA"; ws.Cells[1, 2].Value = "LONGITUD";
                ws.Cells[4, 1].Value = "CAUDAL"; ws.Cells[4, 2].Value = "DATOS";
                for (int c = 3; c <= 6; c++)
                {
                    // Columns 3 to 6 hold the four size pairs: 3 is 100x500, 4 is 100x1000, 5 is
                    // 150x500 and 6 is 150x1000. Heights 100 and 150 go to rows 2 and 3.
                    int h = c < 5 ? 100 : 150, l = c % 2 == 1 ? 500 : 1000;
                    ws.Cells[c < 5 ? 2 : 3, 1].Value = h;
                    ws.Cells[c < 5 ? 2 : 3, c].Value = l;
                    // Flows 200, 300 and 400 start at rows 5, 9 and 13, each with four labelled
                    // rows. That gives 3 flows per column and 12 checked points on the sheet.
                    for (int r = 5, q = 200; r < 17; r += 4, q += 100)
                    {
                        ws.Cells[r, 1].Value = q;
                        for (int i = 0; i < 4; i++) ws.Cells[r + i, 2].Value = Etiquetas[i];
                        Valores(ws, r, c, el.Velocidad(q, h, l), el.Presion(q, h, l), el.Alcance(q, h, l).Value, el.Ruido(q, h, l));
                    }
                }
                // Row 9, column 4 is the velocity at 300 m³/h for 100x1000. Scaling it by 1.3
                // makes it the one point that must fail. The cast holds because Valores stored a
                // rounded double there.
                ws.Cells[9, 4].Value = (double)ws.Cells[9, 4].Value * 1.3;
                // RX-50 is a sheet for a model the program lacks, and Vacía has no cells at all;
                // both are expected under Otros as not implemented.
                ws = p.Workbook.Worksheets.Add("RX-50");
                ws.Cells[1, 1].Value = "RX-50"; ws.Cells[2, 2].Value = "-";
                p.Workbook.Worksheets.Add("Vacía");
                p.SaveAs(new FileInfo(Path.Combine(carpeta, "rejillas.xlsx")));
            }
            using (var p = new ExcelPackage())
            {
                // Difusor: un tamaño (nomprec) por columna, nombrado bajo MODELO, en dos tablas lado a lado.
                var ws = p.Workbook.Worksheets.Add("DS");
                // c0 is 1 and then 6, giving two five-column tables side by side. Each has MODELO,
                // CAUDAL and DATOS headers and three size columns.
                for (int c0 = 1; c0 <= 6; c0 += 5)
                {
                    ws.Cells[1, c0 + 1].Value = "MODELO"; ws.Cells[2, c0].Value = "CAUDAL"; ws.Cells[2, c0 + 1].Value = "DATOS";
                    for (int c = c0 + 2; c <= c0 + 4; c++)
                    {
                        ws.Cells[2, c].Value = new[] { "6''", "8''", "10''" }[c - c0 - 2];
                        // Two flows per table, at rows 4 and 9: 300 and 500 in the first table,
                        // 700 and 900 in the second (300 + 80 × 5). Two tables × three sizes × two
                        // flows give the 12 points expected for DS.
                        for (int r = 4, q = 300 + 80 * (c0 - 1); r < 14; r += 5, q += 200)
                        {
                            ws.Cells[r, c0].Value = q;
                            for (int i = 0; i < 5; i++) ws.Cells[r + i, c0 + 1].Value = EtiquetasDifusor[i];
                            // The size index is the column's position in its table, from 0 for 6''
                            // up to 2 for 10''.
                            using (var d = Antiguo("DS", q, c - c0 - 2))
                                Valores(ws, r, c, d.Velocidad, d.Presion, d.Alcance.Value, d.AlcanceMaximo, d.Ruido);
                        }
                    }
                }
                // Bocas: una tabla de 1 línea y otra de 2 líneas, con las toberas por línea.
                ws = p.Workbook.Worksheets.Add("BIR");
                for (int b = 0; b < 2; b++)
                {
                    int c0 = 1 + 5 * b;
                    // The two table headers differ in letter case.
                    ws.Cells[1, c0 + 1].Value = b == 0 ? "Toberas en 1 línea" : "TOBERAS EN 2 LÍNEAS";
                    ws.Cells[2, c0 + 1].Value = "BOCAS"; ws.Cells[3, c0].Value = "CAUDAL"; ws.Cells[3, c0 + 1].Value = "DATOS";
                    // Row 3 names each data column by its nozzle count, from 2 to 4.
                    for (int t = 2; t <= 4; t++)
                    {
                        ws.Cells[3, c0 + t].Value = t;
                        for (int r = 4, q = 100; r < 12; r += 4, q += 100)
                        {
                            ws.Cells[r, c0].Value = q;
                            for (int i = 0; i < 4; i++) ws.Cells[r + i, c0 + 1].Value = Etiquetas[i];
                            // Nozzle count t maps to index t - 1 for BIR and t - 2 for BIR-DBL.
                            // Each table gets 3 counts × 2 flows, the 6 points expected per model.
                            using (var d = Antiguo(b == 0 ? "BIR" : "BIR-DBL", q, b == 0 ? t - 1 : t - 2))
                                Valores(ws, r, c0 + t, d.Velocidad, d.Presion, d.Alcance.Value, d.Ruido);
                        }
                    }
                }
                // CLD has only the CAUDAL and DATOS cells and no values; this is the case expected
                // to give a read error under Compuerta.
                ws = p.Workbook.Worksheets.Add("CLD");
                ws.Cells[1, 1].Value = "CAUDAL"; ws.Cells[2, 2].Value = "DATOS";
                p.SaveAs(new FileInfo(Path.Combine(carpeta, "difusores.xlsx")));
            }
        }

        /// <summary>
        /// A new GUID makes each path unique. Tests use it as a folder and, with ".xlsx" added, as
        /// a results file.
        /// </summary>
        static string Carpeta() => Path.Combine(Path.GetTempPath(), "calculos-" + Guid.NewGuid().ToString("N"));

        [Fact]
        public void ComprobarCalculosDesdeLaVentanaPrincipal()
        {
            string carpeta = Carpeta(), fichero = carpeta + ".xlsx";
            CrearLibros(carpeta);
            var ajustes = Properties.Settings.Default;
            // The original values are kept for finally, because Settings.Default is shared by
            // every test.
            object path = ajustes["pathCalculos"], file = ajustes["fileCalculos"];
            try
            {
                ajustes["pathCalculos"] = carpeta;
                ajustes["fileCalculos"] = fichero;
                using (var main = new MDIform1())
                {
                    main.Show();
                    // Finds the menu item by its text among the drop-down items of each top-level
                    // menu.
                    var item = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(i => i.DropDownItems.OfType<ToolStripMenuItem>()).First(i => i.Text == "&Comprobar cálculos");
                    Assert.True(item.Available);
                    // The click must yield exactly one message text, and that text must name the
                    // results file.
                    Assert.Contains("Resultados guardados en " + fichero, Ui.Run(item.PerformClick).Single());
                }
                using (var p = new ExcelPackage(new FileInfo(fichero)))
                {
                    // Pestaña, modelo, totales, ok y color de cada fila, por hoja de resultados.
                    string Fila(string hoja, string modelo)
                    {
                        var ws = p.Workbook.Worksheets[hoja];
                        // Scans from row 3 for the first row whose column 2 holds the model.
                        int r = Enumerable.Range(3, ws.Dimension.Rows).First(i => ws.Cells[i, 2].Text == modelo);
                        // Joins the text of columns 1, 3, 4 and 6, the ARGB font colour of column
                        // 1 and the message in column 13, dropping empty parts. A not-found row
                        // therefore reduces to its column 1 text and its message.
                        return string.Join(" ", new[] { ws.Cells[r, 1].Text, ws.Cells[r, 3].Text, ws.Cells[r, 4].Text, ws.Cells[r, 6].Text, ws.Cells[r, 1].Style.Font.Color.Rgb, ws.Cells[r, 13].Text }.Where(t => !string.IsNullOrEmpty(t)));
                    }
                    // 11 of 12 points pass, which is 91.7% and shows as 92%, in orange; full
                    // passes are green.
                    Assert.Equal("RLC-LM 12 11 92% FFFF8C00", Fila("Rejilla", "RLC-LM"));
                    Assert.Equal("DS 12 12 100% FF008000", Fila("Difusor", "DS"));
                    Assert.Equal("BIR 6 6 100% FF008000", Fila("Boca", "BIR"));
                    Assert.Equal("BIR 6 6 100% FF008000", Fila("Boca", "BIR-DBL"));
                    // Neither workbook has a sheet named RLC-LM-B, yet the check is expected to
                    // list it under Rejilla as not found.
                    Assert.Equal("NoENC Ecuaciones no encontradas", Fila("Rejilla", "RLC-LM-B"));
                    Assert.Equal("CLD Error leyendo excel", Fila("Compuerta", "CLD"));
                    Assert.Equal("NoENC No implementado en la App", Fila("Otros", "RX-50"));
                    Assert.Equal("NoENC No implementado en la App", Fila("Otros", "Vacía"));
                }
                // With pathCalculos pointing at a folder that does not exist, a new main window
                // must show the item as unavailable.
                ajustes["pathCalculos"] = carpeta + "-no";
                using (var main = new MDIform1())
                    Assert.False(main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(i => i.DropDownItems.OfType<ToolStripMenuItem>()).First(i => i.Text == "&Comprobar cálculos").Available);
            }
            finally
            {
                // Settings go back to their saved values, and both the folder and the results file
                // are removed.
                ajustes["pathCalculos"] = path;
                ajustes["fileCalculos"] = file;
                Directory.Delete(carpeta, true);
                File.Delete(fichero);
            }
        }

        /// <summary>Un tipo que vuelve sigue bajo sus propias filas, sin huecos.</summary>
        [Fact]
        public void UnTipoQueVuelveSigueBajoSusFilas()
        {
            string fichero = Carpeta() + ".xlsx";
            var check = new CheckCalculation();
            // Create must succeed before any row is written.
            Assert.True(check.Create(fichero));
            // A Difusor pair comes between the two Rejilla rows, yet A2 must land in B4, right
            // under A1 in B3.
            foreach (var (tipo, modelo) in new[] { ("Rejilla", "A1"), ("Difusor", "B1"), ("Difusor", "B2"), ("Rejilla", "A2") })
                check.WriteErrorNotFound(tipo, modelo);
            check.SaveResults(fichero);
            using (var p = new ExcelPackage(new FileInfo(fichero)))
                Assert.Equal("A1 A2", p.Workbook.Worksheets["Rejilla"].Cells["B3"].Text + " " + p.Workbook.Worksheets["Rejilla"].Cells["B4"].Text);
            File.Delete(fichero);
        }

        /// <summary>Prepare lee cada disposición (rejilla, difusor, bocas de 1 y 2 líneas) en DataList.</summary>
        [Theory]
        [InlineData("RLC-LM", "RLC-LM 100x500", 12, 5, 3)]
        [InlineData("DS", "DS 6''", 12, 4, 3)]
        [InlineData("BIR", "BIR 2 - 1 líneas", 6, 4, 3)]
        [InlineData("BIR-DBL", "BIR 2 - 2 líneas", 6, 4, 8)]
        public void PrepareLeeLaHoja(string modelo, string primero, int filas, int fila, int columna)
        {
            string carpeta = Carpeta();
            CrearLibros(carpeta);
            var ajustes = Properties.Settings.Default;
            object path = ajustes["pathCalculos"];
            try
            {
                ajustes["pathCalculos"] = carpeta;
                var check = new CheckCalculation();
                Assert.True(check.Open());
                Assert.True(check.FindModel(modelo));
                // A model found in DiccionarioModelos as a NewElemento is wrapped directly; any
                // other model gets an old-style element from OldAElemento.Crear.
                var ele = DiccionarioModelos.Get(modelo) is NewElemento n ? new SupraElement(n) : new SupraElement(OldAElemento.Crear(modelo));
                Assert.True(check.Prepare(ele));
                // filas is the count of points written for that model. fila and columna locate its
                // first velocity cell, so the first DataList entry must hold exactly that value.
                Assert.Equal(filas, check.DataList.Count);
                Assert.Equal(primero, check.DataList[0].Nombre);
                Assert.Equal((double)check.SelectedSheet.Cells[fila, columna].Value, check.DataList[0].Velocidad);
            }
            finally
            {
                ajustes["pathCalculos"] = path;
                Directory.Delete(carpeta, true);
            }
        }
    }
}
