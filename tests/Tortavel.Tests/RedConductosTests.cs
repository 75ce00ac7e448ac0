/*
 * Drives the duct calculation window through its private handlers, menu items and dialogs, and
 * checks the network by reading static state: the section table FuncionesGraficos.miTabla,
 * resumen, tablaDifusores and values in Constantes. Abrir opens the window from a new main window.
 * Helpers answer the modal dialogs that open mid-click: ConTramosSiguientes uses a timer for
 * length dialogs, and Eligiendo uses an Application.Idle handler for catalogue and sizing dialogs.
 * A test draws a network, edits or saves it, then asserts flows, section counts and
 * ultim_dibuixat, which reads "ultim" once every branch has ended.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tortavel.Tests
{
    /// <summary>Drawing, editing, airflows and files of a duct network, driven through CalculoConductos' buttons and dialogs.</summary>
    public class RedConductosTests
    {
        /// <summary>
        /// Shorthand for the static section table every test reads; sections and their elements are
        /// indexed from 1.
        /// </summary>
        static FuncionesGraficos.tablaDeTramos Red { get { return FuncionesGraficos.miTabla; } }


        /// <summary>
        /// Clicks a branch button, takes the dialog of type T it opens, picks the right or left
        /// radio button and accepts; used for the 45° and 90° branches.
        /// </summary>
        static void Deriv<T>(CalculoConductos calculo, string boton, bool derecha) where T : Form
        {
            Ui.Click(calculo, boton);
            var d = Ui.Abierto<T>();
            Ui.Field<RadioButton>(d, derecha ? "rbDerecha" : "rbIzquierda").Checked = true;
            Ui.Field<Button>(d, "btnAceptar").PerformClick();
        }

        /// <summary>Runs the drawing while a timer answers every length dialog that buscarTramo opens modally.</summary>
        static void ConTramosSiguientes(string metros, Action dibujar)
        {
            // A Windows Forms timer ticks on the UI thread, so its handler runs inside the message
            // loop of a modal dialog opened during dibujar.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Only modal length dialogs are answered, each with the given metres and an accept
                // click.
                var d = Application.OpenForms.OfType<Longitud_dg>().FirstOrDefault(f => f.Modal);
                if (d != null) { d.tbLongitud.Text = metros; d.btnAceptar.PerformClick(); }
            };
            timer.Start();
            // The timer stops even when drawing throws, so later steps do not get their lengths
            // answered.
            try { dibujar(); } finally { timer.Stop(); }
        }

        static CalculoConductos Abrir(MDIform1 main)
        {
            FuncionesControl.buscarSeparadorDecmial();
            main.Show();
            // Opens the window through the main window's menu item and returns it from the open
            // forms.
            main.calculoDeConductosToolStripMenuItem.PerformClick();
            return Ui.Abierto<CalculoConductos>();
        }

        /// <summary>Fan, one duct, a T whose two branches end in diffusers of 300 and 200 m³/h.</summary>
        static void RedEnT(CalculoConductos calculo)
        {
            // Sections after the first get 2 m. Flows total 300 + 200 = 500 over three sections,
            // as the save and edit tests assert.
            ConTramosSiguientes("2", () =>
            {
                Ui.Click(calculo, "btnRecto_Click"); Ui.Longitud("4");
                Ui.Click(calculo, "btnT_Click"); Ui.Longitud("3");
                Ui.Difusor(calculo, "300");
                Ui.Difusor(calculo, "200");
            });
        }

        [Fact]
        public void DrawsANetworkWithEveryElementUntilItCloses()
        {
            using (var main = new MDIform1())
            {
                var calculo = Abrir(main);
                // The timer gives each new section 2 m, while Ui.Longitud sets the lengths written
                // here.
                ConTramosSiguientes("2", () =>
                {
                    Ui.Click(calculo, "btnRecto_Click"); Ui.Longitud("4");
                    Ui.Click(calculo, "btnCodo_Click");
                    var codo = Ui.Abierto<COLZE_dg>(); codo.rb90Derecha.Checked = true; codo.btnAceptar.PerformClick();
                    // The elbow is the second element of section 1 and turns 90° to the right.
                    Assert.Equal(90, Red.tramo[1].elm[2].angle_rel);
                    Ui.Click(calculo, "btnRecto_Click"); Ui.Longitud("3");
                    Ui.Click(calculo, "btnT_Click"); Ui.Longitud("3");
                    Deriv<DERIV_dg90>(calculo, "btnY90_Click", false); Ui.Longitud("2");
                    Ui.Difusor(calculo, "300");                       // straight end; the 90° branch gets 2 m
                    Deriv<DERIV_dg45>(calculo, "btnY_Click", true); Ui.Longitud("2");
                    Ui.Difusor(calculo, "200");
                    Ui.Difusor(calculo, "150");                       // 45° branch; then the T's second branch
                    Ui.Click(calculo, "btnTrecto_Click"); Ui.Longitud("2");
                    Ui.Difusor(calculo, "100");
                    Ui.Difusor(calculo, "100");
                    Ui.Click(calculo, "btn2YRecto_Click"); Ui.Longitud("1");
                    Ui.Difusor(calculo, "80");
                    Ui.Difusor(calculo, "80");
                    Ui.Difusor(calculo, "80");
                });
                // Eight terminals: 300 + 200 + 150 + 100 + 100 + 80 + 80 + 80 = 1090 m³/h, all
                // carried by the first summary row.
                Assert.Equal("ultim", Red.ultim_dibuixat);
                Assert.Equal(13, Red.numTramos);
                Assert.Equal(8, Red.num_difussors);
                Assert.Equal(1090, Red.Q_total);
                Assert.Equal(1090, FuncionesGraficos.resumen[0].Qm);
                Assert.Equal(7, FuncionesGraficos.resumen[1].L, 3);       // 4 m + 3 m of duct around the elbow
                // Gathers the element types over all 13 sections to show that each kind of piece
                // was drawn.
                var tipos = Enumerable.Range(1, 13).SelectMany(t => Red.tramo[t].elm.Select(e => e.tipo)).Distinct().ToList();
                foreach (var tipo in new[] { "tub", "colze", "T", "ds", "dd", "difussor" }) Assert.Contains(tipo, tipos);
                // Drawing marks the network as having unsaved changes.
                Assert.True(Constantes.Hi_ha_canvis);
            }
        }

        [Fact]
        public void FanMovesAndTurnsBeforeDrawingThenUndoZoomAndAutoscale()
        {
            using (var main = new MDIform1())
            {
                var calculo = Abrir(main);
                Ui.Click(calculo, "btnRotarVenatilador_Click");
                // Rotating before any duct sets section 1 to 90° absolute and the fan position to
                // 1.
                Assert.Equal(90, Red.tramo[1].angulo_abs);
                Assert.Equal(1, FuncionesGraficos.posicionVentilador);
                // The move button only asks for a mouse mark, in one message; the next mouse down
                // at (200, 150) places the fan there.
                var avisos = Ui.Run(() => Ui.Click(calculo, "btnMoverVentilador_Click"));
                Assert.Contains("Marque con el ratón", avisos.Single());
                Ui.Click(calculo, "pbDibujo_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 200, 150, 0));
                Assert.Equal(200, Red.tramo[1].X);
                Assert.Equal(150, Red.tramo[1].Y);

                Ui.Click(calculo, "btnRecto_Click"); Ui.Longitud("2");
                Assert.Equal("tub", Red.ultim_dibuixat);
                // Zooming in and then autoscaling must put the fan at a fixed place, whatever the
                // earlier move did.
                Ui.Click(calculo, "btnMas_Click");
                Ui.Click(calculo, "btnAutoescalado_Click");
                Assert.Equal(100, Red.tramo[1].X);                      // LongitudDelVentilador × 100
                Assert.Equal(calculo.pbDibujo.Height / 2, Red.tramo[1].Y);
                // Undoing the only duct leaves section 1 with no elements and nothing drawn last.
                Ui.Click(calculo, "btnDeshacer_Click");
                Assert.Equal("", Red.ultim_dibuixat);
                Assert.Equal(0, Red.tramo[1].num_elm);
            }
        }

        [Fact]
        public void ChangesTheDiffusersAirflows()
        {
            using (var main = new MDIform1())
            {
                var calculo = Abrir(main);
                RedEnT(calculo);
                Ui.Click(calculo, "btnModificarCaudales_Click");
                var caudales = Ui.Abierto<CambiarCaudales>();
                // Grid row 1 holds the 300 m³/h terminal of section 2, in column 1.
                Assert.Equal("300", caudales.dgvCaudales[1, 1].Value);
                caudales.dgvCaudales[1, 1].Value = "450.";
                Ui.Click(caudales, "dgvCaudales_CellEndEdit", null, new DataGridViewCellEventArgs(1, 1));
                Assert.Equal("450", caudales.dgvCaudales[1, 1].Value);       // a trailing separator goes
                // Row 2 is the next terminal; setting its column 3 to NO DEF is expected to give
                // regulation -1 in tablaDifusores[3].
                caudales.dgvCaudales[3, 2].Value = "NO DEF";
                caudales.btnAceptar.PerformClick();
                // 450 + 200 = 650, which must appear in the total, in section 2's last element, in
                // the terminal table and in the first summary row.
                Assert.Equal(650, Red.Q_total);
                Assert.Equal(450, Red.tramo[2].elm[Red.tramo[2].num_elm].Magnitud);
                Assert.Equal(450, FuncionesGraficos.tablaDifusores[2].caudalDifusor);
                Assert.Equal(650, FuncionesGraficos.resumen[1].Qm);
                Assert.Equal(-1, FuncionesGraficos.tablaDifusores[3].regADifusor);
            }
        }

        [Fact]
        public void EmptiesAndRemovesASection()
        {
            using (var main = new MDIform1())
            {
                var calculo = Abrir(main);
                RedEnT(calculo);
                Ui.Click(calculo, "btnModificarRed_Click");
                var red = Ui.Abierto<CambiarRed>();
                // RedEnT leaves three sections to choose from.
                Assert.Equal(3, red.cbTramo.Items.Count);
                // Choosing section 3 without Eliminar empties it: its 200 terminal goes, leaving
                // 300 in total, and the drawing timer runs again.
                red.cbTramo.SelectedItem = 3;
                red.btnAceptar.PerformClick();
                Assert.Equal("T", Red.ultim_dibuixat);       // section 3 is open again after its T
                Assert.Equal(3, Red.tramoActual);
                Assert.Equal(300, Red.Q_total);
                Assert.True(calculo.timer1.Enabled);
                // Section 3 is redrawn with 1 m of duct and a 250 terminal, giving 300 + 250 =
                // 550.
                ConTramosSiguientes("2", () => { Ui.Click(calculo, "btnRecto_Click"); Ui.Longitud("1"); Ui.Difusor(calculo, "250"); });
                Assert.Equal("ultim", Red.ultim_dibuixat);
                Assert.Equal(550, Red.Q_total);

                Ui.Click(calculo, "btnModificarRed_Click");
                red = Ui.Abierto<CambiarRed>();
                // Eliminar on section 2 removes the 300 branch, leaving the 250 terminal and a
                // single section.
                red.cbTramo.SelectedItem = 2;
                red.rbEliminar.Checked = true;
                red.btnAceptar.PerformClick();
                Assert.Equal(1, Red.numTramos);                 // the T became an elbow towards the other branch
                Assert.Equal("colze", Red.tramo[1].elm[2].tipo);
                Assert.Equal(250, Red.Q_total);
                Assert.Equal("ultim", Red.ultim_dibuixat);
            }
        }

        /// <summary>The airflows of the sections that end in a terminal, in section order.</summary>
        static string Terminales()
        {
            // Takes the last element of each section and keeps only terminals, so sections ending
            // in a branch piece are skipped. For RedEnT this gives "300,200".
            return string.Join(",", Enumerable.Range(1, Red.numTramos).Select(i => Red.tramo[i].elm[Red.tramo[i].num_elm]).Where(e => e.tipo == "difussor").Select(e => e.Magnitud));
        }

        [Fact]
        public void SectionsMovedByAnEditKeepTheirElements()
        {
            using (var main = new MDIform1())
            {
                var calculo = Abrir(main);
                ConTramosSiguientes("2", () =>
                {
                    Ui.Click(calculo, "btnRecto_Click"); Ui.Longitud("4");
                    Ui.Click(calculo, "btnT_Click"); Ui.Longitud("3");
                    Ui.Click(calculo, "btnT_Click"); Ui.Longitud("3");
                    // Two Ts in a row open three branches, and the terminals are given in the
                    // order the program asks for them: 300, 200, 100.
                    Ui.Difusor(calculo, "300");
                    Ui.Difusor(calculo, "200");
                    Ui.Difusor(calculo, "100");
                });
                Ui.Click(calculo, "btnModificarRed_Click");
                var red = Ui.Abierto<CambiarRed>();
                red.cbTramo.SelectedItem = 3;                  // the 100 branch; the later sections move down
                red.rbEliminar.Checked = true;
                red.btnAceptar.PerformClick();
                // After the removal, each remaining terminal must still keep its own flow, in
                // section order.
                Assert.Equal("300,200", Terminales());
            }
            using (var main = new MDIform1())
            {
                var calculo = Abrir(main);
                ConTramosSiguientes("2", () =>
                {
                    Ui.Click(calculo, "btnRecto_Click"); Ui.Longitud("4");
                    Ui.Click(calculo, "btnT_Click"); Ui.Longitud("3");
                    Ui.Difusor(calculo, "300");
                    Ui.Click(calculo, "btnT_Click"); Ui.Longitud("3");
                    Ui.Difusor(calculo, "200");
                    Ui.Difusor(calculo, "100");
                });
                Ui.Click(calculo, "btnModificarRed_Click");
                var red = Ui.Abierto<CambiarRed>();
                red.cbTramo.SelectedItem = 2;                  // emptied and drawn again with a branch
                red.btnAceptar.PerformClick();
                // The emptied section gets 1 m of duct and a T with terminals of 40 and 60.
                ConTramosSiguientes("2", () =>
                {
                    Ui.Click(calculo, "btnRecto_Click"); Ui.Longitud("1");
                    Ui.Click(calculo, "btnT_Click"); Ui.Longitud("3");
                    Ui.Difusor(calculo, "40");
                    Ui.Difusor(calculo, "60");
                });
                // The new terminals come first, so the sections drawn into the emptied one take
                // the numbers after it, and the 200 and 100 sections follow with their elements.
                Assert.Equal("40,60,200,100", Terminales());
            }
        }

        /// <summary>Every cell of the losses grid that the results window computes for the network.</summary>
        static string Calculo()
        {
            // Recalculates the open results window before reading it; joining every cell with |
            // lets whole grids be compared as strings.
            Constantes.resultats.Recalcular();
            return string.Join("|", Constantes.resultats.Perdues.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value))));
        }

        [Fact]
        public void SavesStartsNewAndOpensTheSameNetwork()
        {
            using (var main = new MDIform1())
            {
                var calculo = Abrir(main);
                RedEnT(calculo);
                Ui.Click(calculo, "timer1_Tick");               // closed network: fitted and repainted whole
                // The duct count 2, the material and v_ini 5 are set before results are computed;
                // the reopened file must bring the duct count back.
                Constantes.Conductes = 2;
                Constantes.material_actual = "Chapa galvanizada";
                Constantes.v_ini = 5;
                Constantes.resultats.Show();
                var calculado = Calculo();
                Assert.NotEqual("", Convert.ToString(Constantes.resultats.Perdues[2, 1].Value));   // velocity of section 1
                string fitxer = Path.Combine(Path.GetTempPath(), "red_conductos_test.xml");
                // Saving clears the unsaved-changes flag.
                FuncionesIO.Guardar_Xarxa(fitxer);
                Assert.False(Constantes.Hi_ha_canvis);
                // Flow, length and both side values of every summary row, kept for comparison
                // after reopening.
                var resumen = FuncionesGraficos.resumen.Select(r => r.Qm + "/" + r.L + "/" + r.c_izquierda + "/" + r.c_derecha).ToList();
                // new Bitmap copies the picture, so later drawing does not change this reference
                // image.
                var dibujo = new Bitmap(calculo.pbDibujo.Image);

                // New clears the drawing, sets the duct count back to 1 and disables Save.
                main.nuevoToolStripMenuItem.PerformClick();
                Assert.Equal("", Red.ultim_dibuixat);
                Assert.Equal(1, Constantes.Conductes);
                Assert.False(main.guardarToolStripMenuItem.Enabled);

                calculo.novaXarxa();
                // Opening must restore the closed network, its 500 m³/h total, the duct count, the
                // same losses grid and summary, and a terminal model left as NO DEF.
                FuncionesIO.Obrir_Xarxa(fitxer, calculo.pbDibujo);
                Assert.Equal("ultim", Red.ultim_dibuixat);
                Assert.Equal(500, Red.Q_total);
                Assert.Equal(2, Constantes.Conductes);
                Assert.Equal(calculado, Calculo());
                Assert.Equal("NO DEF", FuncionesGraficos.tablaDifusores[2].modeloDifusor);
                Assert.Equal(resumen, FuncionesGraficos.resumen.Select(r => r.Qm + "/" + r.L + "/" + r.c_izquierda + "/" + r.c_derecha).ToList());
                var abierto = (Bitmap)calculo.pbDibujo.Image;
                // Compares every seventh pixel in both directions against the picture taken before
                // saving.
                for (int x = 0; x < abierto.Width; x += 7)
                    for (int y = 0; y < abierto.Height; y += 7)
                        Assert.Equal(dibujo.GetPixel(x, y), abierto.GetPixel(x, y));

                main.mmcaToolStripMenuItem.PerformClick();                      // the open results window follows the options
                Assert.Equal("Presión total\r\n(mm.c.a.)", Convert.ToString(Constantes.resultats.Camins[5, 0].Value));
                main.paToolStripMenuItem.PerformClick();
            }
        }

        [Fact]
        public void NewAsksBeforeLosingUnsavedChanges()
        {
            using (var main = new MDIform1())
            {
                var calculo = Abrir(main);
                // A single unsaved duct is enough for New to ask first.
                Ui.Click(calculo, "btnRecto_Click"); Ui.Longitud("2");
                var avisos = Ui.Run(() => main.nuevoToolStripMenuItem.PerformClick());
                Assert.Contains("cambios sin guardar", avisos.Single());
                Assert.Equal("tub", Red.ultim_dibuixat);        // the box closed without Yes: nothing lost
            }
        }

        [Fact]
        public void HarmlessMistakesAreRefused()
        {
            using (var main = new MDIform1())
            {
                var calculo = Abrir(main);
                // A tick on an empty network must leave the elbow, final and Save controls
                // disabled.
                Ui.Click(calculo, "timer1_Tick");
                Assert.False(Ui.Field<Button>(calculo, "btnCodo").Enabled);
                Assert.False(Ui.Field<Button>(calculo, "btnFinal").Enabled);
                Assert.False(main.guardarToolStripMenuItem.Enabled);

                var longitud = new Longitud_dg(calculo.pbDibujo, Graphics.FromImage(calculo.pbDibujo.Image));
                // Each character goes through the number filter, and only unhandled keys are
                // appended, in the form the filter left them. For "4a.b5.x": 4 is kept, a is
                // dropped, the point is kept as separator, b is dropped, 5 is kept, and the second
                // point and x are dropped, giving 4.5 with either separator.
                foreach (char c in "4a.b5.x")
                {
                    var e = new KeyPressEventArgs(c);
                    FuncionesControl.FiltroNumero_KeyPress(longitud.tbLongitud, e);
                    if (!e.Handled) longitud.tbLongitud.Text += e.KeyChar;
                }
                Assert.Matches("^4[.,]5$", longitud.tbLongitud.Text);

                // An empty flow in the terminal dialog must be refused with one message about the
                // flow, and nothing is drawn.
                var difusor = new DIFUS_Q(calculo.pbDibujo, Graphics.FromImage(calculo.pbDibujo.Image));
                difusor.Show();
                difusor.tbCaudal.Text = "";
                var avisos = Ui.Run(() => difusor.btnAceptar.PerformClick());
                Assert.Contains("caudal", avisos.Single());
                Assert.Equal("", Red.ultim_dibuixat);
                difusor.Close();
            }
        }

        [Fact]
        public void ChosenModelGoesToTheDiffuserTable()
        {
            using (var main = new MDIform1())
            {
                var calculo = Abrir(main);
                Ui.Click(calculo, "btnRecto_Click"); Ui.Longitud("3");
                Ui.Click(calculo, "btnFinal_Click");
                var d = Ui.Abierto<DIFUS_Q>();
                d.tbCaudal.Text = "250";
                // Passing a model and its pressure as the selection closes the network with a 250
                // m³/h terminal.
                d.ElementoSeleccionado("DC-300", 12.4);
                Assert.Equal("ultim", Red.ultim_dibuixat);
                Assert.Equal("DC-300", FuncionesGraficos.tablaDifusores[1].modeloDifusor);
                Assert.Equal(12.4, FuncionesGraficos.tablaDifusores[1].presionDifusor);
                Assert.Equal(250, FuncionesGraficos.tablaDifusores[1].caudalDifusor);
                Assert.Equal(12, Red.tramo[1].elm[2].Magnitud2);  // the drawing table keeps whole numbers
                Assert.Equal(250, FuncionesGraficos.resumen[1].Qm);
            }
        }

        /// <summary>
        /// Runs abrir while a user answers each new dialog once, as soon as the program waits on it: the catalogue with the
        /// model at that position of that list (DC by default), Seleccion with 300 m³/h, DatosSeleccion with its second size,
        /// a branch's length with 2 m. Returns the sizing dialogs' titles.
        /// </summary>
        static List<string> Eligiendo(Action abrir, string familia = "lbDifusor", int modelo = 2)
        {
            var titulos = new List<string>();
            var vistos = new HashSet<Form>();
            // Application.Idle fires whenever the message queue empties, including inside a modal
            // dialog's loop, so each newly shown dialog is answered while the program waits on it.
            EventHandler responder = (s, e) =>
            {
                // Only the last open form is examined, and hidden or already answered forms are
                // skipped, so each dialog is answered once.
                var f = Application.OpenForms.Cast<Form>().LastOrDefault();
                if (f == null || !f.Visible || !vistos.Add(f)) return;
                if (f is Elementos catalogo)
                {
                    var lista = Ui.Field<ListBox>(catalogo, familia);
                    // The model is picked by its position in the list named familia, then that
                    // list's double-click handler runs at a point inside it.
                    lista.SelectedIndex = modelo;
                    Ui.Click(catalogo, familia + "_MouseDoubleClick", lista, new MouseEventArgs(MouseButtons.Left, 2, 10, 30, 0));
                }
                else if (f is Seleccion seleccion)
                {
                    // The Seleccion title is recorded so the caller can check which model was
                    // sized.
                    titulos.Add(Ui.Field<Label>(seleccion, "label1").Text);
                    seleccion.tbCaudal.Text = "300";
                    Ui.Click(seleccion, "btnAceptar_Click");
                }
                else if (f is DatosSeleccion datos)
                    Ui.Click(datos, "gridDatos_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 3));
                else if (f is Longitud_dg longitud)
                {
                    longitud.tbLongitud.Text = "2";
                    longitud.btnAceptar.PerformClick();
                }
            };
            // The handler is removed in finally, so later tests get no answers.
            Application.Idle += responder;
            try { abrir(); } finally { Application.Idle -= responder; }
            return titulos;
        }

        [Fact]
        public void TerminalModelsComeFromTheCatalogueAndFromTheFamilyList()
        {
            using (var main = new MDIform1())
            {
                // The side menu leaves RLC-LM as the current model before drawing starts; the
                // catalogue pick must still come back as DC, with VL false.
                Tortavel.Menus.MenuController.ModelClick(new ToolStripMenuItem("RLC-LM"), EventArgs.Empty);    // a new model left by the side menu
                var calculo = Abrir(main);
                Ui.Click(calculo, "btnRecto_Click"); Ui.Longitud("4");
                Ui.Click(calculo, "btnT_Click"); Ui.Longitud("3");

                Ui.Click(calculo, "btnFinal_Click");
                var d = Ui.Abierto<DIFUS_Q>();
                d.tbCaudal.Text = "300";
                // The catalogue chain opens from the terminal dialog, and exactly one sizing title
                // is expected.
                var titulos = Eligiendo(() => d.btnCatalogo.PerformClick());
                Assert.EndsWith("Mod. DC", titulos.Single());
                Assert.False(ModuloPublico.VL);
                Assert.StartsWith("DC", FuncionesGraficos.tablaDifusores[2].modeloDifusor);
                Assert.True(FuncionesGraficos.tablaDifusores[2].presionDifusor > 0);
                Assert.Equal(97.7416, FuncionesGraficos.tablaDifusores[2].regADifusor);   // diffuser family regulation
                // The catalogue is closed once the model comes back, and drawing moves on to
                // section 3, the T's other branch.
                Assert.False(Application.OpenForms.OfType<Elementos>().Any());
                Assert.Equal(3, Red.tramoActual);

                Ui.Click(calculo, "btnRecto_Click"); Ui.Longitud("2");
                Ui.Click(calculo, "btnFinal_Click");
                d = Ui.Abierto<DIFUS_Q>();
                d.tbCaudal.Text = "300";
                // Family index 2 is expected to be the outlets, since tipoDef reads BOCAS
                // afterward.
                d.cbFamilia.SelectedIndex = 2;
                d.cbModelo.SelectedIndex = 0;                                   // BIC
                Eligiendo(() => d.btnSeleccionar.PerformClick());
                Assert.Equal("BOCAS", ModuloPublico.tipoDef);
                Assert.StartsWith("BIC", FuncionesGraficos.tablaDifusores[3].modeloDifusor);
                // This terminal ends the last open branch, and the terminal dialog is left hidden.
                Assert.Equal("ultim", Red.ultim_dibuixat);
                Assert.False(d.Visible);
            }
        }

        /// <summary>
        /// DAMR sizes once its element has its model pictures, DAC-1 once a model class stands for it, MHV y MVH once its
        /// catalogue prefix gets the blade angles (without them its one row had an infinite loss).
        /// </summary>
        [Theory]
        [InlineData("lbDifusor", 7, "DAMR", "DAMR")]
        [InlineData("lbDifusor", 3, "DAC-1", "DAC-1")]
        [InlineData("lbRejillas", 2, "MHV y MVH", "MHV/MVH-")]
        public void CatalogueModelsSizeAndComeBackToTheTerminal(string familia, int modelo, string titulo, string devuelto)
        {
            using (var main = new MDIform1())
            {
                var calculo = Abrir(main);
                Ui.Click(calculo, "btnRecto_Click"); Ui.Longitud("4");
                Ui.Click(calculo, "btnFinal_Click");
                var d = Ui.Abierto<DIFUS_Q>();
                d.tbCaudal.Text = "300";
                // Each case picks one catalogue model by list and index, and the sizing title must
                // end with its name.
                var titulos = Eligiendo(() => d.btnCatalogo.PerformClick(), familia, modelo);
                Assert.EndsWith(titulo, titulos.Single());
                Assert.Equal("ultim", Red.ultim_dibuixat);
                // The stored model must start with the expected prefix, and its loss must be
                // positive and below 1000.
                Assert.StartsWith(devuelto, FuncionesGraficos.tablaDifusores[1].modeloDifusor);
                double perdida = FuncionesGraficos.tablaDifusores[1].presionDifusor;
                Assert.True(perdida > 0 && perdida < 1000, perdida.ToString());
            }
        }
    }
}
