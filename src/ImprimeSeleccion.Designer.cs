namespace Tortavel
{
    partial class ImprimeSeleccion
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImprimeSeleccion));
            this.lbDatos = new System.Windows.Forms.Label();
            this.lbEmpresa = new System.Windows.Forms.Label();
            this.lbTelefono = new System.Windows.Forms.Label();
            this.lbDirección = new System.Windows.Forms.Label();
            this.lbPoblacion = new System.Windows.Forms.Label();
            this.lbReferente = new System.Windows.Forms.Label();
            this.lbFax = new System.Windows.Forms.Label();
            this.lbCP = new System.Windows.Forms.Label();
            this.btnBorrar = new System.Windows.Forms.Button();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.tbEmpresa = new System.Windows.Forms.TextBox();
            this.tbTelefono = new System.Windows.Forms.TextBox();
            this.tbFax = new System.Windows.Forms.TextBox();
            this.tbReferente = new System.Windows.Forms.TextBox();
            this.tbCP = new System.Windows.Forms.TextBox();
            this.tbPoblacion = new System.Windows.Forms.TextBox();
            this.tbDireccion = new System.Windows.Forms.TextBox();
            this.tbEmail = new System.Windows.Forms.TextBox();
            this.lbEmail = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbDatos
            // 
            this.lbDatos.AutoSize = true;
            this.lbDatos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDatos.Location = new System.Drawing.Point(12, 13);
            this.lbDatos.Name = "lbDatos";
            this.lbDatos.Size = new System.Drawing.Size(130, 13);
            this.lbDatos.TabIndex = 0;
            this.lbDatos.Text = "DATOS DEL PROYECTO";
            // 
            // lbEmpresa
            // 
            this.lbEmpresa.AutoSize = true;
            this.lbEmpresa.Location = new System.Drawing.Point(12, 49);
            this.lbEmpresa.Name = "lbEmpresa";
            this.lbEmpresa.Size = new System.Drawing.Size(51, 13);
            this.lbEmpresa.TabIndex = 1;
            this.lbEmpresa.Text = "Empresa:";
            // 
            // lbTelefono
            // 
            this.lbTelefono.AutoSize = true;
            this.lbTelefono.Location = new System.Drawing.Point(12, 122);
            this.lbTelefono.Name = "lbTelefono";
            this.lbTelefono.Size = new System.Drawing.Size(55, 13);
            this.lbTelefono.TabIndex = 2;
            this.lbTelefono.Text = "Teléfono: ";
            // 
            // lbDirección
            // 
            this.lbDirección.AutoSize = true;
            this.lbDirección.Location = new System.Drawing.Point(12, 73);
            this.lbDirección.Name = "lbDirección";
            this.lbDirección.Size = new System.Drawing.Size(55, 13);
            this.lbDirección.TabIndex = 3;
            this.lbDirección.Text = "Dirección:";
            // 
            // lbPoblacion
            // 
            this.lbPoblacion.AutoSize = true;
            this.lbPoblacion.Location = new System.Drawing.Point(12, 97);
            this.lbPoblacion.Name = "lbPoblacion";
            this.lbPoblacion.Size = new System.Drawing.Size(60, 13);
            this.lbPoblacion.TabIndex = 4;
            this.lbPoblacion.Text = "Población: ";
            // 
            // lbReferente
            // 
            this.lbReferente.AutoSize = true;
            this.lbReferente.Location = new System.Drawing.Point(12, 172);
            this.lbReferente.Name = "lbReferente";
            this.lbReferente.Size = new System.Drawing.Size(66, 13);
            this.lbReferente.TabIndex = 5;
            this.lbReferente.Text = "Referente a:";
            // 
            // lbFax
            // 
            this.lbFax.AutoSize = true;
            this.lbFax.Location = new System.Drawing.Point(281, 121);
            this.lbFax.Name = "lbFax";
            this.lbFax.Size = new System.Drawing.Size(27, 13);
            this.lbFax.TabIndex = 6;
            this.lbFax.Text = "Fax:";
            this.lbFax.Visible = false;
            // 
            // lbCP
            // 
            this.lbCP.AutoSize = true;
            this.lbCP.Location = new System.Drawing.Point(278, 97);
            this.lbCP.Name = "lbCP";
            this.lbCP.Size = new System.Drawing.Size(30, 13);
            this.lbCP.TabIndex = 7;
            this.lbCP.Text = "C.P.:";
            // 
            // btnBorrar
            // 
            this.btnBorrar.Location = new System.Drawing.Point(221, 9);
            this.btnBorrar.Name = "btnBorrar";
            this.btnBorrar.Size = new System.Drawing.Size(193, 22);
            this.btnBorrar.TabIndex = 9;
            this.btnBorrar.Text = "Borrar datos";
            this.btnBorrar.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnBorrar.UseVisualStyleBackColor = true;
            this.btnBorrar.Click += new System.EventHandler(this.btnBorrar_Click);
            // 
            // btnImprimir
            // 
            this.btnImprimir.Location = new System.Drawing.Point(435, 5);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(92, 30);
            this.btnImprimir.TabIndex = 7;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(435, 39);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(92, 31);
            this.btnCancelar.TabIndex = 8;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // tbEmpresa
            // 
            this.tbEmpresa.Location = new System.Drawing.Point(84, 45);
            this.tbEmpresa.Name = "tbEmpresa";
            this.tbEmpresa.Size = new System.Drawing.Size(330, 20);
            this.tbEmpresa.TabIndex = 0;
            // 
            // tbTelefono
            // 
            this.tbTelefono.Location = new System.Drawing.Point(84, 118);
            this.tbTelefono.Name = "tbTelefono";
            this.tbTelefono.Size = new System.Drawing.Size(330, 20);
            this.tbTelefono.TabIndex = 4;
            // 
            // tbFax
            // 
            this.tbFax.Location = new System.Drawing.Point(314, 118);
            this.tbFax.Name = "tbFax";
            this.tbFax.Size = new System.Drawing.Size(100, 20);
            this.tbFax.TabIndex = 3;
            this.tbFax.Visible = false;
            // 
            // tbReferente
            // 
            this.tbReferente.Location = new System.Drawing.Point(84, 168);
            this.tbReferente.Name = "tbReferente";
            this.tbReferente.Size = new System.Drawing.Size(330, 20);
            this.tbReferente.TabIndex = 6;
            // 
            // tbCP
            // 
            this.tbCP.Location = new System.Drawing.Point(314, 93);
            this.tbCP.Name = "tbCP";
            this.tbCP.Size = new System.Drawing.Size(100, 20);
            this.tbCP.TabIndex = 3;
            // 
            // tbPoblacion
            // 
            this.tbPoblacion.Location = new System.Drawing.Point(84, 93);
            this.tbPoblacion.Name = "tbPoblacion";
            this.tbPoblacion.Size = new System.Drawing.Size(191, 20);
            this.tbPoblacion.TabIndex = 2;
            // 
            // tbDireccion
            // 
            this.tbDireccion.Location = new System.Drawing.Point(84, 69);
            this.tbDireccion.Name = "tbDireccion";
            this.tbDireccion.Size = new System.Drawing.Size(330, 20);
            this.tbDireccion.TabIndex = 1;
            // 
            // tbEmail
            // 
            this.tbEmail.Location = new System.Drawing.Point(84, 143);
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new System.Drawing.Size(330, 20);
            this.tbEmail.TabIndex = 5;
            // 
            // lbEmail
            // 
            this.lbEmail.AutoSize = true;
            this.lbEmail.Location = new System.Drawing.Point(12, 147);
            this.lbEmail.Name = "lbEmail";
            this.lbEmail.Size = new System.Drawing.Size(35, 13);
            this.lbEmail.TabIndex = 42;
            this.lbEmail.Text = "Email:";
            // 
            // ImprimeSeleccion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(531, 213);
            this.Controls.Add(this.tbEmail);
            this.Controls.Add(this.lbEmail);
            this.Controls.Add(this.tbDireccion);
            this.Controls.Add(this.tbPoblacion);
            this.Controls.Add(this.tbCP);
            this.Controls.Add(this.tbReferente);
            this.Controls.Add(this.tbFax);
            this.Controls.Add(this.tbTelefono);
            this.Controls.Add(this.tbEmpresa);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnImprimir);
            this.Controls.Add(this.btnBorrar);
            this.Controls.Add(this.lbCP);
            this.Controls.Add(this.lbFax);
            this.Controls.Add(this.lbReferente);
            this.Controls.Add(this.lbPoblacion);
            this.Controls.Add(this.lbDirección);
            this.Controls.Add(this.lbTelefono);
            this.Controls.Add(this.lbEmpresa);
            this.Controls.Add(this.lbDatos);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ImprimeSeleccion";
            this.Text = "Imprimir";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbDatos;
        private System.Windows.Forms.Label lbEmpresa;
        private System.Windows.Forms.Label lbTelefono;
        private System.Windows.Forms.Label lbDirección;
        private System.Windows.Forms.Label lbPoblacion;
        private System.Windows.Forms.Label lbReferente;
        private System.Windows.Forms.Label lbFax;
        private System.Windows.Forms.Label lbCP;
        private System.Windows.Forms.Button btnBorrar;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.TextBox tbEmpresa;
        private System.Windows.Forms.TextBox tbTelefono;
        private System.Windows.Forms.TextBox tbFax;
        private System.Windows.Forms.TextBox tbReferente;
        private System.Windows.Forms.TextBox tbCP;
        private System.Windows.Forms.TextBox tbPoblacion;
        private System.Windows.Forms.TextBox tbDireccion;
        private System.Windows.Forms.TextBox tbEmail;
        private System.Windows.Forms.Label lbEmail;
    }
}
