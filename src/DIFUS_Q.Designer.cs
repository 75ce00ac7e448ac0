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
            this.gbModelo = new System.Windows.Forms.GroupBox();
            this.cbFamilia = new System.Windows.Forms.ComboBox();
            this.cbModelo = new System.Windows.Forms.ComboBox();
            this.btnSeleccionar = new System.Windows.Forms.Button();
            this.btnCaracteristicas = new System.Windows.Forms.Button();
            this.btnCatalogo = new System.Windows.Forms.Button();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.gbModelo.SuspendLayout();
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
            this.tbCaudal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(FuncionesControl.FiltroNumero_KeyPress);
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
            // gbModelo
            // 
            this.gbModelo.Controls.Add(this.cbFamilia);
            this.gbModelo.Controls.Add(this.cbModelo);
            this.gbModelo.Controls.Add(this.btnSeleccionar);
            this.gbModelo.Controls.Add(this.btnCaracteristicas);
            this.gbModelo.Controls.Add(this.btnCatalogo);
            this.gbModelo.Location = new System.Drawing.Point(12, 66);
            this.gbModelo.Name = "gbModelo";
            this.gbModelo.Size = new System.Drawing.Size(300, 122);
            this.gbModelo.TabIndex = 2;
            this.gbModelo.TabStop = false;
            this.gbModelo.Text = "Modelo";
            // 
            // cbFamilia
            // 
            this.cbFamilia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFamilia.Items.AddRange(new object[] {
            "Difusores",
            "Rejillas",
            "Bocas",
            "Compuertas"});
            this.cbFamilia.Location = new System.Drawing.Point(10, 20);
            this.cbFamilia.Name = "cbFamilia";
            this.cbFamilia.Size = new System.Drawing.Size(130, 21);
            this.cbFamilia.TabIndex = 0;
            this.cbFamilia.SelectedIndexChanged += new System.EventHandler(this.cbFamilia_SelectedIndexChanged);
            // 
            // cbModelo
            // 
            this.cbModelo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbModelo.DropDownWidth = 360;
            this.cbModelo.Location = new System.Drawing.Point(10, 50);
            this.cbModelo.Name = "cbModelo";
            this.cbModelo.Size = new System.Drawing.Size(280, 21);
            this.cbModelo.TabIndex = 1;
            // 
            // btnSeleccionar
            // 
            this.btnSeleccionar.Location = new System.Drawing.Point(10, 84);
            this.btnSeleccionar.Name = "btnSeleccionar";
            this.btnSeleccionar.Size = new System.Drawing.Size(88, 25);
            this.btnSeleccionar.TabIndex = 2;
            this.btnSeleccionar.Text = "Seleccionar...";
            this.btnSeleccionar.UseVisualStyleBackColor = true;
            this.btnSeleccionar.Click += new System.EventHandler(this.btnSeleccionar_Click);
            // 
            // btnCaracteristicas
            // 
            this.btnCaracteristicas.Location = new System.Drawing.Point(104, 84);
            this.btnCaracteristicas.Name = "btnCaracteristicas";
            this.btnCaracteristicas.Size = new System.Drawing.Size(98, 25);
            this.btnCaracteristicas.TabIndex = 3;
            this.btnCaracteristicas.Text = "Características...";
            this.btnCaracteristicas.UseVisualStyleBackColor = true;
            this.btnCaracteristicas.Click += new System.EventHandler(this.btnCaracteristicas_Click);
            // 
            // btnCatalogo
            // 
            this.btnCatalogo.Location = new System.Drawing.Point(208, 84);
            this.btnCatalogo.Name = "btnCatalogo";
            this.btnCatalogo.Size = new System.Drawing.Size(82, 25);
            this.btnCatalogo.TabIndex = 4;
            this.btnCatalogo.Text = "Catálogo...";
            this.btnCatalogo.UseVisualStyleBackColor = true;
            this.btnCatalogo.Click += new System.EventHandler(this.btnCatalogo_Click);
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
            this.Controls.Add(this.gbModelo);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DIFUS_Q";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Difusor final de tramo";
            this.gbModelo.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbCaudal;
        public System.Windows.Forms.TextBox tbCaudal;
        public System.Windows.Forms.CheckBox chkFinal;
        private System.Windows.Forms.GroupBox gbModelo;
        public System.Windows.Forms.ComboBox cbFamilia;
        public System.Windows.Forms.ComboBox cbModelo;
        public System.Windows.Forms.Button btnSeleccionar;
        public System.Windows.Forms.Button btnCaracteristicas;
        public System.Windows.Forms.Button btnCatalogo;
        public System.Windows.Forms.Button btnAceptar;
        private System.Windows.Forms.Button btnCancelar;
    }
}
