/*
 * Rebuilds two grids (Perdues and Camins) from the shared static state in Constantes and
 * FuncionesGraficos.miTabla whenever the form is activated, by calling Recalcular. The + and -
 * keys in Perdues go to FuncionesCalculoConductos, which changes a duct dimension and refreshes
 * both grids. Edits to column 1 of Camins are tracked through the shared flag
 * Constantes.Modif_cell and committed when the cell or the grid loses focus: the value is written
 * into miTabla and the paths are recomputed. Activation and deactivation enable or disable menu
 * items on the MDI parent, so those items only work while this form is in front.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Tortavel
{
    public class Resultats : Form
    {
        /// <summary>
        /// Parent MDI form whose menu items this form enables, disables and relabels.
        /// </summary>
        private MDIform1 mdiform1;
        /// <summary>
        /// Drawing of the duct network; only used to hand to the print form.
        /// </summary>
        private PictureBox pbDibujo;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Pressure-loss grid; public so the helper classes can fill it. Columns 4 and 5 hold the
        /// editable dimensions.
        /// </summary>
        public DataGridView Perdues;
        /// <summary>
        /// Path grid; column 0 holds the path text and column 1 the editable value that is written
        /// back into miTabla.
        /// </summary>
        public DataGridView Camins;
        private Label label1;
        private Label label2;
        private Label label3;
        private CheckBox checkBox1;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label label4;
        private Label label5;
        /// <summary>
        /// Shows the required sheet area returned by Calcular_SuperficieXapa; refreshed after every
        /// recalculation and dimension change.
        /// </summary>
        private Label milb4;
        private Label label7;
        /// <summary>
        /// Public label that shows Constantes.material_actual.
        /// </summary>
        public Label label6;
        private Button button1;
        private Button btnImprimir;

        // instancias de las clases
        FuncionesGraficos funcionesGraficos = new FuncionesGraficos();
        /// <summary>
        /// Does the table interpretation, the solution, the dimension steps, the path losses and
        /// the sheet area for both grids.
        /// </summary>
        FuncionesCalculoConductos funcionesCalculoConductos = new FuncionesCalculoConductos();
        FuncionesControl funcionesControl = new FuncionesControl();
        FuncionesInicializacion funcionesInicializacion = new FuncionesInicializacion();

        /// <summary>
        /// Column counts are set after InitializeComponent so the later Iniciar_* calls find 10 and
        /// 6 columns to fill.
        /// </summary>
        public Resultats(MDIform1 mdiform1, PictureBox pbDibujo)
        {
            InitializeComponent();
            this.mdiform1 = mdiform1;
            MdiParent = mdiform1;
            // Mono activates an MDI child while creating its handle on the first Show, before Load;
            // created here, hidden, the first Show runs Load and then Activated, as on Windows.
            CreateHandle();
            this.pbDibujo = pbDibujo;
            Perdues.ColumnCount = 10;
            Camins.ColumnCount = 6;
        }

        # region Eventos

        /// <summary>
        /// Runs every time the form comes to the front, so the grids always reflect the current
        /// drawing and settings.
        /// </summary>
        private void Resultats_Activated(object sender, EventArgs e)
        {
            Recalcular();
            // Setting Checked raises checkBox1_CheckedChanged, but that handler does nothing when
            // the box already matches the flag, so this only syncs the display.
            if (Constantes.VeurePerduaCarregaDifussors == 0)
            {
                checkBox1.Checked = false;
            }
            else if (Constantes.VeurePerduaCarregaDifussors == 1)
            {
                checkBox1.Checked = true;
            }
            // Print and the duct-network menu are enabled only while this form is active;
            // Resultats_Deactivate reverses the three settings.
            mdiform1.imprimirToolStripMenuItem.Enabled = true;
            mdiform1.redDeConductosToolStripMenuItem.Enabled = true;
            mdiform1.resultadosToolStripMenuItem.Enabled = false;
        }

        private void Resultats_Deactivate(object sender, EventArgs e)
        {
            mdiform1.imprimirToolStripMenuItem.Enabled = false;
            mdiform1.redDeConductosToolStripMenuItem.Enabled = false;
            mdiform1.resultadosToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// Runs before the first Activated event, so Constantes.rectan exists when Recalcular sets
        /// its Visible property.
        /// </summary>
        private void Resultats_Load(object sender, EventArgs e)
        {
            // Starts with no pending edit, so the first leave event in Camins does not write
            // anything into miTabla.
            Constantes.Modif_cell = false;
            Constantes.Resultats_carregat = true;
            mdiform1.Text = "Resultados";
            mdiform1.resultadosToolStripMenuItem.Enabled = true;

            // Stored globally so other code can reach it; Recalcular hides it after a successful
            // rebuild.
            Constantes.rectan = new Rectan(this, mdiform1);

            MyDataGridViewInitializationMethod();
        }

        private void Resultats_FormClosed(object sender, FormClosedEventArgs e)
        {
            Constantes.Resultats_carregat = false;
            mdiform1.imprimirToolStripMenuItem.Enabled = false;
        }

        private void label2_Click(System.Object sender, System.EventArgs e)
        {
        }

        private void label5_Click(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Also sends + and - typed inside a cell editor to Control_KeyPress, not only keys pressed
        /// on the grid.
        /// </summary>
        private void MyDataGridViewInitializationMethod()
        {
            Perdues.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dataGridView_EditingControlShowing);
        }

        private void dataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses its editing control, so the handler is taken off before it is added.
            e.Control.KeyPress -= new KeyPressEventHandler(Control_KeyPress);
            e.Control.KeyPress += new KeyPressEventHandler(Control_KeyPress);
        }

        /// <summary>
        /// Works only when Constantes.Conductes is 1 and the first selected cell is in column 4 or
        /// 5; its row and column are the coordinates, as in Perdues_KeyPress.
        /// </summary>
        private void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '+' || e.KeyChar == '-')
            {
                if (Constantes.Conductes == 1)
                {
                    if (Perdues.SelectedCells[0].ColumnIndex == 4 || Perdues.SelectedCells[0].ColumnIndex == 5)
                    {
                        int calculo_X = Perdues.SelectedCells[0].RowIndex;
                        int calculo_Y = Perdues.SelectedCells[0].ColumnIndex;

                        switch (e.KeyChar)
                        {
                            case '+':
                                funcionesCalculoConductos.Incrementar_Dimensio(calculo_X, calculo_Y, Convert.ToSingle(Constantes.ConvertirAUnitatActual), Perdues, Camins, Constantes.VeurePerduaCarregaDifussors);
                                break;

                            case '-':
                                funcionesCalculoConductos.Decrementar_Dimensio(calculo_X, calculo_Y, Convert.ToSingle(Constantes.ConvertirAUnitatActual), Perdues, Camins, Constantes.VeurePerduaCarregaDifussors);
                                break;
                        }

                        // Operaciones finales
                        Perdues.Focus();
                        // A dimension change can alter the sheet area and Constantes.H_max, so the
                        // label and the parent's menu caption are both rebuilt.
                        milb4.Text = funcionesCalculoConductos.Calcular_SuperficieXapa();
                        mdiform1.definirAlturaMáximaDeLosConductosRectangularesToolStripMenuItem.Text =
                            "Cambiar altura de los conductos rectangulares [" + FuncionesControl.decimals(Constantes.H_max, 0, 1) + " mm]";
                    }
                }
            }
        }

        /// <summary>
        /// Acts only when the box and Constantes.VeurePerduaCarregaDifussors disagree, so a
        /// programmatic sync from Resultats_Activated causes no recalculation.
        /// </summary>
        private void checkBox1_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if ((checkBox1.Checked && Constantes.VeurePerduaCarregaDifussors == 0) || (!checkBox1.Checked && Constantes.VeurePerduaCarregaDifussors == 1))
            {
                if (checkBox1.Checked)
                {
                    // Ajustamos las columnas para que se mantengan iguales
                    Camins.Columns[1].Width = 1500;
                    // Column 1 takes 1500 and column 0 gives up the same width, so the total width
                    // stays constant. Example: column 0 at 2000 becomes 500.
                    Camins.Columns[0].Width = Camins.Columns[0].Width - Camins.Columns[1].Width;
                    Constantes.VeurePerduaCarregaDifussors = 1;
                }
                else if (!checkBox1.Checked)
                {
                    // Ajustamos las columnas para que se mantengan iguales
                    Camins.Columns[0].Width = Camins.Columns[0].Width + Camins.Columns[1].Width;
                    // Column 0 takes back the width of column 1 first, then column 1 is hidden by
                    // setting it to zero width.
                    Camins.Columns[1].Width = 0;
                    Constantes.VeurePerduaCarregaDifussors = 0;
                }
                // The flag is updated before this call because it is passed in to decide whether
                // diffuser losses enter the path totals.
                funcionesCalculoConductos.Calcular_camins(Camins, Convert.ToSingle(Constantes.ConvertirAUnitatActual), Constantes.VeurePerduaCarregaDifussors);
                Camins.Refresh();
            }
        }

        /// <summary>
        /// Same rule and coordinates as Control_KeyPress, for keys pressed on the grid itself.
        /// </summary>
        private void Perdues_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '+' || e.KeyChar == '-')
            {
                if (Constantes.Conductes == 1)
                {
                    if (Perdues.SelectedCells[0].ColumnIndex == 4 || Perdues.SelectedCells[0].ColumnIndex == 5)
                    {
                        int calculo_X = Perdues.SelectedCells[0].RowIndex;
                        int calculo_Y = Perdues.SelectedCells[0].ColumnIndex;

                        switch (e.KeyChar)
                        {
                            case '+':
                                funcionesCalculoConductos.Incrementar_Dimensio(calculo_X, calculo_Y, Convert.ToSingle(Constantes.ConvertirAUnitatActual), Perdues, Camins, Constantes.VeurePerduaCarregaDifussors);
                                break;

                            case '-':
                                funcionesCalculoConductos.Decrementar_Dimensio(calculo_X, calculo_Y, Convert.ToSingle(Constantes.ConvertirAUnitatActual), Perdues, Camins, Constantes.VeurePerduaCarregaDifussors);
                                break;
                        }

                        // Operaciones finales
                        Perdues.Focus();
                        milb4.Text = funcionesCalculoConductos.Calcular_SuperficieXapa();
                        mdiform1.definirAlturaMáximaDeLosConductosRectangularesToolStripMenuItem.Text =
                            "Cambiar altura de los conductos rectangulares [" + FuncionesControl.decimals(Constantes.H_max, 0, 1) + " mm]";
                    }
                }
            }
        }

        /// <summary>
        /// Clicking the value column clears the grid's text buffer and marks a pending edit, so the
        /// next CellLeave or Leave commits it.
        /// </summary>
        private void Camins_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                Camins.Text = "";
                Constantes.Modif_cell = true;
            }
        }

        /// <summary>
        /// Builds the cell value one key at a time with FuncionesControl.VCadena in the grid's text
        /// buffer (cleared by Camins_CellClick), on the current cell.
        /// </summary>
        private void Camins_KeyPress(object sender, KeyPressEventArgs e)
        {
            int columna = Camins.CurrentCell.ColumnIndex;
            int fila = Camins.CurrentCell.RowIndex;
            DataGridViewCell c = Camins[columna, fila];

            if (columna == 1)
            {
                // Accepts keys only while the current value is shorter than 7 characters;
                // backspace (8) is always accepted, so a full cell can still be shortened.
                if (c.Value.ToString().Length < 7 || e.KeyChar == 8)
                {
                    c.Value = Camins.Text = FuncionesControl.VCadena(Camins.Text, e.KeyChar, 2);
                    Constantes.Modif_cell = true;
                }
            }
        }

        /// <summary>
        /// Normalises a column 1 value with VCadena_Lost. If an edit is pending, it writes the
        /// value into the section found from column 0 of the same row.
        /// </summary>
        private void Camins_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            string cadena;
            string c = "";
            int columna = 0;
            int fila = 0;

            columna = e.ColumnIndex;
            fila = e.RowIndex;
            DataGridViewCell cellDestino4 = Camins[columna, fila];

            if (columna == 1)
            {
                cellDestino4.Value = FuncionesControl.VCadena_Lost(cellDestino4.Value.ToString());
            }

            if (Constantes.Modif_cell == true)
            {
                // The flag is cleared before the work so that Camins_Leave, which checks the same
                // flag, does not apply the same edit a second time.
                Constantes.Modif_cell = false;

                DataGridViewCell cellDestino5 = Camins[0, fila];
                cadena = cellDestino5.Value.ToString();

                DataGridViewCell cellDestino6 = Camins[1, fila];

                // Walks the path text in column 0 in steps: it gathers characters until the next
                // one is a space, then drops three characters. What is left in c after the last
                // step is used below as an index into miTabla.tramo.
                while (cadena.Length > 0)
                {
                    c = "";
                    while (cadena.Length > 0 && !cadena.Substring(0, 1).Equals(" "))
                    {
                        c += cadena.Substring(0, 1);
                        if (cadena.Length > 0)
                        {
                            cadena = (cadena.Substring(1, cadena.Length - 1));
                        }
                    }
                    if (cadena.Length > 0)
                    {
                        if (cadena.Length <= 3)
                        {
                            cadena = "";
                        }
                        else
                        {
                            cadena = cadena.Substring(3, cadena.Length - 3);
                        }
                    }
                }
                if (FuncionesControl.valid(c))
                {
                    // Sets Magnitud2 on the element at index num_elm of that section to the column
                    // 1 value times ConvertirAUnitatActual. The paths are then recomputed with the
                    // diffuser flag fixed at 1.
                    FuncionesGraficos.miTabla.tramo[Convert.ToInt32(c)].elm[FuncionesGraficos.miTabla.tramo[Convert.ToInt32(c)].num_elm].Magnitud2 = Convert.ToSingle(Convert.ToSingle(cellDestino6.Value) * Constantes.ConvertirAUnitatActual);
                    funcionesCalculoConductos.Calcular_camins(Camins, Convert.ToSingle(Constantes.ConvertirAUnitatActual), 1);
                }
                Camins.Refresh();
            }
        }

        /// <summary>
        /// Same commit as Camins_CellLeave, for when focus leaves the whole grid. It takes the
        /// value from Camins.Text and the row from the first selected cell.
        /// </summary>
        private void Camins_Leave(object sender, EventArgs e)
        {
            string cadena;
            string c = "";

            if (Camins.SelectedCells != null)
            {
                int columna = Camins.SelectedCells[0].ColumnIndex;
                int fila = Camins.SelectedCells[0].RowIndex;

                if (Constantes.Modif_cell == true)
                {
                    Constantes.Modif_cell = false;
                    DataGridViewCell cellDestino5 = Camins[columna, fila];
                    // Normalised with VCadena_Lost and stored in the first selected cell before
                    // column 1 of that row is read back as the new magnitude.
                    cellDestino5.Value = FuncionesControl.VCadena_Lost(Camins.Text);
                    DataGridViewCell cellDestino2 = Camins[0, fila];
                    cadena = cellDestino2.Value.ToString();
                    DataGridViewCell cellDestino4 = Camins[1, fila];

                    while (cadena.Length > 0)
                    {
                        c = "";
                        while (cadena.Length > 0 && cadena.Substring(0, 1) != " ")
                        {
                            c += (cadena.Substring(0, 1));
                            if (cadena.Length > 0)
                            {
                                cadena = (cadena.Substring(1, cadena.Length - 1));
                            }
                        }
                        if (cadena.Length > 0)
                        {
                            if (cadena.Length <= 3)
                            {
                                cadena = "";
                            }
                            else
                            {
                                cadena = cadena.Substring(3, cadena.Length - 3);
                            }
                        }
                    }
                    if (FuncionesControl.valid(c))
                    {
                        FuncionesGraficos.miTabla.tramo[Convert.ToInt32(c)].elm[FuncionesGraficos.miTabla.tramo[Convert.ToInt32(c)].num_elm].Magnitud2 = Convert.ToSingle(Convert.ToSingle(cellDestino4.Value) * Constantes.ConvertirAUnitatActual);
                        funcionesCalculoConductos.Calcular_camins(Camins, Convert.ToSingle(Constantes.ConvertirAUnitatActual), 1);
                    }
                    Camins.Refresh();
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        #endregion Eventos

        #region Metodos de la clase

        //         recalcular, para que siempre se ejecute al hacerlo visible.
        public void Recalcular()
        {
            if (FuncionesGraficos.miTabla.ultim_dibuixat == "ultim")
            {
                if (Constantes.material_actual != "")
                {
                    if (Constantes.H_max != 0 || Constantes.Conductes != 1)
                    {
                        if (Constantes.v_ini != 0)
                        {
                            // Inicializar DataGridView
                            funcionesInicializacion.Iniciar_Perdues(Perdues, Constantes.Unitats);
                            funcionesInicializacion.Iniciar_Camins(Camins, Constantes.Unitats, Constantes.VeurePerduaCarregaDifussors);

                            funcionesCalculoConductos.Interpretar_Taula(Perdues, Camins, Convert.ToSingle(Constantes.ConvertirAUnitatActual));
                            funcionesCalculoConductos.Calcular_Solucio(1, Perdues, Camins, Convert.ToSingle(Constantes.ConvertirAUnitatActual), Constantes.VeurePerduaCarregaDifussors);

                            // The +/- hint and the red-cell note apply only when Conductes is 1,
                            // the same case in which the key handlers allow dimension changes.
                            if (Constantes.Conductes == 1)
                            {
                                label4.Visible = true;
                                label3.Visible = true;
                            }
                            else
                            {
                                label4.Visible = false;
                                label3.Visible = false;
                            }
                            label6.Text = Constantes.material_actual;
                            milb4.Text = funcionesCalculoConductos.Calcular_SuperficieXapa();
                            Perdues.Refresh();
                            Camins.Refresh();
                            Constantes.rectan.Visible = false;
                        }
                    }
                }
                else
                {
                    // With no material chosen, the material picker is opened as a sibling MDI
                    // child and given this form.
                    escollir_materials escollirmaterials = new escollir_materials(this);
                    escollirmaterials.MdiParent = mdiform1;
                    escollirmaterials.Show();
                }
            }
        }

        // Método para imprimir la tabla de resultados
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            // The print form gets the drawing and both live grids, so it prints whatever they show
            // at that moment.
            ImprimeConducto imprimir = new ImprimeConducto(pbDibujo, Perdues, Camins);
            imprimir.Show();
        }

        #endregion Metodos de la clase

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both grids are read-only with headers hidden; the checkbox and button1 start hidden. The
        /// handlers for the grids and for the form's Activated, Deactivate, FormClosed and Load
        /// events are all attached here.
        /// </summary>
        private void InitializeComponent()
        {
            Perdues = new DataGridView();
            Camins = new DataGridView();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            checkBox1 = new CheckBox();
            groupBox1 = new GroupBox();
            label6 = new Label();
            label5 = new Label();
            groupBox2 = new GroupBox();
            milb4 = new Label();
            label7 = new Label();
            label4 = new Label();
            button1 = new Button();
            btnImprimir = new Button();
            ((System.ComponentModel.ISupportInitialize)Perdues).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Camins).BeginInit();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            SuspendLayout();
            // 
            // Perdues
            // 
            Perdues.AllowUserToAddRows = false;
            Perdues.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            Perdues.ColumnHeadersVisible = false;
            Perdues.Location = new Point(55, 26);
            Perdues.Margin = new Padding(4);
            Perdues.Name = "Perdues";
            Perdues.ReadOnly = true;
            Perdues.RowHeadersVisible = false;
            Perdues.Size = new Size(1752, 308);
            Perdues.TabIndex = 0;
            Perdues.KeyPress += new KeyPressEventHandler(Perdues_KeyPress);
            // 
            // Camins
            // 
            Camins.AllowUserToAddRows = false;
            Camins.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            Camins.ColumnHeadersVisible = false;
            Camins.Location = new Point(55, 396);
            Camins.Margin = new Padding(4);
            Camins.Name = "Camins";
            Camins.ReadOnly = true;
            Camins.RowHeadersVisible = false;
            Camins.Size = new Size(1752, 356);
            Camins.TabIndex = 1;
            Camins.CellClick += new DataGridViewCellEventHandler(Camins_CellClick);
            Camins.CellLeave += new DataGridViewCellEventHandler(Camins_CellLeave);
            Camins.KeyPress += new KeyPressEventHandler(Camins_KeyPress);
            Camins.Leave += new EventHandler(Camins_Leave);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.ForeColor = Color.Goldenrod;
            label1.Location = new Point(51, 339);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new Size(326, 17);
            label1.TabIndex = 2;
            label1.Text = "- Las dimensiones tabuladas son interiores.";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            label2.ForeColor = Color.CornflowerBlue;
            label2.Location = new Point(51, 355);
            label2.Margin = new Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new Size(361, 17);
            label2.TabIndex = 3;
            label2.Text = "- Las celdas resaltadas pueden ser modificadas.";
            label2.Click += new EventHandler(label2_Click);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            label3.ForeColor = Color.Orchid;
            label3.Location = new Point(51, 371);
            label3.Margin = new Padding(4, 0, 4, 0);
            label3.Name = "label3";
            label3.Size = new Size(823, 17);
            label3.TabIndex = 4;
            label3.Text = "- Las celdas marcadas en rojo indican tramos en los cuales no se cumple la relación 1/5 entre sus dimensiones.";
            // 
            // checkBox1
            // 
            checkBox1.AutoSize = true;
            checkBox1.BackColor = Color.MidnightBlue;
            checkBox1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            checkBox1.ForeColor = Color.Yellow;
            checkBox1.Location = new Point(55, 760);
            checkBox1.Margin = new Padding(4);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new Size(335, 21);
            checkBox1.TabIndex = 5;
            checkBox1.Text = "Añadir pérdidas de carga de los difusores";
            checkBox1.UseVisualStyleBackColor = false;
            checkBox1.Visible = false;
            checkBox1.CheckedChanged += new EventHandler(checkBox1_CheckedChanged);
            // 
            // groupBox1
            // 
            groupBox1.BackColor = SystemColors.ActiveBorder;
            groupBox1.Controls.Add(label6);
            groupBox1.Controls.Add(label5);
            groupBox1.Location = new Point(55, 789);
            groupBox1.Margin = new Padding(4);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new Padding(4);
            groupBox1.Size = new Size(532, 68);
            groupBox1.TabIndex = 6;
            groupBox1.TabStop = false;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(91, 20);
            label6.Margin = new Padding(4, 0, 4, 0);
            label6.Name = "label6";
            label6.Size = new Size(0, 17);
            label6.TabIndex = 1;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            label5.ForeColor = Color.MidnightBlue;
            label5.Location = new Point(8, 20);
            label5.Margin = new Padding(4, 0, 4, 0);
            label5.Name = "label5";
            label5.Size = new Size(71, 17);
            label5.TabIndex = 0;
            label5.Text = "Material:";
            label5.Click += new EventHandler(label5_Click);
            // 
            // groupBox2
            // 
            groupBox2.BackColor = SystemColors.ActiveBorder;
            groupBox2.Controls.Add(milb4);
            groupBox2.Controls.Add(label7);
            groupBox2.Location = new Point(595, 789);
            groupBox2.Margin = new Padding(4);
            groupBox2.Name = "groupBox2";
            groupBox2.Padding = new Padding(4);
            groupBox2.Size = new Size(413, 68);
            groupBox2.TabIndex = 7;
            groupBox2.TabStop = false;
            // 
            // milb4
            // 
            milb4.AutoSize = true;
            milb4.Location = new Point(279, 20);
            milb4.Margin = new Padding(4, 0, 4, 0);
            milb4.Name = "milb4";
            milb4.Size = new Size(0, 17);
            milb4.TabIndex = 1;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            label7.ForeColor = Color.MidnightBlue;
            label7.Location = new Point(8, 20);
            label7.Margin = new Padding(4, 0, 4, 0);
            label7.Name = "label7";
            label7.Size = new Size(253, 17);
            label7.TabIndex = 0;
            label7.Text = "Superficie de material necesario: ";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            label4.ForeColor = Color.CornflowerBlue;
            label4.Location = new Point(432, 355);
            label4.Margin = new Padding(4, 0, 4, 0);
            label4.Name = "label4";
            label4.Size = new Size(566, 17);
            label4.TabIndex = 8;
            label4.Text = "Para cambiar las dimensiones, selecione la dimensión y pulse las teclas + / -";
            // 
            // button1
            // 
            button1.Location = new Point(0, 0);
            button1.Margin = new Padding(4);
            button1.Name = "button1";
            button1.Size = new Size(100, 28);
            button1.TabIndex = 9;
            button1.Text = "button1";
            button1.UseVisualStyleBackColor = true;
            button1.Visible = false;
            button1.Click += new EventHandler(button1_Click);
            // 
            // btnImprimir
            // 
            btnImprimir.Location = new Point(1611, 789);
            btnImprimir.Margin = new Padding(4);
            btnImprimir.Name = "btnImprimir";
            btnImprimir.Size = new Size(196, 68);
            btnImprimir.TabIndex = 10;
            btnImprimir.Text = "Imprimir";
            btnImprimir.UseVisualStyleBackColor = true;
            btnImprimir.Click += new EventHandler(btnImprimir_Click);
            // 
            // Resultats
            // 
            AutoScaleDimensions = new SizeF(8f, 16f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(1823, 863);
            ControlBox = false;
            Controls.Add(btnImprimir);
            Controls.Add(button1);
            Controls.Add(label4);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Controls.Add(checkBox1);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(Camins);
            Controls.Add(Perdues);
            Margin = new Padding(4);
            Name = "Resultats";
            WindowState = FormWindowState.Maximized;
            Activated += new EventHandler(Resultats_Activated);
            Deactivate += new EventHandler(Resultats_Deactivate);
            FormClosed += new FormClosedEventHandler(Resultats_FormClosed);
            Load += new EventHandler(Resultats_Load);
            ((System.ComponentModel.ISupportInitialize)Perdues).EndInit();
            ((System.ComponentModel.ISupportInitialize)Camins).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
