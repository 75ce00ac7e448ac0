namespace Tortavel
{
    partial class DatosCaracteristicas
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatosCaracteristicas));
            this.lbProducto = new System.Windows.Forms.Label();
            this.lbDescripcion = new System.Windows.Forms.Label();
            this.lbCaudal = new System.Windows.Forms.Label();
            this.gridDatos = new System.Windows.Forms.DataGridView();
            this.cbResolucion = new System.Windows.Forms.CheckBox();
            this.gbTipoGrafico = new System.Windows.Forms.GroupBox();
            this.rbRuido = new System.Windows.Forms.RadioButton();
            this.rbAlcance = new System.Windows.Forms.RadioButton();
            this.rbPresion = new System.Windows.Forms.RadioButton();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.pbGrafico3 = new System.Windows.Forms.PictureBox();
            this.pbGrafico2 = new System.Windows.Forms.PictureBox();
            this.pbGrafico1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridDatos)).BeginInit();
            this.gbTipoGrafico.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbGrafico3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbGrafico2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbGrafico1)).BeginInit();
            this.SuspendLayout();
            // 
            // lbProducto
            // 
            this.lbProducto.AutoSize = true;
            this.lbProducto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbProducto.Location = new System.Drawing.Point(12, 9);
            this.lbProducto.Name = "lbProducto";
            this.lbProducto.Size = new System.Drawing.Size(83, 16);
            this.lbProducto.TabIndex = 0;
            this.lbProducto.Text = "lbProducto";
            // 
            // lbDescripcion
            // 
            this.lbDescripcion.AutoSize = true;
            this.lbDescripcion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDescripcion.Location = new System.Drawing.Point(12, 22);
            this.lbDescripcion.Name = "lbDescripcion";
            this.lbDescripcion.Size = new System.Drawing.Size(104, 16);
            this.lbDescripcion.TabIndex = 1;
            this.lbDescripcion.Text = "lbDescripcion";
            // 
            // lbCaudal
            // 
            this.lbCaudal.AutoSize = true;
            this.lbCaudal.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbCaudal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbCaudal.Location = new System.Drawing.Point(12, 35);
            this.lbCaudal.Name = "lbCaudal";
            this.lbCaudal.Size = new System.Drawing.Size(50, 15);
            this.lbCaudal.TabIndex = 2;
            this.lbCaudal.Text = "lbCaudal";
            // 
            // gridDatos
            // 
            this.gridDatos.AllowUserToAddRows = false;
            this.gridDatos.CausesValidation = false;
            this.gridDatos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridDatos.ColumnHeadersVisible = false;
            this.gridDatos.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridDatos.Enabled = false;
            this.gridDatos.EnableHeadersVisualStyles = false;
            this.gridDatos.Location = new System.Drawing.Point(12, 51);
            this.gridDatos.MultiSelect = false;
            this.gridDatos.Name = "gridDatos";
            this.gridDatos.ReadOnly = true;
            this.gridDatos.RowHeadersVisible = false;
            this.gridDatos.Size = new System.Drawing.Size(240, 150);
            this.gridDatos.TabIndex = 3;
            // 
            // cbResolucion
            // 
            this.cbResolucion.AutoSize = true;
            this.cbResolucion.Location = new System.Drawing.Point(12, 456);
            this.cbResolucion.Name = "cbResolucion";
            this.cbResolucion.Size = new System.Drawing.Size(117, 17);
            this.cbResolucion.TabIndex = 4;
            this.cbResolucion.Text = "Resolución máxima";
            this.cbResolucion.UseVisualStyleBackColor = true;
            this.cbResolucion.Visible = false;
            this.cbResolucion.CheckedChanged += new System.EventHandler(this.cbResolucion_CheckedChanged);
            // 
            // gbTipoGrafico
            // 
            this.gbTipoGrafico.Controls.Add(this.rbRuido);
            this.gbTipoGrafico.Controls.Add(this.rbAlcance);
            this.gbTipoGrafico.Controls.Add(this.rbPresion);
            this.gbTipoGrafico.Location = new System.Drawing.Point(258, 64);
            this.gbTipoGrafico.Name = "gbTipoGrafico";
            this.gbTipoGrafico.Size = new System.Drawing.Size(212, 126);
            this.gbTipoGrafico.TabIndex = 6;
            this.gbTipoGrafico.TabStop = false;
            // 
            // rbRuido
            // 
            this.rbRuido.AutoSize = true;
            this.rbRuido.Location = new System.Drawing.Point(6, 81);
            this.rbRuido.Name = "rbRuido";
            this.rbRuido.Size = new System.Drawing.Size(158, 17);
            this.rbRuido.TabIndex = 2;
            this.rbRuido.TabStop = true;
            this.rbRuido.Text = "Ruido(dB(A)) - Caudal (m³/h)";
            this.rbRuido.UseVisualStyleBackColor = true;
            this.rbRuido.CheckedChanged += new System.EventHandler(this.rbRuido_CheckedChanged);
            // 
            // rbAlcance
            // 
            this.rbAlcance.AutoSize = true;
            this.rbAlcance.Location = new System.Drawing.Point(6, 58);
            this.rbAlcance.Name = "rbAlcance";
            this.rbAlcance.Size = new System.Drawing.Size(148, 17);
            this.rbAlcance.TabIndex = 1;
            this.rbAlcance.TabStop = true;
            this.rbAlcance.Text = "Alcance(m) - Caudal(m³/h)";
            this.rbAlcance.UseVisualStyleBackColor = true;
            this.rbAlcance.Click += new System.EventHandler(this.rbAlcance_Click);
            // 
            // rbPresion
            // 
            this.rbPresion.AutoSize = true;
            this.rbPresion.Location = new System.Drawing.Point(6, 32);
            this.rbPresion.Name = "rbPresion";
            this.rbPresion.Size = new System.Drawing.Size(173, 17);
            this.rbPresion.TabIndex = 0;
            this.rbPresion.TabStop = true;
            this.rbPresion.Text = "Presión(Pa) - Caudal(m³/h)";
            this.rbPresion.UseVisualStyleBackColor = true;
            this.rbPresion.CheckedChanged += new System.EventHandler(this.rbPresion_CheckedChanged);
            this.rbPresion.Click += new System.EventHandler(this.rbPresion_Click);
            // 
            // btnImprimir
            // 
            this.btnImprimir.Location = new System.Drawing.Point(476, 167);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(87, 23);
            this.btnImprimir.TabIndex = 10;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // pbGrafico3
            // 
            this.pbGrafico3.BackColor = System.Drawing.Color.White;
            this.pbGrafico3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbGrafico3.Location = new System.Drawing.Point(13, 207);
            this.pbGrafico3.Name = "pbGrafico3";
            this.pbGrafico3.Size = new System.Drawing.Size(603, 243);
            this.pbGrafico3.TabIndex = 12;
            this.pbGrafico3.TabStop = false;
            // 
            // pbGrafico2
            // 
            this.pbGrafico2.BackColor = System.Drawing.Color.White;
            this.pbGrafico2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbGrafico2.Location = new System.Drawing.Point(12, 207);
            this.pbGrafico2.Name = "pbGrafico2";
            this.pbGrafico2.Size = new System.Drawing.Size(603, 243);
            this.pbGrafico2.TabIndex = 11;
            this.pbGrafico2.TabStop = false;
            // 
            // pbGrafico1
            // 
            this.pbGrafico1.BackColor = System.Drawing.Color.White;
            this.pbGrafico1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbGrafico1.Location = new System.Drawing.Point(12, 207);
            this.pbGrafico1.Name = "pbGrafico1";
            this.pbGrafico1.Size = new System.Drawing.Size(603, 243);
            this.pbGrafico1.TabIndex = 5;
            this.pbGrafico1.TabStop = false;
            // 
            // DatosCaracteristicas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(627, 485);
            this.Controls.Add(this.pbGrafico3);
            this.Controls.Add(this.pbGrafico2);
            this.Controls.Add(this.btnImprimir);
            this.Controls.Add(this.gbTipoGrafico);
            this.Controls.Add(this.pbGrafico1);
            this.Controls.Add(this.cbResolucion);
            this.Controls.Add(this.gridDatos);
            this.Controls.Add(this.lbCaudal);
            this.Controls.Add(this.lbDescripcion);
            this.Controls.Add(this.lbProducto);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DatosCaracteristicas";
            this.Text = "Características";
            this.Load += new System.EventHandler(this.DatosCaracteristicas_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridDatos)).EndInit();
            this.gbTipoGrafico.ResumeLayout(false);
            this.gbTipoGrafico.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbGrafico3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbGrafico2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbGrafico1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbProducto;
        private System.Windows.Forms.Label lbDescripcion;
        private System.Windows.Forms.Label lbCaudal;
        private System.Windows.Forms.DataGridView gridDatos;
        private System.Windows.Forms.CheckBox cbResolucion;
        private System.Windows.Forms.PictureBox pbGrafico1;
        private System.Windows.Forms.GroupBox gbTipoGrafico;
        private System.Windows.Forms.RadioButton rbRuido;
        private System.Windows.Forms.RadioButton rbAlcance;
        private System.Windows.Forms.RadioButton rbPresion;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.PictureBox pbGrafico2;
        private System.Windows.Forms.PictureBox pbGrafico3;
    }
}
