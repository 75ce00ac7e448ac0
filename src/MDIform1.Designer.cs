namespace Tortavel
{
    partial class MDIform1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.archivoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nuevoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.abrirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.guardarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.guardarComoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.imprimirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.salirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.seleccionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.difusoresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rejillasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.compuertasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bocasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSeleccion1 = new Tortavel.MenuSeleccion();
            this.conductosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calculoDeConductosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redDeConductosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resultadosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.opcionesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.formaDeLosConductosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.definirAlturaMáximaDeLosConductosRectangularesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.materialDeLosConductosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unidadesDePresiónToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rectangularesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.circularesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.paToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mmcaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ayudaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.informacionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.comprobarCalculosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.archivoToolStripMenuItem,
            this.seleccionToolStripMenuItem,
            this.conductosToolStripMenuItem,
            this.opcionesToolStripMenuItem,
            this.ayudaToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1024, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // archivoToolStripMenuItem
            // 
            this.archivoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nuevoToolStripMenuItem,
            this.abrirToolStripMenuItem,
            this.toolStripSeparator3,
            this.guardarToolStripMenuItem,
            this.guardarComoToolStripMenuItem,
            this.toolStripSeparator1,
            this.imprimirToolStripMenuItem,
            this.toolStripSeparator2,
            this.salirToolStripMenuItem});
            this.archivoToolStripMenuItem.Name = "archivoToolStripMenuItem";
            this.archivoToolStripMenuItem.Text = "&Archivo";
            // 
            // nuevoToolStripMenuItem
            // 
            this.nuevoToolStripMenuItem.Name = "nuevoToolStripMenuItem";
            this.nuevoToolStripMenuItem.Text = "&Nuevo";
            this.nuevoToolStripMenuItem.Click += new System.EventHandler(this.nuevoToolStripMenuItem_Click);
            // 
            // abrirToolStripMenuItem
            // 
            this.abrirToolStripMenuItem.Name = "abrirToolStripMenuItem";
            this.abrirToolStripMenuItem.Text = "&Abrir...";
            this.abrirToolStripMenuItem.Click += new System.EventHandler(this.abrirToolStripMenuItem_Click);
            // 
            // guardarToolStripMenuItem
            // 
            this.guardarToolStripMenuItem.Enabled = false;
            this.guardarToolStripMenuItem.Name = "guardarToolStripMenuItem";
            this.guardarToolStripMenuItem.Text = "&Guardar";
            this.guardarToolStripMenuItem.Click += new System.EventHandler(this.guardarToolStripMenuItem_Click);
            // 
            // guardarComoToolStripMenuItem
            // 
            this.guardarComoToolStripMenuItem.Enabled = false;
            this.guardarComoToolStripMenuItem.Name = "guardarComoToolStripMenuItem";
            this.guardarComoToolStripMenuItem.Text = "Guardar &como...";
            this.guardarComoToolStripMenuItem.Click += new System.EventHandler(this.guardarComoToolStripMenuItem_Click);
            // 
            // imprimirToolStripMenuItem
            // 
            this.imprimirToolStripMenuItem.Enabled = false;
            this.imprimirToolStripMenuItem.Name = "imprimirToolStripMenuItem";
            this.imprimirToolStripMenuItem.Text = "&Imprimir";
            this.imprimirToolStripMenuItem.Click += new System.EventHandler(this.imprimirToolStripMenuItem_Click);
            // 
            // salirToolStripMenuItem
            // 
            this.salirToolStripMenuItem.Name = "salirToolStripMenuItem";
            this.salirToolStripMenuItem.Text = "&Salir";
            this.salirToolStripMenuItem.Click += new System.EventHandler(this.salirToolStripMenuItem_Click);
            // 
            // seleccionToolStripMenuItem
            // 
            this.seleccionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.difusoresToolStripMenuItem,
            this.rejillasToolStripMenuItem,
            this.compuertasToolStripMenuItem,
            this.bocasToolStripMenuItem});
            this.seleccionToolStripMenuItem.Name = "seleccionToolStripMenuItem";
            this.seleccionToolStripMenuItem.Text = "&Selección";
            // 
            // difusoresToolStripMenuItem
            // 
            this.difusoresToolStripMenuItem.Name = "difusoresToolStripMenuItem";
            this.difusoresToolStripMenuItem.Tag = Tortavel.TipoSeleccion.Difusores;
            this.difusoresToolStripMenuItem.Text = "&Difusores";
            this.difusoresToolStripMenuItem.Click += new System.EventHandler(this.seleccionFamiliaToolStripMenuItem_Click);
            // 
            // rejillasToolStripMenuItem
            // 
            this.rejillasToolStripMenuItem.Name = "rejillasToolStripMenuItem";
            this.rejillasToolStripMenuItem.Tag = Tortavel.TipoSeleccion.Rejillas;
            this.rejillasToolStripMenuItem.Text = "&Rejillas";
            this.rejillasToolStripMenuItem.Click += new System.EventHandler(this.seleccionFamiliaToolStripMenuItem_Click);
            // 
            // compuertasToolStripMenuItem
            // 
            this.compuertasToolStripMenuItem.Name = "compuertasToolStripMenuItem";
            this.compuertasToolStripMenuItem.Tag = Tortavel.TipoSeleccion.Compuertas;
            this.compuertasToolStripMenuItem.Text = "&Compuertas";
            this.compuertasToolStripMenuItem.Click += new System.EventHandler(this.seleccionFamiliaToolStripMenuItem_Click);
            // 
            // bocasToolStripMenuItem
            // 
            this.bocasToolStripMenuItem.Name = "bocasToolStripMenuItem";
            this.bocasToolStripMenuItem.Tag = Tortavel.TipoSeleccion.Bocas;
            this.bocasToolStripMenuItem.Text = "&Bocas";
            this.bocasToolStripMenuItem.Click += new System.EventHandler(this.seleccionFamiliaToolStripMenuItem_Click);
            // 
            // menuSeleccion1
            // 
            this.menuSeleccion1.Dock = System.Windows.Forms.DockStyle.Left;
            this.menuSeleccion1.Name = "menuSeleccion1";
            this.menuSeleccion1.Visible = false;
            // 
            // conductosToolStripMenuItem
            // 
            this.conductosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.calculoDeConductosToolStripMenuItem,
            this.redDeConductosToolStripMenuItem,
            this.resultadosToolStripMenuItem});
            this.conductosToolStripMenuItem.Name = "conductosToolStripMenuItem";
            this.conductosToolStripMenuItem.Text = "&Conductos";
            // 
            // calculoDeConductosToolStripMenuItem
            // 
            this.calculoDeConductosToolStripMenuItem.Name = "calculoDeConductosToolStripMenuItem";
            this.calculoDeConductosToolStripMenuItem.Text = "&Cálculo de conductos";
            this.calculoDeConductosToolStripMenuItem.Click += new System.EventHandler(this.calculoDeConductosToolStripMenuItem_Click);
            // 
            // redDeConductosToolStripMenuItem
            // 
            this.redDeConductosToolStripMenuItem.Enabled = false;
            this.redDeConductosToolStripMenuItem.Name = "redDeConductosToolStripMenuItem";
            this.redDeConductosToolStripMenuItem.Text = "&Red de conductos";
            this.redDeConductosToolStripMenuItem.Click += new System.EventHandler(this.redDeConductosToolStripMenuItem_Click);
            // 
            // resultadosToolStripMenuItem
            // 
            this.resultadosToolStripMenuItem.Enabled = false;
            this.resultadosToolStripMenuItem.Name = "resultadosToolStripMenuItem";
            this.resultadosToolStripMenuItem.Text = "R&esultados";
            this.resultadosToolStripMenuItem.Click += new System.EventHandler(this.resultadosToolStripMenuItem_Click);
            // 
            // opcionesToolStripMenuItem
            // 
            this.opcionesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.formaDeLosConductosToolStripMenuItem,
            this.definirAlturaMáximaDeLosConductosRectangularesToolStripMenuItem,
            this.materialDeLosConductosToolStripMenuItem,
            this.unidadesDePresiónToolStripMenuItem});
            this.opcionesToolStripMenuItem.Name = "opcionesToolStripMenuItem";
            this.opcionesToolStripMenuItem.Text = "&Opciones";
            // 
            // formaDeLosConductosToolStripMenuItem
            // 
            this.formaDeLosConductosToolStripMenuItem.Enabled = false;
            this.formaDeLosConductosToolStripMenuItem.Name = "formaDeLosConductosToolStripMenuItem";
            this.formaDeLosConductosToolStripMenuItem.Text = "&Forma de los conductos";
            this.formaDeLosConductosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rectangularesToolStripMenuItem,
            this.circularesToolStripMenuItem});
            this.formaDeLosConductosToolStripMenuItem.DropDownOpening += new System.EventHandler(this.formaDeLosConductosToolStripMenuItem_DropDownOpening);
            // 
            // rectangularesToolStripMenuItem
            // 
            this.rectangularesToolStripMenuItem.Name = "rectangularesToolStripMenuItem";
            this.rectangularesToolStripMenuItem.Text = "&Rectangulares";
            this.rectangularesToolStripMenuItem.Click += new System.EventHandler(this.rectangularesToolStripMenuItem_Click);
            // 
            // circularesToolStripMenuItem
            // 
            this.circularesToolStripMenuItem.Name = "circularesToolStripMenuItem";
            this.circularesToolStripMenuItem.Text = "&Circulares";
            this.circularesToolStripMenuItem.Click += new System.EventHandler(this.circularesToolStripMenuItem_Click);
            // 
            // definirAlturaMáximaDeLosConductosRectangularesToolStripMenuItem
            // 
            this.definirAlturaMáximaDeLosConductosRectangularesToolStripMenuItem.Enabled = false;
            this.definirAlturaMáximaDeLosConductosRectangularesToolStripMenuItem.Name = "definirAlturaMáximaDeLosConductosRectangularesToolStripMenuItem";
            this.definirAlturaMáximaDeLosConductosRectangularesToolStripMenuItem.Text = "Definir altura máxima de los conductos rectangulares";
            this.definirAlturaMáximaDeLosConductosRectangularesToolStripMenuItem.Click += new System.EventHandler(this.definirAlturaMáximaDeLosConductosRectangularesToolStripMenuItem_Click);
            // 
            // materialDeLosConductosToolStripMenuItem
            // 
            this.materialDeLosConductosToolStripMenuItem.Enabled = false;
            this.materialDeLosConductosToolStripMenuItem.Name = "materialDeLosConductosToolStripMenuItem";
            this.materialDeLosConductosToolStripMenuItem.Text = "&Material de los conductos";
            this.materialDeLosConductosToolStripMenuItem.Click += new System.EventHandler(this.materialDeLosConductosToolStripMenuItem_Click);
            // 
            // unidadesDePresiónToolStripMenuItem
            // 
            this.unidadesDePresiónToolStripMenuItem.Enabled = false;
            this.unidadesDePresiónToolStripMenuItem.Name = "unidadesDePresiónToolStripMenuItem";
            this.unidadesDePresiónToolStripMenuItem.Text = "&Unidades de presión";
            this.unidadesDePresiónToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.paToolStripMenuItem,
            this.mmcaToolStripMenuItem});
            this.unidadesDePresiónToolStripMenuItem.DropDownOpening += new System.EventHandler(this.unidadesDePresiónToolStripMenuItem_DropDownOpening);
            // 
            // paToolStripMenuItem
            // 
            this.paToolStripMenuItem.Name = "paToolStripMenuItem";
            this.paToolStripMenuItem.Text = "&Pa";
            this.paToolStripMenuItem.Click += new System.EventHandler(this.paToolStripMenuItem_Click);
            // 
            // mmcaToolStripMenuItem
            // 
            this.mmcaToolStripMenuItem.Name = "mmcaToolStripMenuItem";
            this.mmcaToolStripMenuItem.Text = "&mm.c.a.";
            this.mmcaToolStripMenuItem.Click += new System.EventHandler(this.mmcaToolStripMenuItem_Click);
            // 
            // ayudaToolStripMenuItem
            // 
            this.ayudaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.informacionToolStripMenuItem,
            this.comprobarCalculosToolStripMenuItem});
            this.ayudaToolStripMenuItem.Name = "ayudaToolStripMenuItem";
            this.ayudaToolStripMenuItem.Text = "A&yuda";
            // 
            // informacionToolStripMenuItem
            // 
            this.informacionToolStripMenuItem.Name = "informacionToolStripMenuItem";
            this.informacionToolStripMenuItem.Text = "&Información";
            this.informacionToolStripMenuItem.Click += new System.EventHandler(this.informacionToolStripMenuItem_Click);
            // 
            // comprobarCalculosToolStripMenuItem
            // 
            this.comprobarCalculosToolStripMenuItem.Name = "comprobarCalculosToolStripMenuItem";
            this.comprobarCalculosToolStripMenuItem.Text = "&Comprobar cálculos";
            this.comprobarCalculosToolStripMenuItem.Click += new System.EventHandler(this.comprobarCalculosToolStripMenuItem_Click);
            // 
            // MDIform1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.menuSeleccion1);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MDIform1";
            this.Text = "Tortavel";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem archivoToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem nuevoToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem abrirToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        public System.Windows.Forms.ToolStripMenuItem guardarToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem guardarComoToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        public System.Windows.Forms.ToolStripMenuItem imprimirToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem salirToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem seleccionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem difusoresToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rejillasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem compuertasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bocasToolStripMenuItem;
        private Tortavel.MenuSeleccion menuSeleccion1;
        private System.Windows.Forms.ToolStripMenuItem conductosToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem calculoDeConductosToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem redDeConductosToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem resultadosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem opcionesToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem formaDeLosConductosToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem definirAlturaMáximaDeLosConductosRectangularesToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem materialDeLosConductosToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem unidadesDePresiónToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem rectangularesToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem circularesToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem paToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem mmcaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ayudaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem informacionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem comprobarCalculosToolStripMenuItem;
    }
}
