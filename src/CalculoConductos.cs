/*
 * Hosts the duct-drawing canvas inside the main MDI window and turns clicks into edits of the
 * network table shared through FuncionesGraficos.miTabla. Each element button either opens a
 * dialog directly, or first draws a branch and then opens the length dialog, and switches timer1
 * on. Every 300 ms the timer's Tick reads miTabla.ultim_dibuixat, the tag of the last element
 * drawn, and enables only the buttons that may follow it. It also refreshes the total airflow box
 * and repaints the canvas. All drawing goes to one Bitmap through one Graphics object, both
 * created in Load and handed to every dialog and drawing helper. Pan and zoom change that
 * Graphics' transform and then redraw through desplazarDibujo.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Tortavel
{
    public partial class CalculoConductos : Form
    {
        /// <summary>
        /// Set only by the constructor that takes the MDI window; Load, novaXarxa and timer1_Tick
        /// use it to change the window title and enable or disable its menu items.
        /// </summary>
        private MDIform1 mdiform1;

        /// <summary>
        /// Only builds the controls; it sets neither the MDI parent, the shared results object nor
        /// mdiform1.
        /// </summary>
        public CalculoConductos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Main entry: builds the controls, attaches the form to the MDI window, creates the shared
        /// results object and shows the form.
        /// </summary>
        public CalculoConductos(MDIform1 mdiform1)
        {
            InitializeComponent();

            //inicilitzar el parent
            this.mdiform1 = mdiform1;
            // Setting MdiParent before Show makes the form open as a child inside the main window.
            this.MdiParent = mdiform1;

            // Stored in the static Constantes.resultats so that Datos, opened by
            // btnCalcular_Click, works on this same object bound to this canvas.
            Constantes.resultats = new Resultats(this.mdiform1, this.pbDibujo);

            // The first Show raises Load, so the bitmap, the Graphics object and the empty network
            // already exist when the constructor returns.
            this.Show();
        }

        /// <summary>
        /// Sizes the form and canvas from the primary screen, creates the drawing surface, lines
        /// the right-hand controls up against the screen width and starts an empty network.
        /// </summary>
        private void CalculoConductos_Load(object sender, EventArgs e)
        {
            this.Size = this.MaximumSize;
            Screen miPantalla = Screen.PrimaryScreen;

            this.Height = miPantalla.Bounds.Height; // ja treu les de la barra de tasques, maximized no ho fa
            this.Width = miPantalla.Bounds.Width; // ja treu les de la barra de tasques

            // The canvas leaves 100 px on the left for the element buttons, 250 px of width for
            // the right-hand column and 200 px of height for the top bar; on a 1920×1080 screen it
            // becomes 1670×880 px.
            pbDibujo.Left = this.Left + 100;
            pbDibujo.Width = this.Width - 250;
            pbDibujo.Height = this.Height - 200;

            // The bitmap takes the canvas size as it is at this point; the Graphics taken from it
            // is the one every drawing helper and dialog receives.
            miBitmap = new Bitmap(pbDibujo.Width, pbDibujo.Height);
            pbDibujo.Image = miBitmap;

            miGrafico = Graphics.FromImage(miBitmap);
            miGrafico.Clear(Color.Red); //borrar el dibujo

            // Both mode flags start at 0: no fan placement is pending and no network edit is under
            // way.
            this.situant_punt_inicial = 0;
            this.modificant_xarxa = 0;

            // The airflow box ends 150 px from the right edge; with a 1920 px wide screen and the
            // 114 px box width, Left = 1920 − 150 − 114 = 1656.
            this.gbCaudal.Left = miPantalla.Bounds.Width - 150 - this.gbCaudal.Width;

            // Every button in the right column sits at screen width − 130, so 1790 on a 1920 px
            // screen.
            btnMoverVentilador.Left = miPantalla.Bounds.Width - 130;
            btnRotarVenatilador.Left = miPantalla.Bounds.Width - 130;
            btnDeshacer.Left = miPantalla.Bounds.Width - 130;
            btnModificarRed.Left = miPantalla.Bounds.Width - 130;
            btnModificarCaudales.Left = miPantalla.Bounds.Width - 130;
            btnCalcular.Left = miPantalla.Bounds.Width - 130;
            // Integer division centres the zoom group: (1920 / 2) − (253 / 2) = 960 − 126 = 834.
            gbAutoescalado.Left = (miPantalla.Bounds.Width / 2) - (gbAutoescalado.Width / 2); //centrat
            tbEscala.Left = this.Left + 100; //ubicar el text on surt la escala tot a l'esquerra

            mdiform1.Text = "Cálculo de conductos";

            // novaXarxa draws through miGrafico and writes to mdiform1's menus, so it has to run
            // after both are ready.
            novaXarxa();

            this.estat_de_color = 1; //perque surti de color

            //per evitar que en tencar el formulari qualsevol element desencadeni en un event, ho posem aquí
            Constantes.Xarxa_carregat = true;
        }

        /// <summary>
        /// Undoes the last element. Tick switches itself off once the network is closed ("ultim"),
        /// so it is restarted here; the next tick will then update the buttons for the state left
        /// after the removal.
        /// </summary>
        private void btnDeshacer_Click(object sender, EventArgs e)
        {
            if (FuncionesGraficos.miTabla.ultim_dibuixat == "ultim")
                timer1.Enabled = true;

            FuncionesGraficos.eliminarUltimoElemento(this.pbDibujo, this.miGrafico);
        }

        /// <summary>
        /// Calculation runs only on a closed network; any other state ignores the click.
        /// </summary>
        private void btnCalcular_Click(object sender, EventArgs e)
        {
            if (FuncionesGraficos.miTabla.ultim_dibuixat == "ultim")
            {
                Datos datos = new Datos(Constantes.resultats);
                datos.Show(); //no utilitzem timer ja que sinó el canse no apareix retorn i es queda amb el dialeg
            }
        }

        /// <summary>
        /// Passes the total airflow currently shown in tbCaudal, the value that each tick copies
        /// from miTabla.Q_total.
        /// </summary>
        private void btnModificarCaudales_Click(object sender, EventArgs e)
        {
            CambiarCaudales cambiarCaudales = new CambiarCaudales(this.tbCaudal.Text, this.mdiform1);
            cambiarCaudales.Show();            
        }

        /// <summary>
        /// Opens the network editor with the timer, canvas and Graphics object, so the editor draws
        /// on the same surface and can control the timer.
        /// </summary>
        private void btnModificarRed_Click(object sender, EventArgs e)
        {
            // para poder mover los difusores o la red
            // lo primero que hacemos es abrir el formulario donde se pueden modificar los difusores
            // guardando la dirección de los punteros(en clases tambien se debe utilizar "new")          
            CambiarRed cambiarRed = new CambiarRed(this.timer1, pbDibujo, miGrafico);
            cambiarRed.Show();

            // modificant_xarxa = 1 makes the default branch of Tick keep Undo disabled while the
            // network is being edited. The timer is restarted because it stopped itself when the
            // network was closed; it goes back to 0 only when Tick sees "ultim" again.
            this.modificant_xarxa = 1;
            this.timer1.Enabled = true;        
        }

        private void calcularY()
        {
        }

        /// <summary>
        /// Fits and re-centres the drawing; nothing happens while the network is empty.
        /// </summary>
        private void btnAutoescalado_Click(object sender, EventArgs e)
        {
            if (FuncionesGraficos.miTabla.ultim_dibuixat != "")
            {
                float x = 0;

                // All four ref arguments alias the same local x, whose value is not read
                // afterwards.
                FuncionesGraficos.buscarFactorAmpliador(ref x, ref x, ref x, ref x, pbDibujo.Width, pbDibujo.Height, Constantes.Marge_dibuix);

                // Shifts the drawing so the fan, stored in tramo[1], ends up LongitudDelVentilador
                // × 100 px from the left edge and at mid-height. For example, with the fan at Y =
                // 300 on an 880 px canvas, dy = −300 + 440 = 140, which moves it to Y = 440.
                FuncionesGraficos.desplazarDibujo(-FuncionesGraficos.miTabla.tramo[1].X + Constantes.LongitudDelVentilador * 100, -FuncionesGraficos.miTabla.tramo[1].Y + (pbDibujo.Height / 2), pbDibujo, 0, 0, miGrafico);
            }                
        }

        /// <summary>
        /// Acts only while the form shows the default cursor. With nothing drawn yet, it arms
        /// placement mode: the next left press on the canvas sets the fan position. Otherwise it
        /// cancels placement mode.
        /// </summary>
        private void btnMoverVentilador_Click(object sender, EventArgs e)
        {
            if (this.Cursor == Cursors.Default)
            {
                if (FuncionesGraficos.miTabla.ultim_dibuixat == "")
                {
                    this.situant_punt_inicial = 1;
                    pbDibujo.Cursor = Cursors.Cross;
                    MessageBox.Show("Marque con el ratón el punto donde quiera colocar el ventilador", "Situar ventilador", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    this.situant_punt_inicial = 0;
                    pbDibujo.Cursor = Cursors.Default; 
                }
            }

        }

        /// <summary>
        /// Turns the fan 90° per click, and only before any element is drawn. posicionVentilador
        /// cycles 0→1→2→3→0 in step with the angle; the four branches differ only in the next value
        /// of that counter. The new angle is angulo_abs + 90 passed through vueltaEntera.
        /// </summary>
        private void btnRotarVenatilador_Click(object sender, EventArgs e)
        {
            if (this.Cursor == Cursors.Default && FuncionesGraficos.miTabla.ultim_dibuixat == "")
            {
                if (FuncionesGraficos.posicionVentilador == 0)
                {
                    FuncionesGraficos.miTabla.tramo[1].angulo_abs = FuncionesMatematicas.vueltaEntera(FuncionesGraficos.miTabla.tramo[1].angulo_abs + 90);
                    FuncionesGraficos.posicionVentilador = 1;
                    FuncionesGraficos.dibujarVentilador(FuncionesGraficos.miTabla.tramo[1].X, FuncionesGraficos.miTabla.tramo[1].Y, Convert.ToSingle(FuncionesGraficos.miTabla.tramo[1].angulo_abs), pbDibujo, 0, 0, miGrafico);
                }
                else if (FuncionesGraficos.posicionVentilador == 1)
                {
                    FuncionesGraficos.miTabla.tramo[1].angulo_abs = FuncionesMatematicas.vueltaEntera(FuncionesGraficos.miTabla.tramo[1].angulo_abs + 90);
                    FuncionesGraficos.posicionVentilador = 2;
                    FuncionesGraficos.dibujarVentilador(FuncionesGraficos.miTabla.tramo[1].X, FuncionesGraficos.miTabla.tramo[1].Y, Convert.ToSingle(FuncionesGraficos.miTabla.tramo[1].angulo_abs), pbDibujo, 0, 0, miGrafico);
                }
                else if (FuncionesGraficos.posicionVentilador == 2)
                {
                    FuncionesGraficos.miTabla.tramo[1].angulo_abs = FuncionesMatematicas.vueltaEntera(FuncionesGraficos.miTabla.tramo[1].angulo_abs + 90);
                    FuncionesGraficos.posicionVentilador = 3;
                    FuncionesGraficos.dibujarVentilador(FuncionesGraficos.miTabla.tramo[1].X, FuncionesGraficos.miTabla.tramo[1].Y, Convert.ToSingle(FuncionesGraficos.miTabla.tramo[1].angulo_abs), pbDibujo, 0, 0, miGrafico);
                }
                else if (FuncionesGraficos.posicionVentilador == 3)
                {
                    FuncionesGraficos.miTabla.tramo[1].angulo_abs = FuncionesMatematicas.vueltaEntera(FuncionesGraficos.miTabla.tramo[1].angulo_abs + 90);
                    FuncionesGraficos.posicionVentilador = 0;
                    FuncionesGraficos.dibujarVentilador(FuncionesGraficos.miTabla.tramo[1].X, FuncionesGraficos.miTabla.tramo[1].Y, Convert.ToSingle(FuncionesGraficos.miTabla.tramo[1].angulo_abs), pbDibujo, 0, 0, miGrafico);
                }
            }
            // Runs even when the guard above rejected the click, so every press repaints the
            // canvas with a zero shift.
            FuncionesGraficos.desplazarDibujo(0, 0, pbDibujo, 0, 0, miGrafico);
        }

        /// <summary>
        /// Asks before closing. No cancels the close. Yes clears Constantes.Xarxa_carregat, the
        /// flag Load sets at its end. Only Yes and No can come back, so exactly one branch runs.
        /// </summary>
        private void CalculoConductos_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult result1 = MessageBox.Show("¿Desea abandonar el cálculo de conductos?", "Cerrar calculo de conductos", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result1 == DialogResult.No)
            {
                e.Cancel = true;
            }

            if (result1 == DialogResult.Yes)
            {
                Constantes.Xarxa_carregat = false;
            }
        }

        /// <summary>
        /// Zooms in by 10% and then re-centres on the fan, as the autoscale button does; nothing
        /// happens while the network is empty.
        /// </summary>
        private void btnMas_Click(object sender, EventArgs e)
        {

            if (FuncionesGraficos.miTabla.ultim_dibuixat != "")
            {
                float x = 0, y = 0;

                // ScaleTransform multiplies the Graphics' current transform, so zoom steps
                // compound: two clicks give 1.1 × 1.1 = 1.21.
                miGrafico.ScaleTransform(1.1f, 1.1f);
                pbDibujo.Refresh();

                
                FuncionesGraficos.desplazarDibujo(-FuncionesGraficos.miTabla.tramo[1].X + Constantes.LongitudDelVentilador * 100, -FuncionesGraficos.miTabla.tramo[1].Y + (pbDibujo.Height / 2), pbDibujo, x, y, miGrafico);
            }
        }

        /// <summary>
        /// Zooms out by 10% and re-centres on the fan. Novaxarxa and the empty-network branch of
        /// Tick disable this button, so it is clicked only with a network present. Because 1.1 ×
        /// 0.9 = 0.99, one zoom in followed by one zoom out leaves the scale at 0.99, not 1.
        /// </summary>
        private void btnMenos_Click(object sender, EventArgs e)
        {
            float x = 0, y = 0;

            //correlación en escala
            miGrafico.ScaleTransform(0.9f, 0.9f);
            pbDibujo.Refresh();

            FuncionesGraficos.desplazarDibujo(-FuncionesGraficos.miTabla.tramo[1].X + Constantes.LongitudDelVentilador * 100, -FuncionesGraficos.miTabla.tramo[1].Y + (pbDibujo.Height / 2), pbDibujo, x, y, miGrafico);
        }

        /// <summary>
        /// In placement mode, a left press moves the fan to the pressed canvas pixel and draws it
        /// there. Otherwise the press point becomes the pan anchor, whichever button was pressed.
        /// </summary>
        private void pbDibujo_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.situant_punt_inicial == 1 && e.Button == MouseButtons.Left)
            {
                FuncionesGraficos.miTabla.tramo[1].X = e.X;
                FuncionesGraficos.miTabla.tramo[1].Y = e.Y;

                FuncionesGraficos.dibujarVentilador(FuncionesGraficos.miTabla.tramo[1].X, FuncionesGraficos.miTabla.tramo[1].Y, Convert.ToSingle(FuncionesGraficos.miTabla.tramo[1].angulo_abs), pbDibujo, 0, 0, miGrafico);
                pbDibujo.Cursor = Cursors.Default;
            }
            else
            {
                // Only the left button shows the move cursor, but the anchor below is stored for
                // any button.
                if (e.Button == MouseButtons.Left) //per a moure la imatge
                    this.pbDibujo.Cursor = Cursors.SizeAll;
                this.x0m = e.X;
                this.y0m = e.Y;
            }
            // Placement mode lasts for one press only: any press clears it, including a right
            // press that placed nothing.
            this.situant_punt_inicial = 0;
           
        }

        /// <summary>
        /// A left release restores the cursor. A right release moves the pan anchor to the release
        /// point; MouseMove pans only while the left button is held.
        /// </summary>
        private void pbDibujo_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                this.pbDibujo.Cursor = Cursors.Default;
            if (e.Button == MouseButtons.Right)
            {
                //mouseup per desplaçar el dibuix
                this.x0m = e.X;
                this.y0m = e.Y;
            }
        }

        /// <summary>
        /// Pans while the left button is held. Each event shifts the drawing by the movement since
        /// the previous event and then moves the anchor, so the shifts add up. For example, anchor
        /// (100,200) and pointer at (110,195) give a shift of (10,−5) and a new anchor of
        /// (110,195).
        /// </summary>
        private void pbDibujo_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                float xx, yy;

                xx = Convert.ToSingle(e.X - this.x0m);
                yy = Convert.ToSingle(e.Y - this.y0m);
                this.x0m = e.X;
                this.y0m = e.Y;

                FuncionesGraficos.desplazarDibujo(xx, yy, pbDibujo, 0, 0, miGrafico);
            }
        }

        /// <summary>
        /// A straight duct may be added at any point until the network is closed. The length dialog
        /// receives the canvas and Graphics so it can draw the duct.
        /// </summary>
        private void btnRecto_Click(object sender, EventArgs e)
        {
            if (FuncionesGraficos.miTabla.ultim_dibuixat != "ultim")
            {
                timer1.Enabled = true;

                Constantes.Hi_ha_canvis = true;
                Longitud_dg longitud_dg = new Longitud_dg(pbDibujo, miGrafico);
                longitud_dg.Show();
            }
            this.pbDibujo.Refresh(); //para que se vea la línea que aparece en seguida
        }

        /// <summary>
        /// An elbow may follow only a straight duct ("tub"). Before that check, the timer is
        /// restarted and Hi_ha_canvis set even when no dialog opens.
        /// </summary>
        private void btnCodo_Click(object sender, EventArgs e)
        {
            if (FuncionesGraficos.miTabla.ultim_dibuixat != "ultim")
            {
                timer1.Enabled = true;

                Constantes.Hi_ha_canvis = true;
                if (FuncionesGraficos.miTabla.ultim_dibuixat == "tub")
                {
                    // The current section (tramoActual) must hold at most MAX_ELEMENTOS − 2
                    // elements before the elbow is added; otherwise the user is told to close the
                    // section.
                    if (FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].num_elm < Constantes.MAX_ELEMENTOS - 1)
                    {
                        COLZE_dg colze_dg = new COLZE_dg(this, miGrafico);
                        colze_dg.Show();
                    }
                    else
                    {
                        MessageBox.Show("Los tramos no pueden tener mas de " + Constantes.MAX_ELEMENTOS.ToString() + " elementos. Debe cerrar el tramo con un difusor o algun tipo de derivación.", "LIMITE DE ELEMENTOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
            }
            this.pbDibujo.Refresh(); //para que se vea la línea que aparece en seguida
        }

        /// <summary>
        /// A T needs one free section: propera_deriv + 1 ≤ MAX_TRAMOS. The T is drawn first, then
        /// the length dialog for the next duct opens.
        /// </summary>
        private void btnT_Click(object sender, EventArgs e)
        {
            if (FuncionesGraficos.miTabla.ultim_dibuixat != "ultim")
            {
                timer1.Enabled = true; //hem afegit un nou element

                Constantes.Hi_ha_canvis = true;
                if (FuncionesGraficos.miTabla.ultim_dibuixat == "tub")
                {
                    if (FuncionesGraficos.miTabla.propera_deriv + 1 <= Constantes.MAX_TRAMOS)
                    {
                        FuncionesGraficos.dibujarDerivacionT(-1, pbDibujo, miGrafico); //primero dibujamos una T

                        Longitud_dg longitud_dg = new Longitud_dg(pbDibujo, miGrafico);
                        longitud_dg.Show(); //luego y solo luego cargamos el formulario de CM_dg.vb
                    }
                    else
                    {
                        // The message depends on MAX_TRAMOS − (propera_deriv − 1). For example,
                        // propera_deriv = MAX_TRAMOS gives 1, the second message, and MAX_TRAMOS +
                        // 1 gives 0, the third. A value that matches no case shows nothing.
                        switch (Constantes.MAX_TRAMOS - (FuncionesGraficos.miTabla.propera_deriv - 1))
                        {
                            case 2: //falta espai per a inserir 1 tram
                                MessageBox.Show("La red no puede tener mas de " + Constantes.MAX_TRAMOS.ToString() + " tramos. Puede utilizar elementos que no generen mas de 2 derivaciones.", "LIMITE DE ELEMENTOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                break;
                            case 1: //falta espai per a inserir 1 difusor final
                                MessageBox.Show("La red no puede tener mas de " + Constantes.MAX_TRAMOS.ToString() + " tramos. Solo puede utilizar difusores que sean o no, final de tramo.", "LIMITE DE ELEMENTOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                break;
                            case 0: //no falta espai per a inserir 1 difusor final la primera derivacio és en el mateix tram
                                MessageBox.Show("La red no puede tener mas de " + Constantes.MAX_TRAMOS.ToString() + " tramos. Debe cerrar el tramo con un difusor.", "LIMITE DE ELEMENTOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                break;
                        }
                    }
                }
            }
            this.pbDibujo.Refresh(); //para que se vea la línea que aparece en seguida
        }

        /// <summary>
        /// A 90° branch uses the same one-free-section rule as the T. The dialog receives this form
        /// itself rather than the canvas. There is no Refresh here; the next timer tick repaints.
        /// </summary>
        private void btnY90_Click(object sender, EventArgs e)
        {
            if (FuncionesGraficos.miTabla.ultim_dibuixat != "ultim")
            {
                timer1.Enabled = true; //hem afegit un nou element   

                Constantes.Hi_ha_canvis = true;
                if (FuncionesGraficos.miTabla.ultim_dibuixat == "tub")
                {
                    if (FuncionesGraficos.miTabla.propera_deriv + 1 <= Constantes.MAX_TRAMOS)
                    {
                            DERIV_dg90 derivacion_dg90 = new DERIV_dg90(this, miGrafico);
                            derivacion_dg90.Show();
                    }
                    else
                    {
                        switch (Constantes.MAX_TRAMOS - (FuncionesGraficos.miTabla.propera_deriv - 1))
                        {
                            case 2: //falta espai per a inserir 1 tram
                                MessageBox.Show("La red no puede tener mas de " + Constantes.MAX_TRAMOS.ToString() + " tramos. Puede utilizar elementos que no generen mas de 2 derivaciones.", "LIMITE DE ELEMENTOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                break;
                            case 1: //falta espai per a inserir 1 difusor final
                                MessageBox.Show("La red no puede tener mas de " + Constantes.MAX_TRAMOS.ToString() + " tramos. Solo puede utilizar difusores que sean o no, final de tramo.", "LIMITE DE ELEMENTOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                break;
                            case 0: //no falta espai per a inserir 1 difusor final la primera derivacio és en el mateix tram
                                MessageBox.Show("La red no puede tener mas de " + Constantes.MAX_TRAMOS.ToString() + " tramos. Debe cerrar el tramo con un difusor.", "LIMITE DE ELEMENTOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A 45° branch uses the same checks as the 90° branch, with DERIV_dg45 as its dialog.
        /// </summary>
        private void btnY_Click(object sender, EventArgs e)
        {
            if (FuncionesGraficos.miTabla.ultim_dibuixat != "ultim")
            {
                timer1.Enabled = true; //hem afegit un nou element   
                
                Constantes.Hi_ha_canvis = true;
                if (FuncionesGraficos.miTabla.ultim_dibuixat == "tub")
                {
                    if (FuncionesGraficos.miTabla.propera_deriv + 1 <= Constantes.MAX_TRAMOS)
                    {
                        DERIV_dg45 derivacion_dg45 = new DERIV_dg45(this, miGrafico);
                        derivacion_dg45.Show();
                    }
                    else
                    {
                        switch (Constantes.MAX_TRAMOS - (FuncionesGraficos.miTabla.propera_deriv - 1))
                        {
                            case 2: //falta espai per a inserir 1 tram
                                MessageBox.Show("La red no puede tener mas de " + Constantes.MAX_TRAMOS.ToString() + " tramos. Puede utilizar elementos que no generen mas de 2 derivaciones.", "LIMITE DE ELEMENTOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                break;
                            case 1: //falta espai per a inserir 1 difusor final
                                MessageBox.Show("La red no puede tener mas de " + Constantes.MAX_TRAMOS.ToString() + " tramos. Solo puede utilizar difusores que sean o no, final de tramo.", "LIMITE DE ELEMENTOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                break;
                            case 0: //no falta espai per a inserir 1 difusor final la primera derivacio és en el mateix tram
                                MessageBox.Show("La red no puede tener mas de " + Constantes.MAX_TRAMOS.ToString() + " tramos. Debe cerrar el tramo con un difusor.", "LIMITE DE ELEMENTOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                break;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// A double 90° branch opens two sections, so it needs propera_deriv + 2 ≤ MAX_TRAMOS. Here
        /// the refusal already starts at propera_deriv = MAX_TRAMOS − 1, which gives 2 in the
        /// switch below and the first message.
        /// </summary>
        private void btnTrecto_Click(object sender, EventArgs e)
        {
            if (FuncionesGraficos.miTabla.ultim_dibuixat != "ultim")
            {
                timer1.Enabled = true; //hem afegit un nou element   
                
                Constantes.Hi_ha_canvis = true;
                if (FuncionesGraficos.miTabla.ultim_dibuixat == "tub")
                {
                    if (FuncionesGraficos.miTabla.propera_deriv + 2 <= Constantes.MAX_TRAMOS)
                    {
                        FuncionesGraficos.dibujarDerivacionDoble(90, -1, pbDibujo, miGrafico); //primero dibujamos una T

                        Longitud_dg longitud_dg = new Longitud_dg(pbDibujo, miGrafico);
                        longitud_dg.Show(); //luego y solo luego cargamos el formulario de CM_dg.vb 
                    }
                    else
                    {
                        switch (Constantes.MAX_TRAMOS - (FuncionesGraficos.miTabla.propera_deriv - 1))
                        {
                            case 2: //falta espai per a inserir 1 dues derivacions
                                MessageBox.Show("La red no puede tener mas de " + Constantes.MAX_TRAMOS.ToString() + " tramos. Puede utilizar elementos que no generen mas de 2 derivaciones.", "LIMITE DE ELEMENTOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                break;
                            case 1: //falta espai per a inserir 1 difusor final
                                MessageBox.Show("La red no puede tener mas de " + Constantes.MAX_TRAMOS.ToString() + " tramos. Solo puede utilizar difusores que sean o no, final de tramo.", "LIMITE DE ELEMENTOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                break;
                            case 0: //no falta espai per a inserir 1 difusor final la primera derivacio és en el mateix tram
                                MessageBox.Show("La red no puede tener mas de " + Constantes.MAX_TRAMOS.ToString() + " tramos. Debe cerrar el tramo con un difusor.", "LIMITE DE ELEMENTOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                break;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// A double branch at 45° uses the same two-section rule and messages as btnTrecto_Click;
        /// only the angle passed to dibujarDerivacionDoble changes.
        /// </summary>
        private void btn2YRecto_Click(object sender, EventArgs e)
        {
            if (FuncionesGraficos.miTabla.ultim_dibuixat != "ultim")
            {
                timer1.Enabled = true; //hem afegit un nou element   

                Constantes.Hi_ha_canvis = true;
                if (FuncionesGraficos.miTabla.ultim_dibuixat == "tub")
                {
                    if (FuncionesGraficos.miTabla.propera_deriv + 2 <= Constantes.MAX_TRAMOS)
                    {
                        FuncionesGraficos.dibujarDerivacionDoble(45, -1, pbDibujo, miGrafico); //primero dibujamos una T

                        Longitud_dg longitud_dg = new Longitud_dg(pbDibujo, miGrafico);
                        longitud_dg.Show(); //luego y solo luego cargamos el formulario de CM_dg.vb 
                    }
                    else
                    {
                        switch (Constantes.MAX_TRAMOS - (FuncionesGraficos.miTabla.propera_deriv - 1))
                        {
                            case 2: //falta espai per a inserir 1 tram
                                MessageBox.Show("La red no puede tener mas de " + Constantes.MAX_TRAMOS.ToString() + " tramos. Puede utilizar elementos que no generen mas de 2 derivaciones.", "LIMITE DE ELEMENTOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                break;
                            case 1: //falta espai per a inserir 1 difusor final
                                MessageBox.Show("La red no puede tener mas de " + Constantes.MAX_TRAMOS.ToString() + " tramos. Solo puede utilizar difusores que sean o no, final de tramo.", "LIMITE DE ELEMENTOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                break;
                            case 0: //no falta espai per a inserir 1 difusor final la primera derivacio és en el mateix tram
                                MessageBox.Show("La red no puede tener mas de " + Constantes.MAX_TRAMOS.ToString() + " tramos. Debe cerrar el tramo con un difusor.", "LIMITE DE ELEMENTOS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                break;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// An end diffuser may follow only a straight duct. There is no section-count check; the
        /// diffuser dialog draws on the shared surface.
        /// </summary>
        private void btnFinal_Click(object sender, EventArgs e)
        {
            if (FuncionesGraficos.miTabla.ultim_dibuixat != "ultim")
            {
                timer1.Enabled = true;

                Constantes.Hi_ha_canvis = true;
                if (FuncionesGraficos.miTabla.ultim_dibuixat == "tub")
                {
                    DIFUS_Q difus_Q = new DIFUS_Q(pbDibujo, miGrafico);
                    difus_Q.Show();
                }
            }
        }

        /// <summary>
        /// Resets the project and client globals, loads the default options, sets the MDI menus and
        /// buttons for an empty network and draws a blank canvas. Load calls it.
        /// </summary>
        public void novaXarxa()
        {
            //inicitzar variables
            Constantes.Hi_ha_canvis = false; //inicio amb 0        
            Constantes.Resultats_carregat = Constantes.resultats.Created; //la ventana de resultados sigue cargada
            Constantes.Xarxa_carregat = false; 
            Constantes.Perdua_dif_actual = 0;
            Constantes.Proj = "";
            Constantes.Descripcion_project = "";
            //situacion del cliente
            Constantes.miCliente.nom = "";
            Constantes.miCliente.Direcció = "";
            Constantes.miCliente.Població = "";
            Constantes.miCliente.Cp = "";
            Constantes.miCliente.Telefon = "";
            Constantes.miCliente.Fax = "";
            Constantes.miCliente.Referent = "";


            // The dimensions are reset to their default before the stored default options are
            // opened.
            FuncionesCalculoConductos.Inicialitzar_dimensions(0); //por defecto

            FuncionesIO.Obrir_Opcions_Predeterminades(mdiform1);

            //habilitar botones del mdiform1
            this.mdiform1.guardarComoToolStripMenuItem.Enabled = true;
            this.mdiform1.guardarToolStripMenuItem.Enabled = false;//deshabilitar porque no tiene asignado nombre el archivo todavia
            this.mdiform1.formaDeLosConductosToolStripMenuItem.Enabled = true;
            this.mdiform1.definirAlturaMáximaDeLosConductosRectangularesToolStripMenuItem.Enabled = true;
            this.mdiform1.materialDeLosConductosToolStripMenuItem.Enabled = true;
            this.mdiform1.unidadesDePresiónToolStripMenuItem.Enabled = true;
            this.mdiform1.redDeConductosToolStripMenuItem.Enabled = false; //no está
            this.mdiform1.resultadosToolStripMenuItem.Enabled = false; //no está   

            //evitar que el timer modifique la visibilidad de los controles
            btnDeshacer.Enabled = false;
            btnModificarRed.Enabled = false;
            btnModificarCaudales.Enabled = false;
            btnCalcular.Enabled = false;

            btnAutoescalado.Enabled = false; //para que no aparezca en la pantalla inicial
            btnMas.Enabled = false;
            btnMenos.Enabled = false;

            btnRotarVenatilador.Enabled = true;
            btnMoverVentilador.Enabled = true;

            // The hidden tbEscala receives the scale text computed from the initial X and Y scales
            // for this canvas.
            tbEscala.Text = FuncionesGraficos.cambiarEscala(Constantes.EscalaInicialX, Constantes.EscalaInicialY, pbDibujo);

            // Draws the empty network on the shared Graphics; the Tick that follows sees an empty
            // ultim_dibuixat and enables only the straight duct and fan buttons.
            FuncionesGraficos.nuevoDibujo(pbDibujo, miGrafico);

            Constantes.MateixCabalTotsElsDifussors = 0;//mentre no carregui res és que siguin diferents
            //en aquesta situació hauria de ser impossible utilitzar-lo, com a valor per defecte el deixo desactivat

            this.tbCaudal.Text = "0";
        }

        /// <summary>
        /// Runs while timer1 is enabled and rebuilds the control states from ultim_dibuixat alone.
        /// The switch sets the edit, zoom and menu controls; the if-blocks after it set the element
        /// buttons.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {

            // The airflow box is refreshed on every tick, so it follows changes made by any
            // dialog.
            tbCaudal.Text = FuncionesControl.decimals(FuncionesGraficos.miTabla.Q_total, 0, 1);

            switch (FuncionesGraficos.miTabla.ultim_dibuixat)
            {
                // Closed network: the timer switches itself off, so these states stay until an
                // action restarts it (Undo, Modificar Red or an element button).
                case "ultim"://el ultimo que se ha dibujado ha sido la marca del ultimo tramo
                    this.timer1.Enabled = false;

                    //ajustar como el autoescalado
                    FuncionesGraficos.ajustarDibujoAlVentilador(pbDibujo, 0, 0, miGrafico);
                    
                    //botones visibles o no
                    btnDeshacer.Enabled = true;
                    btnModificarRed.Enabled = true;
                    btnModificarCaudales.Enabled = true;
                    btnRotarVenatilador.Enabled = false;
                    btnMoverVentilador.Enabled = false;
                    btnCalcular.Enabled = true;

                    //mdiform1
                    this.mdiform1.redDeConductosToolStripMenuItem.Enabled = false;                   
                    // The results menu opens only when Constantes.v_ini is non-zero.
                    if (Constantes.v_ini != 0)
                        this.mdiform1.resultadosToolStripMenuItem.Enabled = true;
                    // Closing the network again ends edit mode, so Undo comes back in the default
                    // branch.
                    modificant_xarxa = 0;

                    this.btnAutoescalado.Enabled = true;
                    this.btnMas.Enabled = true;
                    this.btnMenos.Enabled = true;

                    pbDibujo.Refresh();
                    break;
                // Empty network: only the fan buttons stay active, and the timer keeps running.
                case "": //vaciamos toda la paste 4 (en este caso)
                    //botones visibles o no
                    btnDeshacer.Enabled = false;
                    btnModificarRed.Enabled = false;
                    btnModificarCaudales.Enabled = false;
                    btnRotarVenatilador.Enabled = true;
                    btnMoverVentilador.Enabled = true;
                    btnCalcular.Enabled = false;
                    //mdiform1
                    this.mdiform1.redDeConductosToolStripMenuItem.Enabled = false;
                    this.mdiform1.resultadosToolStripMenuItem.Enabled = false;
                    //no cal modificar el color 

                    this.btnAutoescalado.Enabled = false;
                    this.btnMas.Enabled = false;
                    this.btnMenos.Enabled = false;

                    pbDibujo.Refresh();

                    break;
                // Network in progress: Undo is offered except during network editing; calculation,
                // editing and fan moves stay disabled until the network is closed.
                default: // 1 o mas elementos dibujados, pero no el final
                    if (this.modificant_xarxa == 0)
                        btnDeshacer.Enabled = true;
                    else
                        btnDeshacer.Enabled = false;

                    btnModificarRed.Enabled = false;
                    btnModificarCaudales.Enabled = false;
                    btnRotarVenatilador.Enabled = false;
                    btnMoverVentilador.Enabled = false;
                    btnCalcular.Enabled = false;
                    //mdiform1
                    this.mdiform1.redDeConductosToolStripMenuItem.Enabled = false;
                    this.mdiform1.resultadosToolStripMenuItem.Enabled = false;
                    //no cal modificar el color

                    this.btnAutoescalado.Enabled = true;
                    this.btnMas.Enabled = true;
                    this.btnMenos.Enabled = true;

                    break;
            }
            // una vez vaciada la paste cuatro (en casos anteriores) nécesitamos saber por que punto del dibujo estamos dibujando
            if (FuncionesGraficos.miTabla.ultim_dibuixat == "") {
                btnRecto.Enabled = true;
                btnCodo.Enabled = false;
                btnT.Enabled = false;
                btnY90.Enabled = false;
                btnY.Enabled = false;
                btnTrecto.Enabled = false;
                btn2YRecto.Enabled = false;
                btnFinal.Enabled = false;
            }
            // After a straight duct every element may follow, including the end diffuser.
            if (FuncionesGraficos.miTabla.ultim_dibuixat == "tub") { //este caso es cuando tenemos un tubo
                btnRecto.Enabled = true;
                btnCodo.Enabled = true;
                btnT.Enabled = true;
                btnY90.Enabled = true;
                btnY.Enabled = true;
                btnTrecto.Enabled = true;
                btn2YRecto.Enabled = true;
                btnFinal.Enabled = true;
            }
            // After a T, either side of a branch ("ds", "dd") or a diffuser, only a straight duct
            // may follow.
            if (FuncionesGraficos.miTabla.ultim_dibuixat == "T" || FuncionesGraficos.miTabla.ultim_dibuixat == "ds" || FuncionesGraficos.miTabla.ultim_dibuixat == "dd" || FuncionesGraficos.miTabla.ultim_dibuixat == "difussor") { //este caso es cuando tenemos un final o una parte de una T
                btnRecto.Enabled = true;
                btnCodo.Enabled = false;
                btnT.Enabled = false;
                btnY90.Enabled = false;
                btnY.Enabled = false;
                btnTrecto.Enabled = false;
                btn2YRecto.Enabled = false;
                btnFinal.Enabled = false;
            }
            // On a closed network only the straight-duct button stays enabled.
            if (FuncionesGraficos.miTabla.ultim_dibuixat == "ultim")//ficar un nou tram darrera de lu   
            {
                btnRecto.Enabled = true;
                btnCodo.Enabled = false;
                btnT.Enabled = false;
                btnY90.Enabled = false;
                btnY.Enabled = false;
                btnTrecto.Enabled = false;
                btn2YRecto.Enabled = false;
                btnFinal.Enabled = false;
            }

            // Repaints on every tick, so elements that dialogs draw on the bitmap show up within
            // one interval.
            pbDibujo.Refresh(); //para que se pinte a medida que pasa el timer
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {

        }
    }
}
