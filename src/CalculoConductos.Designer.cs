namespace Tortavel
{
    partial class CalculoConductos
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalculoConductos));
            this.gbAutoescalado = new System.Windows.Forms.GroupBox();
            this.btnMas = new System.Windows.Forms.Button();
            this.btnAutoescalado = new System.Windows.Forms.Button();
            this.btnMenos = new System.Windows.Forms.Button();
            this.gbCaudal = new System.Windows.Forms.GroupBox();
            this.tbCaudal = new System.Windows.Forms.TextBox();
            this.lbCaudal = new System.Windows.Forms.Label();
            this.btnMoverVentilador = new System.Windows.Forms.Button();
            this.btnRotarVenatilador = new System.Windows.Forms.Button();
            this.btnDeshacer = new System.Windows.Forms.Button();
            this.btnModificarRed = new System.Windows.Forms.Button();
            this.btnModificarCaudales = new System.Windows.Forms.Button();
            this.btnCalcular = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tbEscala = new System.Windows.Forms.TextBox();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnFinal = new System.Windows.Forms.Button();
            this.btn2YRecto = new System.Windows.Forms.Button();
            this.btnTrecto = new System.Windows.Forms.Button();
            this.btnY = new System.Windows.Forms.Button();
            this.btnY90 = new System.Windows.Forms.Button();
            this.btnT = new System.Windows.Forms.Button();
            this.btnCodo = new System.Windows.Forms.Button();
            this.pbDibujo = new System.Windows.Forms.PictureBox();
            this.btnRecto = new System.Windows.Forms.Button();
            this.gbAutoescalado.SuspendLayout();
            this.gbCaudal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDibujo)).BeginInit();
            this.SuspendLayout();
            // 
            // gbAutoescalado
            // 
            this.gbAutoescalado.Controls.Add(this.btnMas);
            this.gbAutoescalado.Controls.Add(this.btnAutoescalado);
            this.gbAutoescalado.Controls.Add(this.btnMenos);
            this.gbAutoescalado.Location = new System.Drawing.Point(326, 6);
            this.gbAutoescalado.Name = "gbAutoescalado";
            this.gbAutoescalado.Size = new System.Drawing.Size(253, 76);
            this.gbAutoescalado.TabIndex = 1;
            this.gbAutoescalado.TabStop = false;
            // 
            // btnMas
            // 
            this.btnMas.Location = new System.Drawing.Point(6, 19);
            this.btnMas.Name = "btnMas";
            this.btnMas.Size = new System.Drawing.Size(50, 50);
            this.btnMas.TabIndex = 4;
            this.btnMas.Text = "Zoom +";
            this.btnMas.UseVisualStyleBackColor = true;
            this.btnMas.Click += new System.EventHandler(this.btnMas_Click);
            // 
            // btnAutoescalado
            // 
            this.btnAutoescalado.Location = new System.Drawing.Point(62, 19);
            this.btnAutoescalado.Name = "btnAutoescalado";
            this.btnAutoescalado.Size = new System.Drawing.Size(129, 50);
            this.btnAutoescalado.TabIndex = 5;
            this.btnAutoescalado.Text = "AutoEscalado";
            this.btnAutoescalado.UseVisualStyleBackColor = true;
            this.btnAutoescalado.Click += new System.EventHandler(this.btnAutoescalado_Click);
            // 
            // btnMenos
            // 
            this.btnMenos.Location = new System.Drawing.Point(197, 19);
            this.btnMenos.Name = "btnMenos";
            this.btnMenos.Size = new System.Drawing.Size(50, 50);
            this.btnMenos.TabIndex = 6;
            this.btnMenos.Text = "Zoom --";
            this.btnMenos.UseVisualStyleBackColor = true;
            this.btnMenos.Click += new System.EventHandler(this.btnMenos_Click);
            // 
            // gbCaudal
            // 
            this.gbCaudal.Controls.Add(this.tbCaudal);
            this.gbCaudal.Controls.Add(this.lbCaudal);
            this.gbCaudal.Location = new System.Drawing.Point(884, 12);
            this.gbCaudal.Name = "gbCaudal";
            this.gbCaudal.Size = new System.Drawing.Size(114, 70);
            this.gbCaudal.TabIndex = 2;
            this.gbCaudal.TabStop = false;
            // 
            // tbCaudal
            // 
            this.tbCaudal.Location = new System.Drawing.Point(6, 32);
            this.tbCaudal.Name = "tbCaudal";
            this.tbCaudal.Size = new System.Drawing.Size(100, 20);
            this.tbCaudal.TabIndex = 1;
            // 
            // lbCaudal
            // 
            this.lbCaudal.AutoSize = true;
            this.lbCaudal.Location = new System.Drawing.Point(6, 16);
            this.lbCaudal.Name = "lbCaudal";
            this.lbCaudal.Size = new System.Drawing.Size(94, 13);
            this.lbCaudal.TabIndex = 0;
            this.lbCaudal.Text = "Caudal total (m³/h)";
            // 
            // btnMoverVentilador
            // 
            this.btnMoverVentilador.Location = new System.Drawing.Point(893, 113);
            this.btnMoverVentilador.Name = "btnMoverVentilador";
            this.btnMoverVentilador.Size = new System.Drawing.Size(105, 50);
            this.btnMoverVentilador.TabIndex = 4;
            this.btnMoverVentilador.Text = "Mover Ventilador";
            this.btnMoverVentilador.UseVisualStyleBackColor = true;
            this.btnMoverVentilador.Click += new System.EventHandler(this.btnMoverVentilador_Click);
            // 
            // btnRotarVenatilador
            // 
            this.btnRotarVenatilador.Location = new System.Drawing.Point(893, 169);
            this.btnRotarVenatilador.Name = "btnRotarVenatilador";
            this.btnRotarVenatilador.Size = new System.Drawing.Size(105, 50);
            this.btnRotarVenatilador.TabIndex = 5;
            this.btnRotarVenatilador.Text = "Rotar Ventilador";
            this.btnRotarVenatilador.UseVisualStyleBackColor = true;
            this.btnRotarVenatilador.Click += new System.EventHandler(this.btnRotarVenatilador_Click);
            // 
            // btnDeshacer
            // 
            this.btnDeshacer.Location = new System.Drawing.Point(893, 281);
            this.btnDeshacer.Name = "btnDeshacer";
            this.btnDeshacer.Size = new System.Drawing.Size(105, 50);
            this.btnDeshacer.TabIndex = 6;
            this.btnDeshacer.Text = "Deshacer Último";
            this.btnDeshacer.UseVisualStyleBackColor = true;
            this.btnDeshacer.Click += new System.EventHandler(this.btnDeshacer_Click);
            // 
            // btnModificarRed
            // 
            this.btnModificarRed.Location = new System.Drawing.Point(893, 337);
            this.btnModificarRed.Name = "btnModificarRed";
            this.btnModificarRed.Size = new System.Drawing.Size(105, 50);
            this.btnModificarRed.TabIndex = 7;
            this.btnModificarRed.Text = "Modificar Red";
            this.btnModificarRed.UseVisualStyleBackColor = true;
            this.btnModificarRed.Click += new System.EventHandler(this.btnModificarRed_Click);
            // 
            // btnModificarCaudales
            // 
            this.btnModificarCaudales.Location = new System.Drawing.Point(893, 393);
            this.btnModificarCaudales.Name = "btnModificarCaudales";
            this.btnModificarCaudales.Size = new System.Drawing.Size(105, 50);
            this.btnModificarCaudales.TabIndex = 8;
            this.btnModificarCaudales.Text = "Modificar Caudales";
            this.btnModificarCaudales.UseVisualStyleBackColor = true;
            this.btnModificarCaudales.Click += new System.EventHandler(this.btnModificarCaudales_Click);
            // 
            // btnCalcular
            // 
            this.btnCalcular.Location = new System.Drawing.Point(893, 505);
            this.btnCalcular.Name = "btnCalcular";
            this.btnCalcular.Size = new System.Drawing.Size(105, 50);
            this.btnCalcular.TabIndex = 9;
            this.btnCalcular.Text = "Calcular";
            this.btnCalcular.UseVisualStyleBackColor = true;
            this.btnCalcular.Click += new System.EventHandler(this.btnCalcular_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 300;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tbEscala
            // 
            this.tbEscala.Location = new System.Drawing.Point(68, 62);
            this.tbEscala.Name = "tbEscala";
            this.tbEscala.Size = new System.Drawing.Size(100, 20);
            this.tbEscala.TabIndex = 11;
            this.tbEscala.Visible = false;
            // 
            // btnImprimir
            // 
            this.btnImprimir.Location = new System.Drawing.Point(893, 561);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(105, 49);
            this.btnImprimir.TabIndex = 12;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Visible = false;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // btnFinal
            // 
            this.btnFinal.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFinal.BackgroundImage")));
            this.btnFinal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFinal.Location = new System.Drawing.Point(12, 505);
            this.btnFinal.Name = "btnFinal";
            this.btnFinal.Size = new System.Drawing.Size(50, 50);
            this.btnFinal.TabIndex = 10;
            this.btnFinal.UseVisualStyleBackColor = true;
            this.btnFinal.Click += new System.EventHandler(this.btnFinal_Click);
            // 
            // btn2YRecto
            // 
            this.btn2YRecto.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn2YRecto.BackgroundImage")));
            this.btn2YRecto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn2YRecto.Location = new System.Drawing.Point(12, 449);
            this.btn2YRecto.Name = "btn2YRecto";
            this.btn2YRecto.Size = new System.Drawing.Size(50, 50);
            this.btn2YRecto.TabIndex = 9;
            this.btn2YRecto.UseVisualStyleBackColor = true;
            this.btn2YRecto.Click += new System.EventHandler(this.btn2YRecto_Click);
            // 
            // btnTrecto
            // 
            this.btnTrecto.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTrecto.BackgroundImage")));
            this.btnTrecto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTrecto.Location = new System.Drawing.Point(12, 393);
            this.btnTrecto.Name = "btnTrecto";
            this.btnTrecto.Size = new System.Drawing.Size(50, 50);
            this.btnTrecto.TabIndex = 8;
            this.btnTrecto.UseVisualStyleBackColor = true;
            this.btnTrecto.Click += new System.EventHandler(this.btnTrecto_Click);
            // 
            // btnY
            // 
            this.btnY.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnY.BackgroundImage")));
            this.btnY.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnY.Location = new System.Drawing.Point(12, 337);
            this.btnY.Name = "btnY";
            this.btnY.Size = new System.Drawing.Size(50, 50);
            this.btnY.TabIndex = 7;
            this.btnY.UseVisualStyleBackColor = true;
            this.btnY.Click += new System.EventHandler(this.btnY_Click);
            // 
            // btnY90
            // 
            this.btnY90.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnY90.BackgroundImage")));
            this.btnY90.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnY90.Location = new System.Drawing.Point(12, 281);
            this.btnY90.Name = "btnY90";
            this.btnY90.Size = new System.Drawing.Size(50, 50);
            this.btnY90.TabIndex = 6;
            this.btnY90.UseVisualStyleBackColor = true;
            this.btnY90.Click += new System.EventHandler(this.btnY90_Click);
            // 
            // btnT
            // 
            this.btnT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnT.BackgroundImage")));
            this.btnT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnT.Location = new System.Drawing.Point(12, 225);
            this.btnT.Name = "btnT";
            this.btnT.Size = new System.Drawing.Size(50, 50);
            this.btnT.TabIndex = 5;
            this.btnT.UseVisualStyleBackColor = true;
            this.btnT.Click += new System.EventHandler(this.btnT_Click);
            // 
            // btnCodo
            // 
            this.btnCodo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCodo.BackgroundImage")));
            this.btnCodo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCodo.Location = new System.Drawing.Point(12, 169);
            this.btnCodo.Name = "btnCodo";
            this.btnCodo.Size = new System.Drawing.Size(50, 50);
            this.btnCodo.TabIndex = 4;
            this.btnCodo.UseVisualStyleBackColor = true;
            this.btnCodo.Click += new System.EventHandler(this.btnCodo_Click);
            // 
            // pbDibujo
            // 
            this.pbDibujo.BackColor = System.Drawing.Color.White;
            this.pbDibujo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbDibujo.Location = new System.Drawing.Point(68, 88);
            this.pbDibujo.Name = "pbDibujo";
            this.pbDibujo.Size = new System.Drawing.Size(819, 584);
            this.pbDibujo.TabIndex = 3;
            this.pbDibujo.TabStop = false;
            this.pbDibujo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbDibujo_MouseDown);
            this.pbDibujo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbDibujo_MouseMove);
            this.pbDibujo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbDibujo_MouseUp);
            // 
            // btnRecto
            // 
            this.btnRecto.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRecto.BackgroundImage")));
            this.btnRecto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRecto.Location = new System.Drawing.Point(12, 113);
            this.btnRecto.Name = "btnRecto";
            this.btnRecto.Size = new System.Drawing.Size(50, 50);
            this.btnRecto.TabIndex = 3;
            this.btnRecto.UseVisualStyleBackColor = true;
            this.btnRecto.Click += new System.EventHandler(this.btnRecto_Click);
            // 
            // CalculoConductos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1010, 698);
            this.ControlBox = false;
            this.Controls.Add(this.btnImprimir);
            this.Controls.Add(this.tbEscala);
            this.Controls.Add(this.btnFinal);
            this.Controls.Add(this.btn2YRecto);
            this.Controls.Add(this.btnTrecto);
            this.Controls.Add(this.btnY);
            this.Controls.Add(this.btnY90);
            this.Controls.Add(this.btnT);
            this.Controls.Add(this.btnCodo);
            this.Controls.Add(this.btnCalcular);
            this.Controls.Add(this.btnModificarCaudales);
            this.Controls.Add(this.btnModificarRed);
            this.Controls.Add(this.btnDeshacer);
            this.Controls.Add(this.btnRotarVenatilador);
            this.Controls.Add(this.btnMoverVentilador);
            this.Controls.Add(this.pbDibujo);
            this.Controls.Add(this.btnRecto);
            this.Controls.Add(this.gbCaudal);
            this.Controls.Add(this.gbAutoescalado);
            this.Name = "CalculoConductos";
            this.Text = "5";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CalculoConductos_FormClosing);
            this.Load += new System.EventHandler(this.CalculoConductos_Load);
            this.gbAutoescalado.ResumeLayout(false);
            this.gbCaudal.ResumeLayout(false);
            this.gbCaudal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDibujo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Drawing.Bitmap miBitmap; // guarda el dibujo en este bitmap
        private System.Drawing.Graphics miGrafico;
        private int situant_punt_inicial, modificant_xarxa;
        private double x0m, y0m;
        private int estat_de_color = 1;
        private System.Windows.Forms.GroupBox gbAutoescalado;
        public System.Windows.Forms.Button btnMas;
        public System.Windows.Forms.Button btnAutoescalado;
        public System.Windows.Forms.Button btnMenos;
        public System.Windows.Forms.PictureBox pbDibujo;
        public System.Windows.Forms.Button btnMoverVentilador;
        public System.Windows.Forms.Button btnRotarVenatilador;
        public System.Windows.Forms.Button btnDeshacer;
        public System.Windows.Forms.Button btnModificarRed;
        public System.Windows.Forms.Button btnModificarCaudales;
        public System.Windows.Forms.Button btnCalcular;
        private System.Windows.Forms.Button btnRecto;
        private System.Windows.Forms.Button btnFinal;
        private System.Windows.Forms.Button btn2YRecto;
        private System.Windows.Forms.Button btnTrecto;
        private System.Windows.Forms.Button btnY;
        private System.Windows.Forms.Button btnY90;
        private System.Windows.Forms.Button btnT;
        private System.Windows.Forms.Button btnCodo;
        private System.Windows.Forms.GroupBox gbCaudal;
        public System.Windows.Forms.TextBox tbCaudal;
        public System.Windows.Forms.Label lbCaudal;
        public System.Windows.Forms.Timer timer1;
        public System.Windows.Forms.TextBox tbEscala;
        private System.Windows.Forms.Button btnImprimir;
    }
}
