namespace Tortavel
{
    partial class DERIV_dg90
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
            this.gbLado = new System.Windows.Forms.GroupBox();
            this.rbIzquierda = new System.Windows.Forms.RadioButton();
            this.rbDerecha = new System.Windows.Forms.RadioButton();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.gbLado.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbLado
            // 
            this.gbLado.Controls.Add(this.rbIzquierda);
            this.gbLado.Controls.Add(this.rbDerecha);
            this.gbLado.Location = new System.Drawing.Point(12, 8);
            this.gbLado.Name = "gbLado";
            this.gbLado.Size = new System.Drawing.Size(236, 48);
            this.gbLado.TabIndex = 0;
            this.gbLado.TabStop = false;
            this.gbLado.Text = "Derivación a 90°";
            // 
            // rbIzquierda
            // 
            this.rbIzquierda.AutoSize = true;
            this.rbIzquierda.Checked = true;
            this.rbIzquierda.Location = new System.Drawing.Point(10, 20);
            this.rbIzquierda.Name = "rbIzquierda";
            this.rbIzquierda.TabIndex = 0;
            this.rbIzquierda.TabStop = true;
            this.rbIzquierda.Text = "A la izquierda";
            // 
            // rbDerecha
            // 
            this.rbDerecha.AutoSize = true;
            this.rbDerecha.Location = new System.Drawing.Point(120, 20);
            this.rbDerecha.Name = "rbDerecha";
            this.rbDerecha.TabIndex = 1;
            this.rbDerecha.Text = "A la derecha";
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(40, 66);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(80, 25);
            this.btnAceptar.TabIndex = 1;
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(130, 66);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(80, 25);
            this.btnCancelar.TabIndex = 2;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // DERIV_dg90
            // 
            this.AcceptButton = this.btnAceptar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(260, 102);
            this.Controls.Add(this.gbLado);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DERIV_dg90";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Derivación simple a 90°";
            this.TopMost = true;
            this.gbLado.ResumeLayout(false);
            this.gbLado.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox gbLado;
        public System.Windows.Forms.RadioButton rbIzquierda;
        public System.Windows.Forms.RadioButton rbDerecha;
        public System.Windows.Forms.Button btnAceptar;
        private System.Windows.Forms.Button btnCancelar;
    }
}
