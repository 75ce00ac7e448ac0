namespace Tortavel
{
    partial class DIFUS_Q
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
            this.lbCaudal = new System.Windows.Forms.Label();
            this.tbCaudal = new System.Windows.Forms.TextBox();
            this.chkFinal = new System.Windows.Forms.CheckBox();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbCaudal
            // 
            this.lbCaudal.AutoSize = true;
            this.lbCaudal.Location = new System.Drawing.Point(12, 15);
            this.lbCaudal.Name = "lbCaudal";
            this.lbCaudal.Text = "Caudal del difusor (m³/h):";
            // 
            // tbCaudal
            // 
            this.tbCaudal.Location = new System.Drawing.Point(160, 12);
            this.tbCaudal.Name = "tbCaudal";
            this.tbCaudal.Size = new System.Drawing.Size(80, 20);
            this.tbCaudal.TabIndex = 0;
            this.tbCaudal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCaudal_KeyPress);
            // 
            // chkFinal
            // 
            this.chkFinal.AutoSize = true;
            this.chkFinal.Checked = true;
            this.chkFinal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFinal.Location = new System.Drawing.Point(15, 42);
            this.chkFinal.Name = "chkFinal";
            this.chkFinal.TabIndex = 1;
            this.chkFinal.Text = "Final de tramo (el conducto no sigue)";
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(15, 200);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(130, 25);
            this.btnAceptar.TabIndex = 6;
            this.btnAceptar.Text = "Aceptar sin modelo";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(230, 200);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(80, 25);
            this.btnCancelar.TabIndex = 7;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // DIFUS_Q
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(325, 237);
            this.Controls.Add(this.lbCaudal);
            this.Controls.Add(this.tbCaudal);
            this.Controls.Add(this.chkFinal);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DIFUS_Q";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Difusor final de tramo";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbCaudal;
        public System.Windows.Forms.TextBox tbCaudal;
        public System.Windows.Forms.CheckBox chkFinal;
        public System.Windows.Forms.Button btnAceptar;
        private System.Windows.Forms.Button btnCancelar;
    }
}
