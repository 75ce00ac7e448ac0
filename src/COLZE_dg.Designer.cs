namespace Tortavel
{
    partial class COLZE_dg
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
            this.gbGiro = new System.Windows.Forms.GroupBox();
            this.rb90Izquierda = new System.Windows.Forms.RadioButton();
            this.rb90Derecha = new System.Windows.Forms.RadioButton();
            this.rb45Izquierda = new System.Windows.Forms.RadioButton();
            this.rb45Derecha = new System.Windows.Forms.RadioButton();
            this.lbRadio = new System.Windows.Forms.Label();
            this.tbRadio = new System.Windows.Forms.TextBox();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.gbGiro.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbGiro
            // 
            this.gbGiro.Controls.Add(this.rb90Izquierda);
            this.gbGiro.Controls.Add(this.rb90Derecha);
            this.gbGiro.Controls.Add(this.rb45Izquierda);
            this.gbGiro.Controls.Add(this.rb45Derecha);
            this.gbGiro.Location = new System.Drawing.Point(12, 8);
            this.gbGiro.Name = "gbGiro";
            this.gbGiro.Size = new System.Drawing.Size(236, 72);
            this.gbGiro.TabIndex = 0;
            this.gbGiro.TabStop = false;
            this.gbGiro.Text = "Giro";
            // 
            // rb90Izquierda
            // 
            this.rb90Izquierda.AutoSize = true;
            this.rb90Izquierda.Checked = true;
            this.rb90Izquierda.Location = new System.Drawing.Point(10, 20);
            this.rb90Izquierda.Name = "rb90Izquierda";
            this.rb90Izquierda.TabIndex = 0;
            this.rb90Izquierda.TabStop = true;
            this.rb90Izquierda.Text = "90° izquierda";
            // 
            // rb90Derecha
            // 
            this.rb90Derecha.AutoSize = true;
            this.rb90Derecha.Location = new System.Drawing.Point(120, 20);
            this.rb90Derecha.Name = "rb90Derecha";
            this.rb90Derecha.TabIndex = 1;
            this.rb90Derecha.Text = "90° derecha";
            // 
            // rb45Izquierda
            // 
            this.rb45Izquierda.AutoSize = true;
            this.rb45Izquierda.Location = new System.Drawing.Point(10, 44);
            this.rb45Izquierda.Name = "rb45Izquierda";
            this.rb45Izquierda.TabIndex = 2;
            this.rb45Izquierda.Text = "45° izquierda";
            // 
            // rb45Derecha
            // 
            this.rb45Derecha.AutoSize = true;
            this.rb45Derecha.Location = new System.Drawing.Point(120, 44);
            this.rb45Derecha.Name = "rb45Derecha";
            this.rb45Derecha.TabIndex = 3;
            this.rb45Derecha.Text = "45° derecha";
            // 
            // lbRadio
            // 
            this.lbRadio.AutoSize = true;
            this.lbRadio.Location = new System.Drawing.Point(12, 93);
            this.lbRadio.Name = "lbRadio";
            this.lbRadio.Text = "Radio de giro (r/W):";
            // 
            // tbRadio
            // 
            this.tbRadio.Location = new System.Drawing.Point(150, 90);
            this.tbRadio.Name = "tbRadio";
            this.tbRadio.Size = new System.Drawing.Size(60, 20);
            this.tbRadio.TabIndex = 1;
            this.tbRadio.Text = "1";
            this.tbRadio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(FuncionesControl.FiltroNumero_KeyPress);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(40, 124);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(80, 25);
            this.btnAceptar.TabIndex = 2;
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(130, 124);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(80, 25);
            this.btnCancelar.TabIndex = 3;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // COLZE_dg
            // 
            this.AcceptButton = this.btnAceptar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(260, 160);
            this.Controls.Add(this.gbGiro);
            this.Controls.Add(this.lbRadio);
            this.Controls.Add(this.tbRadio);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "COLZE_dg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Codo";
            this.TopMost = true;
            this.gbGiro.ResumeLayout(false);
            this.gbGiro.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox gbGiro;
        public System.Windows.Forms.RadioButton rb90Izquierda;
        public System.Windows.Forms.RadioButton rb90Derecha;
        public System.Windows.Forms.RadioButton rb45Izquierda;
        public System.Windows.Forms.RadioButton rb45Derecha;
        private System.Windows.Forms.Label lbRadio;
        public System.Windows.Forms.TextBox tbRadio;
        public System.Windows.Forms.Button btnAceptar;
        private System.Windows.Forms.Button btnCancelar;
    }
}
