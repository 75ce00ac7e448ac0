/*
 * Drives the product-selection windows through their own handlers and checks what they show. A
 * model is chosen through MenuController.ModelClick, a Seleccion dialog is filled and accepted,
 * and the DatosSeleccion grid it opens is read back; a chosen row then leads to the characteristic
 * sheet and to the print dialogs. The chosen model, the VL flag and the candidate arrays (buenas,
 * difBuenos) live in ModuloPublico, so each test picks its model before it opens a dialog. Ui.Run
 * closes message boxes and collects their text, and Ui.Field and Ui.Click reach private controls
 * and handlers by reflection.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Tortavel.Menus;
using Tortavel.Models;
using Xunit;

namespace Tortavel.Tests
{
    /// <summary>Product selection: side menu, sizing, results, characteristic sheet and prints.</summary>
    public class SeleccionTests : IDisposable
    {
        /// <summary>
        /// xUnit disposes the class after each test, so every form except the main MDI window is
        /// closed and later lookups only find this test's dialogs; the forms are copied to a list
        /// first because disposing one changes Application.OpenForms.
        /// </summary>
        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !(f is MDIform1)).ToList()) f.Dispose();
        }

        /// <summary>
        /// Returns the most recently opened form of type T, or null when none is open, which lets
        /// tests assert that a dialog did not appear.
        /// </summary>
        static T Abierto<T>() where T : Form => Application.OpenForms.OfType<T>().LastOrDefault();

        /// <summary>
        /// Walks the control tree recursively and yields each top-level item of every ToolStrip
        /// together with its direct drop-down items; drop-downs nested deeper than one level are
        /// not visited.
        /// </summary>
        static IEnumerable<ToolStripMenuItem> Items(Control raiz)
        {
            foreach (Control c in raiz.Controls)
            {
                if (c is ToolStrip ts)
                    foreach (var mi in ts.Items.OfType<ToolStripMenuItem>())
                        foreach (var x in new[] { mi }.Concat(mi.DropDownItems.OfType<ToolStripMenuItem>())) yield return x;
                // ToolStrips are Controls too, so the recursion also searches their child
                // controls.
                foreach (var x in Items(c)) yield return x;
            }
        }

        /// <summary>
        /// Simulates a click on a menu item whose text is the model name and which has no Tag; the
        /// test at 101 shows that a Tag is used instead of the text.
        /// </summary>
        static void Elegir(string modelo) => MenuController.ModelClick(new ToolStripMenuItem(modelo), EventArgs.Empty);

        /// <summary>
        /// The model is chosen before the dialog is built, and the null argument is cast to DIFUS_Q
        /// to fix which constructor is called.
        /// </summary>
        static Seleccion Abrir(string modelo)
        {
            Elegir(modelo);
            var f = new Seleccion((DIFUS_Q)null);
            f.Show();
            return f;
        }

        /// <summary>Fills the dialog as the user does and presses Aceptar; returns the messages shown.</summary>
        static List<string> Aceptar(Seleccion f, string caudal, string modo = "rbCaudal", string valor = "")
        {
            // modo names a radio-button field: rbCaudal sizes by airflow alone, while
            // rbCaudalPresion and rbCaudalAlcance also use the value from textBox2, a pressure or
            // a throw in these tests.
            Ui.Field<RadioButton>(f, modo).Checked = true;
            f.tbCaudal.Text = caudal;
            Ui.Field<TextBox>(f, "textBox2").Text = valor;
            // The click runs under Ui.Run, so any message box is closed and its text returned
            // instead of blocking the test.
            return Ui.Run(() => Ui.Click(f, "btnAceptar_Click"));
        }

        static DataGridView Grid(Form f) => Ui.Field<DataGridView>(f, "gridDatos");

        /// <summary>
        /// The first two grid rows hold the title and the units (checked at 124 and 125), so data
        /// rows start at index 2; every cell value is cast to string.
        /// </summary>
        static List<string[]> Filas(Form f) => Grid(f).Rows.Cast<DataGridViewRow>().Skip(2)
            .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => (string)c.Value).ToArray()).ToList();

        /// <summary>
        /// Grid values are formatted by string.Format in the current culture, so they are parsed
        /// back the same way, e.g. "2,93" under a comma-decimal culture.
        /// </summary>
        static double N(string s) => double.Parse(s, CultureInfo.CurrentCulture);

        /// <summary>
        /// Each family item of the Selección menu must show the side menu and exactly one of the
        /// four family panels, which is found through the item's Tag; then the test checks which
        /// model items are disabled.
        /// </summary>
        [Fact]
        public void FamilyPanelsOpenFromTheMainMenuAndGreyRefusedModels()
        {
            using (var main = new MDIform1())
            {
                main.Show();
                var menu = main.Controls.OfType<MenuSeleccion>().Single();
                var seleccion = (ToolStripMenuItem)main.MainMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == "&Selección");
                foreach (ToolStripItem familia in seleccion.DropDownItems)
                {
                    familia.PerformClick();
                    Assert.True(menu.Visible);
                    var panel = menu.Controls.Find("subMenu" + familia.Tag + "1", true).Single();
                    Assert.True(panel.Visible);
                    Assert.Single(new Control[] { menu.Controls.Find("subMenuDifusores1", true)[0], menu.Controls.Find("subMenuRejillas1", true)[0],
                        menu.Controls.Find("subMenuCompuertas1", true)[0], menu.Controls.Find("subMenuBocas1", true)[0] }, c => c.Visible);
                }
                var items = Items(menu).ToList();
                Assert.False(items.First(i => i.Text == "RFTC1").Enabled);   // fórmulas de relleno
                Assert.False(items.First(i => i.Text == "SP-C").Enabled);
                Assert.True(items.First(i => i.Text == "RLC-LM").Enabled);
                Assert.True(items.First(i => i.Text == "rotacionales").Enabled);
                Assert.True(items.First(i => i.Text == "BIC").Enabled);
            }
        }

        [Fact]
        public void ModelClickLoadsNewModelsAsVlAndOtherNamesAsOldModels()
        {
            // RLC-LM is a new model, so VL is set and OldElemento is cleared; RL-C loads an old
            // model with queelem 5 and sets alt[11] to -1.
            Elegir("RLC-LM");
            Assert.True(ModuloPublico.VL);
            Assert.Equal("RLC-LM", ModuloPublico.NewElemento.Nombre);
            Assert.Null(ModuloPublico.OldElemento);

            Elegir("RL-C");
            Assert.False(ModuloPublico.VL);
            Assert.IsType<OldRejillaLineales>(ModuloPublico.OldElemento);
            Assert.Equal(5, ModuloPublico.queelem);
            Assert.Equal(-1, ModuloPublico.alt[11]);

            // The Tag names the model; a click on the panel itself chooses nothing.
            MenuController.ModelClick(new ToolStripMenuItem("otro") { Tag = "CLD-150" }, EventArgs.Empty);
            Assert.Equal("CLD-150", ModuloPublico.NewElemento.Nombre);
            // A sender that is a panel rather than a menu item leaves the model chosen before in
            // place.
            MenuController.ModelClick(new subRConMarco(), EventArgs.Empty);
            Assert.Equal("CLD-150", ModuloPublico.NewElemento.Nombre);
        }

        [Fact]
        public void NextWithoutAModelOnlyShowsAMessage()
        {
            // With no model chosen, MessageNext must show a message and open no Seleccion.
            ModuloPublico.SetElemento((NewElemento)null);
            var mensajes = Ui.Run(MenuController.MessageNext);
            Assert.Contains(mensajes, m => m.Contains("Seleccione primero un modelo"));
            Assert.Null(Abierto<Seleccion>());
        }

        [Fact]
        public void NewModelGrilleIsSizedByAirflowBladeAngleAndPressure()
        {
            var f = Abrir("MHV-MH");
            Assert.True(Ui.Field<GroupBox>(f, "gbAnguloLamas").Visible);
            // The 45° blade angle matches Grados._45 in the expected values below.
            Ui.Field<RadioButton>(f, "rb45º").Checked = true;
            Aceptar(f, "500");
            var datos = Abierto<DatosSeleccion>();
            Assert.Equal("MODELO LxH", Grid(datos)[0, 0].Value);
            Assert.Equal("(m/s)", Grid(datos)[1, 1].Value);
            var el = ModuloPublico.NewElemento;
            var filas = Filas(datos);
            Assert.NotEmpty(filas);
            // Expected rows are recomputed with el.Velocidad and the same "#0.00" format, so every
            // dimension must appear with exactly that text, and every velocity must lie between
            // 1.8 and 4.5 m/s.
            foreach (var d in el.Dimensiones)
                Assert.Contains(filas, r => r[0] == el.GetNombreDimension(d.Item2, d.Item1)
                    && r[1] == string.Format("{0:#0.00}", el.Velocidad(500, d.Item1, d.Item2, Grados._45)));
            Assert.All(filas, r => Assert.InRange(N(r[1]), 1.8, 4.5));

            f = Abrir("RLC-LM");
            // In pressure mode with 8, the third column of every listed row must be at least 8.
            Aceptar(f, "300", "rbCaudalPresion", "8");
            Assert.All(Filas(Abierto<DatosSeleccion>()), r => Assert.True(N(r[2]) >= 8));
        }

        [Fact]
        public void NewModelDiffuserListsItsThrowsAt05And02()
        {
            // For DLE at 200, the row for size 1100 - 1 lists the throws 2.93 and 4.64 in columns
            // 3 and 4.
            Aceptar(Abrir("DLE"), "200");
            var fila = Filas(Abierto<DatosSeleccion>()).Single(r => r[0] == "DLE: 1100 - 1");
            Assert.Equal(2.93, N(fila[3]));
            Assert.Equal(4.64, N(fila[4]));     // its own formula for 0.2 m/s
        }

        [Fact]
        public void OldGrilleDiffuserDamperAndOutletListTheirCandidates()
        {
            Aceptar(Abrir("RL-C"), "300");
            // buenas is a candidate table ended by -1 in column 0; counting rows up to that marker
            // gives the number of rows the grid must show.
            int n = 0;
            while (ModuloPublico.buenas[n, 0] != -1) n++;
            var filas = Filas(Abierto<DatosSeleccion>());
            Assert.Equal(n, filas.Count);
            Assert.StartsWith("RL-C-", filas[0][0]);
            Assert.Equal(5, filas[0].Length);

            // A pressure limit of 20 narrows RL-C at 300 to four candidates.
            Aceptar(Abrir("RL-C"), "300", "rbCaudalPresion", "20");
            Assert.Equal(4, Filas(Abierto<DatosSeleccion>()).Count);

            Aceptar(Abrir("DC"), "300");
            filas = Filas(Abierto<DatosSeleccion>());
            Assert.NotEmpty(filas);
            // difBuenos[0, 0] is an index into the nomprec name table, and the first row shows
            // that name.
            Assert.Equal(ModuloPublico.nomprec[(int)ModuloPublico.difBuenos[0, 0]], filas[0][0]);

            Aceptar(Abrir("CLD"), "1000");
            filas = Filas(Abierto<DatosSeleccion>());
            Assert.NotEmpty(filas);
            Assert.Equal(3, filas[0].Length);   // modelo, velocidad y presión

            // BIC with a throw of 3 lists between one and three sizes.
            Aceptar(Abrir("BIC"), "300", "rbCaudalAlcance", "3");
            filas = Filas(Abierto<DatosSeleccion>());
            Assert.InRange(filas.Count, 1, 3);
            Assert.StartsWith("BIC-", filas[0][0]);
        }

        [Fact]
        public void HarmlessMistakesShowAMessageAndNoResults()
        {
            // The same dialog is reused: a non-number, zero and a huge airflow each give a
            // message, and the huge one leaves the -1 marker at buenas[0, 0] and opens no results
            // window.
            var f = Abrir("RL-C");
            Assert.Contains(Aceptar(f, "abc"), m => m.Contains("El caudal debe ser un número"));
            Assert.Contains(Aceptar(f, "0"), m => m.Contains("El caudal debe ser mayor que cero"));
            Assert.Contains(Aceptar(f, "1000000000"), m => m.Contains("No se ha encontrado ningún producto"));
            Assert.Equal(-1, ModuloPublico.buenas[0, 0]);
            Assert.Null(Abierto<DatosSeleccion>());
        }

        [Fact]
        public void AChosenRowOpensItsCharacteristicSheet()
        {
            Aceptar(Abrir("RL-C"), "300");
            var datos = Abierto<DatosSeleccion>();
            var grid = Grid(datos);
            // Row 4 is the third data row after the two header rows; in the sheet, column 1 holds
            // the values, with the model in row 0 and the selection's column 2 repeated in row 2.
            grid.CurrentCell = grid[0, 4];
            Ui.Click(datos, "btnCaracteristicas_Click");
            var hoja = Abierto<DatosCaracteristicas>();
            Assert.Equal(grid[0, 4].Value, Grid(hoja)[1, 0].Value);
            Assert.Equal(grid[2, 4].Value, Grid(hoja)[1, 2].Value);
            foreach (var pb in new[] { "pbGrafico1", "pbGrafico2", "pbGrafico3" }) Assert.NotNull(Ui.Field<PictureBox>(hoja, pb).Image);

            ModuloPublico.buenas[0, 0] = -1;   // as an older selection that found nothing leaves it
            Aceptar(Abrir("RLC-LM"), "300");
            datos = Abierto<DatosSeleccion>();
            Grid(datos).CurrentCell = Grid(datos)[0, 2];
            Ui.Click(datos, "btnCaracteristicas_Click");
            hoja = Abierto<DatosCaracteristicas>();
            Assert.Equal(Grid(datos)[0, 2].Value, Grid(hoja)[1, 0].Value);
            // The new-model sheet ends with the noise row.
            Assert.Equal("Ruido (dB(A))", Grid(hoja)[0, Grid(hoja).RowCount - 1].Value);
        }

        [Fact]
        public void CaracteristicasButtonOpensTheSheetOfAChosenSize()
        {
            var f = Abrir("MH");                   // blades: the sheet takes RA from the angle
            var mensajes = new List<string>();
            // The click at 231 only returns once the Caracteristicas dialog closes, so a timer
            // polling every 200 ms fills it in: first an invalid airflow to collect the error,
            // then 400 with height 100 and length 600.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var dlg = Abierto<Caracteristicas>();
                if (dlg == null) return;
                timer.Stop();
                Ui.Field<TextBox>(dlg, "tbCaudal").Text = "x";
                mensajes.AddRange(Ui.Run(() => Ui.Click(dlg, "btnAceptar_Click")));
                Ui.Field<TextBox>(dlg, "tbCaudal").Text = "400";
                Ui.Field<ComboBox>(dlg, "cbAltura").SelectedItem = "100";
                Ui.Field<ComboBox>(dlg, "cbLongitud").SelectedItem = "600";
                Ui.Click(dlg, "btnAceptar_Click");
            };
            timer.Start();
            Ui.Click(f, "btCaracteristicas_Click");
            Assert.Contains(mensajes, m => m.Contains("El caudal debe ser un número"));
            var hoja = Abierto<DatosCaracteristicas>();
            Assert.Equal("MH-600x100", Grid(hoja)[1, 0].Value);
            // The expected pressure is computed with presRejInPascal(400, 100, 600) in the grid's
            // "#0.00" format.
            Assert.Equal(string.Format("{0:#0.00}", ModuloPublico.presRejInPascal(400, 100.0, 600.0)), Grid(hoja)[1, 2].Value);

            Elegir("RLC-LM");                      // 1 m³/h through 50x200 loses 0.004 Pa, below the chart's first decade
            var dialogo = new Caracteristicas();
            dialogo.Show();
            Ui.Field<TextBox>(dialogo, "tbCaudal").Text = "1";
            Ui.Click(dialogo, "btnAceptar_Click");
            hoja = Abierto<DatosCaracteristicas>();
            // With that tiny pressure, switching to the pressure chart must still draw an image.
            Ui.Click(hoja, "rbPresion_Click");
            Assert.NotNull(Ui.Field<PictureBox>(hoja, "pbGrafico1").Image);
        }

        [Fact]
        public void SelectionAndCharacteristicSheetPrintToPdf()
        {
            Aceptar(Abrir("RLC-LM"), "300");
            var datos = Abierto<DatosSeleccion>();
            Ui.Click(datos, "btnImprimir_Click");
            var impresion = Abierto<ImprimeSeleccion>();
            Ui.Field<TextBox>(impresion, "tbEmpresa").Text = "Aire S.L.";
            // The output is deleted first, so the text read back comes from this print and not
            // from an earlier one.
            System.IO.File.Delete(Constantes.PathFilePrint);
            Ui.Run(() => Ui.Click(impresion, "btnImprimir_Click"));
            string texto = Ui.PdfText(Constantes.PathFilePrint);
            Assert.Contains("Aire S.L.", texto);
            Assert.Contains("RLC-LM", texto);
            Assert.Contains((string)Grid(datos)[0, 2].Value, texto);
            Assert.Contains("Página 1 de 2", texto);   // the first page counts the second

            Grid(datos).CurrentCell = Grid(datos)[0, 2];
            Ui.Click(datos, "btnCaracteristicas_Click");
            Ui.Click(Abierto<DatosCaracteristicas>(), "btnImprimir_Click");
            System.IO.File.Delete(Constantes.PathFilePrint);
            // This print dialog's handler is named btnImprimir_Click_1.
            Ui.Run(() => Ui.Click(Abierto<ImprimeCaracteristicas>(), "btnImprimir_Click_1"));
            texto = Ui.PdfText(Constantes.PathFilePrint);
            Assert.Contains("Caudal: 300", texto);
            Assert.Contains("Ruido (dB(A))", texto);
        }
    }
}
