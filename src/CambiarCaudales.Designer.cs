namespace Tortavel
{
    partial class CambiarCaudales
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
            this.dgvCaudales = new System.Windows.Forms.DataGridView();
            this.lbCaudalTotal = new System.Windows.Forms.Label();
            this.tbCaudalTotal = new System.Windows.Forms.TextBox();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCaudales)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvCaudales
            // 
            this.dgvCaudales.AllowUserToAddRows = false;
            this.dgvCaudales.AllowUserToDeleteRows = false;
            this.dgvCaudales.AllowUserToResizeRows = false;
            this.dgvCaudales.ColumnHeadersVisible = false;
            this.dgvCaudales.Location = new System.Drawing.Point(12, 12);
            this.dgvCaudales.Name = "dgvCaudales";
            this.dgvCaudales.RowHeadersVisible = false;
            this.dgvCaudales.Size = new System.Drawing.Size(480, 260);
            this.dgvCaudales.TabIndex = 0;
            this.dgvCaudales.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCaudales_CellEndEdit);
            this.dgvCaudales.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvCaudales_EditingControlShowing);
            // 
            // lbCaudalTotal
            // 
            this.lbCaudalTotal.AutoSize = true;
            this.lbCaudalTotal.Location = new System.Drawing.Point(12, 287);
            this.lbCaudalTotal.Name = "lbCaudalTotal";
            this.lbCaudalTotal.Text = "Caudal total (m³/h):";
            // 
            // tbCaudalTotal
            // 
            this.tbCaudalTotal.Location = new System.Drawing.Point(130, 284);
            this.tbCaudalTotal.Name = "tbCaudalTotal";
            this.tbCaudalTotal.Size = new System.Drawing.Size(80, 20);
            this.tbCaudalTotal.TabIndex = 1;
            this.tbCaudalTotal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(FuncionesControl.FiltroNumero_KeyPress);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(320, 282);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(80, 25);
            this.btnAceptar.TabIndex = 2;
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(410, 282);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(80, 25);
            this.btnCancelar.TabIndex = 3;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // CambiarCaudales
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(504, 318);
            this.Controls.Add(this.dgvCaudales);
            this.Controls.Add(this.lbCaudalTotal);
            this.Controls.Add(this.tbCaudalTotal);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CambiarCaudales";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Modificar caudales";
            this.Load += new System.EventHandler(this.CambiarCaudales_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCaudales)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.DataGridView dgvCaudales;
        private System.Windows.Forms.Label lbCaudalTotal;
        public System.Windows.Forms.TextBox tbCaudalTotal;
        public System.Windows.Forms.Button btnAceptar;
        private System.Windows.Forms.Button btnCancelar;
    }
}
