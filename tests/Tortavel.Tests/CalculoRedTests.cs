/*
 * Each test drives the duct calculation through the real forms: Red builds a network in
 * CalculoConductos by clicking its buttons and answering dialogs, Calcular runs it through Datos
 * and the material and height dialogs, and the assertions then read the results grids Perdues and
 * Camins or call their handlers by name. The order is always Red, then Calcular, then edits or
 * menu clicks on the results. State is shared through static fields in Constantes and
 * FuncionesGraficos, so whether a dialog is asked depends on what earlier steps set, and a test
 * that changes a static such as Arrodonit puts it back.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tortavel.Tests
{
    /// <summary>The duct calculation: Datos, the results window, its options and the duct report, on a network drawn with the dialogs.</summary>
    public class CalculoRedTests
    {
        /// <summary>
        /// Read through Constantes.resultats on every access, so they point at whatever results
        /// window the last calculation left there.
        /// </summary>
        static DataGridView Perdues { get { return Constantes.resultats.Perdues; } }
        static DataGridView Camins { get { return Constantes.resultats.Camins; } }
        /// <summary>
        /// The indexer takes the column first, then the row; row 0 holds the headers, so sections
        /// and paths start at row 1. Convert.ToString turns a null cell value into an empty string
        /// instead of throwing.
        /// </summary>
        static string Celda(DataGridView g, int columna, int fila) { return Convert.ToString(g[columna, fila].Value); }

        /// <summary>Fan, 10 m, elbow 90° (r/W 1), 5 m, Y 90°: straight 4 m to a 600 m³/h terminal (section 2), branch 3 m to 400 m³/h (section 3).</summary>
        static CalculoConductos Red(MDIform1 main, Action<CalculoConductos> dibujo = null)
        {
            FuncionesControl.buscarSeparadorDecmial();
            main.Show();
            main.calculoDeConductosToolStripMenuItem.PerformClick();
            var calculo = Ui.Abierto<CalculoConductos>();
            // A modal dialog blocks the click that opened it, so the test cannot answer it inline.
            // A Forms timer ticks on the message loop that the modal dialog keeps running, which
            // lets it answer from inside.
            var timer = new Timer { Interval = 50 };    // buscarTramo asks the branch's length modally
            timer.Tick += (s, e) =>
            {
                // Only a modal Longitud_dg is answered, with 3, the 3 m branch of the default
                // network.
                var d = Application.OpenForms.OfType<Longitud_dg>().FirstOrDefault(f => f.Modal);
                if (d != null) { d.tbLongitud.Text = "3"; d.btnAceptar.PerformClick(); }
            };
            timer.Start();
            // A custom drawing replaces the default network entirely; the timer still runs, so
            // every branch it draws gets 3 m.
            if (dibujo != null)
                dibujo(calculo);
            else
            {
                // Straight 10 m, elbow, straight 5 m and the Y with its 4 m outlet make sections 1
                // and 2; the 600 and 400 terminals give section 1 its 1000 m³/h.
                Ui.Click(calculo, "btnRecto_Click"); Ui.Longitud("10");
                Ui.Click(calculo, "btnCodo_Click");
                var codo = Ui.Abierto<COLZE_dg>(); codo.rb90Derecha.Checked = true; codo.btnAceptar.PerformClick();
                Ui.Click(calculo, "btnRecto_Click"); Ui.Longitud("5");
                Ui.Click(calculo, "btnY90_Click"); Ui.Abierto<DERIV_dg90>().btnAceptar.PerformClick(); Ui.Longitud("4");
                Ui.Difusor(calculo, "600");
                Ui.Difusor(calculo, "400");
            }
            // Stopped before returning so later dialogs in the test are not answered with 3 behind
            // its back.
            timer.Stop();
            return calculo;
        }

        /// <summary>"Calcular", Datos with 5 m/s (and other options), then the material and the height the results window asks for.</summary>
        static void Calcular(CalculoConductos calculo, Action<Datos> opciones = null)
        {
            Ui.Click(calculo, "btnCalcular_Click");
            var datos = Ui.Abierto<Datos>();
            Ui.Field<TextBox>(datos, "tbVelocidad").Text = "5";
            // Options run after the velocity is typed and before Aceptar, so they can change any
            // field, the velocity included.
            if (opciones != null) opciones(datos);
            Ui.Click(datos, "btnAceptar_Click");
            if (Constantes.material_actual == "")
                Ui.Click(Ui.Abierto<escollir_materials>(), "btnAceptar_Click");     // galvanised steel, 0.09 mm
            // The height dialog comes only while no maximum height is set; 300 mm is the H the
            // first test's width of 199.21 is worked from.
            if (Constantes.H_max == 0 && Constantes.Conductes == 1)
            {
                Ui.Field<TextBox>(Constantes.rectan, "tbAltura").Text = "300";
                Ui.Click(Constantes.rectan, "btnAceptar_Click");
            }
        }

        /// <summary>Raises one of the results window's grid handlers, as the grid does.</summary>
        static void Evento(string manejador, DataGridView grid, EventArgs e)
        {
            // The handler is called with the grid as sender and the given arguments, exactly as
            // the grid would raise it, so no real input is needed.
            Ui.Click(Constantes.resultats, manejador, grid, e);
        }

        static void Teclas(string manejador, DataGridView grid, int columna, int fila, string teclas)
        {
            // The key handlers receive only a KeyPressEventArgs, with no cell, so the cell being
            // edited is chosen through CurrentCell first.
            grid.CurrentCell = grid[columna, fila];
            // One event per character, in order, as typing them would.
            foreach (char tecla in teclas) Evento(manejador, grid, new KeyPressEventArgs(tecla));
        }

        [Fact]
        public void RectangularSizesAndLossesAsCheckedByHand()
        {
            using (var main = new MDIform1())
            {
                Calcular(Red(main));
                Assert.Equal("Chapa de acero galvanizado", Constantes.material_actual);
                // Once Aceptar is clicked the height window is hidden again.
                Assert.False(Constantes.rectan.Visible);
                // Section 1, 1000 m³/h at 5 m/s: round De 265.96 mm, so W = 199.21 for H 300 (De = 1.30 (HW)^0.625 / (H+W)^0.25).
                Assert.Equal(new[] { "1", "1000", "4.65", "15", "199.21", "300", "1.131", "19.81" }, Enumerable.Range(0, 8).Select(c => Celda(Perdues, c, 1)));
                // V = Q / A = 1000 / 3600 / (0.3 × 0.19921) = 4.648 m/s. ve = 5.004 m/s in De 265.85 mm, Re 88 700, ε/D 3.4e-4:
                // Colebrook f = 0.0200, so PL = f ρ ve² / (2 De) = 0.0200 × 1.2 × 25.04 / 0.53170 = 1.131 Pa/m.
                // Elbow CR3-1, r/W 1, H/W 1.51: c0 = 0.19; loss 15 × 1.1305 + 0.19 × 1.2 × 5.004² / 2 = 16.96 + 2.85 = 19.81 Pa.
                Assert.Equal(0.19, FuncionesCalculoConductos.Perdues_aux[1].c0, 2);
                // Columns are path, loss, two more, terminal pressure and total; with no terminal
                // pressure typed the total equals the path loss, 24.39 Pa.
                Assert.Equal(new[] { "1 / 2", "24.39", "NO DEF", "-", "0.00", "24.39" }, Enumerable.Range(0, 6).Select(c => Celda(Camins, c, 1).Trim()));
                Assert.Equal("1 / 3", Celda(Camins, 0, 2).Trim());
                Assert.Equal("25.20 m²", Ui.Field<Label>(Constantes.resultats, "milb4").Text);
                // The print menu is enabled once results exist.
                Assert.True(main.imprimirToolStripMenuItem.Enabled);
            }
        }

        [Fact]
        public void CircularDuctsWithStaticRegain()
        {
            using (var main = new MDIform1())
            {
                var calculo = Red(main);
                main.circularesToolStripMenuItem.PerformClick();
                Calcular(calculo, d => Ui.Field<RadioButton>(d, "rbRecuperacionEstatica").Checked = true);
                // Choosing static regain in Datos sets Metode_de_Calcul to 2.
                Assert.Equal(2, Constantes.Metode_de_Calcul);
                Assert.Equal("Diámetro\r\n(mm)", Celda(Perdues, 4, 0));
                Assert.Equal(new[] { "5", "265.96" }, new[] { Celda(Perdues, 2, 1), Celda(Perdues, 4, 1) });   // D = √(4 Q / (3600 π v))
                // 228.2 mm gives v = (600 / 3600) / (π × 0.2282² / 4) = 4.075 m/s, the outlet
                // velocity used in the regain.
                Assert.Equal("228.2", Celda(Perdues, 4, 2));
                // Section 2 is wider than with constant loss, and its loss takes off the regain ρ/2 · 0.75 · (5² − 4.075²).
                Assert.Equal("0.24", Celda(Perdues, 6, 2));

                // A second run goes through the menu and Datos again; material and height are
                // already set, so Calcular's extra dialogs are not needed.
                main.redDeConductosToolStripMenuItem.PerformClick();
                Ui.Click(calculo, "btnCalcular_Click");
                var datos = Ui.Abierto<Datos>();
                Ui.Field<RadioButton>(datos, "rbPerdidaConstante").Checked = true;
                Ui.Click(datos, "btnAceptar_Click");
                Assert.Equal("219.62", Celda(Perdues, 4, 2));
                Assert.Equal(new[] { "1.128", "1.128", "1.128" }, new[] { 1, 2, 3 }.Select(f => Celda(Perdues, 5, f)));   // constant linear loss
            }
        }

        [Fact]
        public void PlusAndMinusChangeAWidthAndTheHeightFollows()
        {
            using (var main = new MDIform1())
            {
                Calcular(Red(main));
                // A plus on the width column adds 25 mm, 199.21 to 224.21.
                Teclas("Perdues_KeyPress", Perdues, 4, 1, "+");
                Assert.Equal("224.21", Celda(Perdues, 4, 1));
                Assert.Equal("264.1", Celda(Perdues, 5, 1));                     // same De, so a lower duct
                Assert.Equal("264.1", Celda(Perdues, 5, 2));                     // the next sections inherit it
                // The menu item shows the new height rounded to whole millimetres.
                Assert.Equal("Cambiar altura de los conductos rectangulares [264 mm]", main.definirAlturaMáximaDeLosConductosRectangularesToolStripMenuItem.Text);
                // A minus takes the same 25 mm off and brings the width back.
                Teclas("Perdues_KeyPress", Perdues, 4, 1, "-");
                Assert.Equal("199.21", Celda(Perdues, 4, 1));
            }
        }

        [Fact]
        public void TerminalPressureTypedInCaminsReachesThePaths()
        {
            using (var main = new MDIform1())
            {
                Calcular(Red(main));
                Camins.CurrentCell = Camins[1, 1];
                // The click comes before typing and CellLeave after it; only the leave writes the
                // value into the model.
                Evento("Camins_CellClick", Camins, new DataGridViewCellEventArgs(1, 1));
                Teclas("Camins_KeyPress", Camins, 1, 1, "30");
                Assert.Equal("30", Celda(Camins, 1, 1));
                Evento("Camins_CellLeave", Camins, new DataGridViewCellEventArgs(1, 1));
                var tramo2 = FuncionesGraficos.miTabla.tramo[2];
                // The pressure lands on the last element of section 2, its terminal.
                Assert.Equal(30, tramo2.elm[tramo2.num_elm].Magnitud2);          // the terminal's pressure loss, Pa
                // Total 24.39 + 30.00 = 54.39 Pa.
                Assert.Equal(new[] { "24.39", "30.00", "54.39" }, new[] { 1, 4, 5 }.Select(c => Celda(Camins, c, 1)));
                // Path 1 / 3 keeps its 28.70 Pa; only the edited path changes.
                Assert.Equal("28.70", Celda(Camins, 5, 2));
            }
        }

        [Fact]
        public void LongPathsWrapKeepingEverySection()
        {
            using (var main = new MDIform1())
            {
                Calcular(Red(main, calculo =>
                {
                    // Nine branches in a row, so the last paths have ten sections.
                    Ui.Click(calculo, "btnRecto_Click"); Ui.Longitud("2");
                    for (int i = 0; i < 9; i++) { Ui.Click(calculo, "btnY90_Click"); Ui.Abierto<DERIV_dg90>().btnAceptar.PerformClick(); Ui.Longitud("1"); }
                    for (int i = 0; i < 10; i++) Ui.Difusor(calculo, "100");
                }));
                // The tenth path runs to section 19; the text breaks after eight sections and the
                // rest go on an indented second line.
                string camino = "  1 / 2 / 4 / 6 / 8 / 10 / 12 / 14 / \r\n  16 / 19";
                Assert.Equal(camino, Celda(Camins, 0, 10));
                Camins.CurrentCell = Camins[1, 10];
                Evento("Camins_CellClick", Camins, new DataGridViewCellEventArgs(1, 10));
                Teclas("Camins_KeyPress", Camins, 1, 10, "30");
                Evento("Camins_CellLeave", Camins, new DataGridViewCellEventArgs(1, 10));
                // Editing the wrapped row still reaches the terminal of section 19, the last
                // number in the path.
                Assert.Equal(30, FuncionesGraficos.miTabla.tramo[19].elm[FuncionesGraficos.miTabla.tramo[19].num_elm].Magnitud2);
                Assert.Equal(camino, Celda(Camins, 0, 10));                      // wrapped again the same way
                Assert.Equal("30.00", Celda(Camins, 4, 10));
            }
        }

        [Fact]
        public void HarmlessMistakesLettersInCaminsAndPlusOutsideADimension()
        {
            using (var main = new MDIform1())
            {
                Calcular(Red(main));
                Camins.CurrentCell = Camins[1, 2];
                Evento("Camins_CellClick", Camins, new DataGridViewCellEventArgs(1, 2));
                // Letters are dropped as they are typed and only the digits stay, so "1a5b" leaves
                // 15.
                Teclas("Camins_KeyPress", Camins, 1, 2, "1a5b");
                Assert.Equal("15", Celda(Camins, 1, 2));
                var antes = Enumerable.Range(0, 8).Select(c => Celda(Perdues, c, 1)).ToList();
                // A plus outside the width and height columns changes nothing in the row.
                Teclas("Perdues_KeyPress", Perdues, 2, 1, "+");                   // velocity column
                Assert.Equal(antes, Enumerable.Range(0, 8).Select(c => Celda(Perdues, c, 1)));
            }
        }

        [Fact]
        public void PressureUnitsSwitchBetweenPaAndMmca()
        {
            using (var main = new MDIform1())
            {
                Calcular(Red(main));
                // Back colours of every cell in both grids, joined into one string, so switching
                // units can be checked not to repaint or reshape the grids.
                Func<string> colores = () => string.Join("|", new[] { Perdues, Camins }.SelectMany(g => g.Rows.Cast<DataGridViewRow>())
                    .SelectMany(r => r.Cells.Cast<DataGridViewCell>()).Select(c => c.Style.BackColor.Name));
                string enPa = colores();
                int columnas = Perdues.ColumnCount;
                main.mmcaToolStripMenuItem.PerformClick();
                Assert.Equal(enPa, colores());
                Assert.Equal(columnas, Perdues.ColumnCount);
                Assert.Equal("Pérdida lineal\r\n(mm.c.a./m)", Celda(Perdues, 6, 0));
                // 1.131 / 9.80665 = 0.1153, shown as 0.115.
                Assert.Equal("0.115", Celda(Perdues, 6, 1));                     // 1.131 Pa/m / 9.80665
                // 24.39 / 9.80665 = 2.487, shown as 2.49.
                Assert.Equal("2.49", Celda(Camins, 1, 1));                       // 24.39 Pa
                Assert.Equal("Presión total\r\n(mm.c.a.)", Celda(Camins, 5, 0));
                // Switching back restores the Pa values exactly, not values rounded through
                // mm.c.a.
                main.paToolStripMenuItem.PerformClick();
                Assert.Equal("24.39", Celda(Camins, 1, 1));
                Assert.Equal("1.131", Celda(Perdues, 6, 1));
            }
        }

        [Fact]
        public void ANewNetworkAsksAgainForMaterialAndHeight()
        {
            using (var main = new MDIform1())
            {
                Calcular(Red(main));
                FuncionesIO.Guardar_Xarxa(Path.Combine(Path.GetTempPath(), "red_calculo_test.xml"));
                main.nuevoToolStripMenuItem.PerformClick();
                Red(main);
                // Done by hand instead of through Calcular, to check that the height window is
                // already visible right after Datos, before the material is chosen.
                Ui.Click(Ui.Abierto<CalculoConductos>(), "btnCalcular_Click");
                Ui.Field<TextBox>(Ui.Abierto<Datos>(), "tbVelocidad").Text = "5";
                Ui.Click(Ui.Abierto<Datos>(), "btnAceptar_Click");
                Assert.True(Constantes.rectan.Visible);
                Ui.Click(Ui.Abierto<escollir_materials>(), "btnAceptar_Click");
                Ui.Field<TextBox>(Constantes.rectan, "tbAltura").Text = "250";
                Ui.Click(Constantes.rectan, "btnAceptar_Click");
                // The new height is used at once for section 1.
                Assert.Equal("250", Celda(Perdues, 5, 1));
            }
        }

        [Fact]
        public void MaxHeightAndMaterialFromTheOptionsMenu()
        {
            using (var main = new MDIform1())
            {
                Calcular(Red(main));
                // The options menu opens the same height window as the first calculation.
                main.definirAlturaMáximaDeLosConductosRectangularesToolStripMenuItem.PerformClick();
                Assert.True(Constantes.rectan.Visible);
                Ui.Field<TextBox>(Constantes.rectan, "tbAltura").Text = "250";
                Ui.Click(Constantes.rectan, "btnAceptar_Click");
                Assert.Equal("250", Celda(Perdues, 5, 1));
                Assert.Equal("Cambiar altura de los conductos rectangulares [250 mm]", main.definirAlturaMáximaDeLosConductosRectangularesToolStripMenuItem.Text);
                string linealAcero = Celda(Perdues, 6, 1);

                main.materialDeLosConductosToolStripMenuItem.PerformClick();
                var materiales = Ui.Abierto<escollir_materials>();
                Ui.Field<ListBox>(materiales, "lbMateriales").SelectedItem = "PVC";
                Ui.Click(materiales, "btnAceptar_Click");
                // Choosing PVC sets the roughness Constantes.rug to 0.01.
                Assert.Equal(0.01, Constantes.rug);
                Assert.Equal("PVC", Constantes.resultats.label6.Text);
                Assert.True(double.Parse(Celda(Perdues, 6, 1)) < double.Parse(linealAcero));   // smoother wall, less friction
            }
        }

        [Fact]
        public void PrintsTheDuctReportFromTheFileMenu()
        {
            using (var main = new MDIform1())
            {
                Calcular(Red(main));
                // Deleted first so the text read below can only come from this print.
                if (File.Exists(Constantes.PathFilePrint)) File.Delete(Constantes.PathFilePrint);
                main.imprimirToolStripMenuItem.PerformClick();
                Ui.Run(() => Ui.Click(Ui.Abierto<ImprimeConducto>(), "btnImprimir_Click"));     // Mono can't open the viewer afterwards
                string texto = Ui.PdfText(Constantes.PathFilePrint);
                Assert.Contains("RED DE CONDUCTOS", texto);
                Assert.Contains("TABLA DE DIMENSIONES", texto);
                // 28.70 is the total of path 1 / 3, so the report carries the path table as well
                // as the dimensions.
                Assert.Contains("28.70", texto);                               // path 1 / 3
                Assert.Contains("Material: Chapa de acero galvanizado 0.8", texto);
                Assert.Contains("TABLA DE PÉRDIDAS", texto);
                Assert.Contains("199.21", texto);
            }
        }

        [Fact]
        public void FittingCoefficientsReachTheSectionsOnlyWhenAsked()
        {
            using (var main = new MDIform1())
            {
                var calculo = Red(main);
                Calcular(calculo);
                Assert.True(FuncionesCalculoConductos.Perdues_aux[3].c0 > 0.3);    // branch of the Y, coming back from T_SR5_1
                Assert.True(FuncionesCalculoConductos.Perdues_aux[2].c0 != 0);     // straight outlet
                main.redDeConductosToolStripMenuItem.PerformClick();
                Ui.Click(calculo, "btnCalcular_Click");
                var datos = Ui.Abierto<Datos>();
                // Unticking cbAccesorios sets CoefSingAUtilitzar to 1 and zeroes the fitting
                // coefficients.
                Ui.Field<CheckBox>(datos, "cbAccesorios").Checked = false;
                Ui.Click(datos, "btnAceptar_Click");
                Assert.Equal(1, Constantes.CoefSingAUtilitzar);
                Assert.Equal(0, FuncionesCalculoConductos.Perdues_aux[3].c0);
                // Without the elbow, section 1 loses 19.81 − 2.85 = 16.96 Pa, friction only.
                Assert.Equal("16.96", Celda(Perdues, 7, 1));                     // 15 m × 1.1305 Pa/m, no elbow
            }
        }

        [Fact]
        public void RoundingGivesMultiplesOf25()
        {
            using (var main = new MDIform1())
            {
                // Index 1 of cbRedondeo rounds widths up to multiples of 25: 199.21 to 200, 139.18
                // to 150, 105.83 to 125.
                Calcular(Red(main), d => Ui.Field<ComboBox>(d, "cbRedondeo").SelectedIndex = 1);
                Assert.Equal(new[] { "200", "150", "125" }, new[] { 1, 2, 3 }.Select(f => Celda(Perdues, 4, f)));   // 199.21, 139.18, 105.83 up
            }
            // Arrodonir reads the static Arrodonit as its mode; each mode is checked on two
            // values, outside the form, after it is disposed.
            Constantes.Arrodonit = 2; Assert.Equal(300, FuncionesCalculoConductos.Arrodonir(310));
            Assert.Equal(25, FuncionesCalculoConductos.Arrodonir(20));
            Constantes.Arrodonit = 3; Assert.Equal(325, FuncionesCalculoConductos.Arrodonir(310));
            Assert.Equal(300, FuncionesCalculoConductos.Arrodonir(303));
            // Reset to 0 because the other tests expect unrounded widths such as 199.21.
            Constantes.Arrodonit = 0;
        }

        [Fact]
        public void FlowCapFromDatosSizesTheSectionsWithQo()
        {
            using (var main = new MDIform1())
            {
                Calcular(Red(main), d =>
                {
                    Ui.Field<CheckBox>(d, "cbCaudalOptimo").Checked = true;
                    Ui.Field<TextBox>(d, "tbCaudalMaximo").Text = "500";
                });
                // With a cap of 500 m³/h the 1000 and 600 m³/h sections are shown at 500, and the
                // 400 m³/h section stays as it is.
                Assert.Equal(new[] { "500", "500", "400" }, new[] { 1, 2, 3 }.Select(f => Celda(Perdues, 1, f)));   // Qm 1000 and 600 capped
                Assert.True(double.Parse(Celda(Perdues, 4, 1)) < 150);                                                // sized for 500 m³/h
            }
        }

        [Fact]
        public void TerminalOnTheShorterPathIsThrottled()
        {
            using (var main = new MDIform1())
            {
                Calcular(Red(main));
                foreach (int t in new[] { 2, 3 })
                {
                    FuncionesGraficos.tablaDifusores[t].modeloDifusor = "D" + t;          // a regulation curve A·r^B, as a model carries
                    FuncionesGraficos.tablaDifusores[t].regADifusor = 97.7416;
                    FuncionesGraficos.tablaDifusores[t].regBDifusor = -1.5131;
                    // Both terminals start at 20 Pa, so their paths total 44.39 and 48.70 Pa
                    // before regulation.
                    FuncionesGraficos.miTabla.tramo[t].elm[FuncionesGraficos.miTabla.tramo[t].num_elm].Magnitud2 = 20;
                }
                // Recalcular rebuilds the grids from the changed terminal data without going
                // through Datos again.
                Constantes.resultats.Recalcular();
                // Worst path 1 / 3 (28.70 Pa): r = 1, 98 %. Path 1 / 2: r = (28.70 + 20 − 24.39) / 20 = 1.216, 97.74 × 1.216^−1.5131 = 73 %.
                Assert.Equal("98%", Celda(Camins, 3, 2));
                Assert.Equal("73%", Celda(Camins, 3, 1));
                // The shorter path now ends at 24.39 + 24.31 = 48.70 Pa, level with path 1 / 3 at
                // 28.70 + 20.
                Assert.Equal("24.31", Celda(Camins, 4, 1));                      // 1.216 × 20 Pa
            }
        }
    }
}
