namespace Tortavel
{
    partial class Datos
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
            this.lbVelocidad = new System.Windows.Forms.Label();
            this.tbVelocidad = new System.Windows.Forms.TextBox();
            this.gbMetodo = new System.Windows.Forms.GroupBox();
            this.rbPerdidaConstante = new System.Windows.Forms.RadioButton();
            this.rbRecuperacionEstatica = new System.Windows.Forms.RadioButton();
            this.cbAccesorios = new System.Windows.Forms.CheckBox();
            this.lbRedondeo = new System.Windows.Forms.Label();
            this.cbRedondeo = new System.Windows.Forms.ComboBox();
            this.cbCaudalOptimo = new System.Windows.Forms.CheckBox();
            this.lbCaudalMaximo = new System.Windows.Forms.Label();
            this.tbCaudalMaximo = new System.Windows.Forms.TextBox();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.gbMetodo.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbVelocidad
            // 
            this.lbVelocidad.AutoSize = true;
            this.lbVelocidad.Location = new System.Drawing.Point(12, 15);
            this.lbVelocidad.Name = "lbVelocidad";
            this.lbVelocidad.Text = "Velocidad inicial en el primer tramo (m/s):";
            // 
            // tbVelocidad
            // 
            this.tbVelocidad.Location = new System.Drawing.Point(290, 12);
            this.tbVelocidad.Name = "tbVelocidad";
            this.tbVelocidad.Size = new System.Drawing.Size(80, 20);
            this.tbVelocidad.TabIndex = 0;
            this.tbVelocidad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(FuncionesControl.FiltroNumero_KeyPress);
            // 
            // gbMetodo
            // 
            this.gbMetodo.Controls.Add(this.rbPerdidaConstante);
            this.gbMetodo.Controls.Add(this.rbRecuperacionEstatica);
            this.gbMetodo.Location = new System.Drawing.Point(12, 42);
            this.gbMetodo.Name = "gbMetodo";
            this.gbMetodo.Size = new System.Drawing.Size(358, 70);
            this.gbMetodo.TabIndex = 1;
            this.gbMetodo.TabStop = false;
            this.gbMetodo.Text = "Método de cálculo";
            // 
            // rbPerdidaConstante
            // 
            this.rbPerdidaConstante.AutoSize = true;
            this.rbPerdidaConstante.Location = new System.Drawing.Point(12, 20);
            this.rbPerdidaConstante.Name = "rbPerdidaConstante";
            this.rbPerdidaConstante.TabIndex = 0;
            this.rbPerdidaConstante.Text = "Pérdida de carga constante";
            // 
            // rbRecuperacionEstatica
            // 
            this.rbRecuperacionEstatica.AutoSize = true;
            this.rbRecuperacionEstatica.Location = new System.Drawing.Point(12, 43);
            this.rbRecuperacionEstatica.Name = "rbRecuperacionEstatica";
            this.rbRecuperacionEstatica.TabIndex = 1;
            this.rbRecuperacionEstatica.Text = "Recuperación estática";
            // 
            // cbAccesorios
            // 
            this.cbAccesorios.AutoSize = true;
            this.cbAccesorios.Location = new System.Drawing.Point(12, 122);
            this.cbAccesorios.Name = "cbAccesorios";
            this.cbAccesorios.TabIndex = 2;
            this.cbAccesorios.Text = "Contar las pérdidas de carga de codos y derivaciones";
            // 
            // lbRedondeo
            // 
            this.lbRedondeo.AutoSize = true;
            this.lbRedondeo.Location = new System.Drawing.Point(12, 153);
            this.lbRedondeo.Name = "lbRedondeo";
            this.lbRedondeo.Text = "Redondeo de las dimensiones:";
            // 
            // cbRedondeo
            // 
            this.cbRedondeo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRedondeo.Items.AddRange(new object[] {
            "Sin redondeo",
            "Múltiplo de 25 mm superior",
            "Múltiplo de 25 mm inferior",
            "Múltiplo de 25 mm nominal"});
            this.cbRedondeo.Location = new System.Drawing.Point(190, 150);
            this.cbRedondeo.Name = "cbRedondeo";
            this.cbRedondeo.Size = new System.Drawing.Size(180, 21);
            this.cbRedondeo.TabIndex = 3;
            // 
            // cbCaudalOptimo
            // 
            this.cbCaudalOptimo.AutoSize = true;
            this.cbCaudalOptimo.Location = new System.Drawing.Point(12, 185);
            this.cbCaudalOptimo.Name = "cbCaudalOptimo";
            this.cbCaudalOptimo.TabIndex = 4;
            this.cbCaudalOptimo.Text = "Calcular los tramos con su caudal óptimo (Qo)";
            // 
            // lbCaudalMaximo
            // 
            this.lbCaudalMaximo.AutoSize = true;
            this.lbCaudalMaximo.Location = new System.Drawing.Point(12, 215);
            this.lbCaudalMaximo.Name = "lbCaudalMaximo";
            this.lbCaudalMaximo.Text = "Caudal óptimo máximo por tramo (m³/h, 0 sin límite):";
            // 
            // tbCaudalMaximo
            // 
            this.tbCaudalMaximo.Location = new System.Drawing.Point(290, 212);
            this.tbCaudalMaximo.Name = "tbCaudalMaximo";
            this.tbCaudalMaximo.Size = new System.Drawing.Size(80, 20);
            this.tbCaudalMaximo.TabIndex = 5;
            this.tbCaudalMaximo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(FuncionesControl.FiltroNumero_KeyPress);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(105, 250);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(80, 25);
            this.btnAceptar.TabIndex = 6;
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(195, 250);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(80, 25);
            this.btnCancelar.TabIndex = 7;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // Datos
            // 
            this.AcceptButton = this.btnAceptar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(384, 290);
            this.Controls.Add(this.lbVelocidad);
            this.Controls.Add(this.tbVelocidad);
            this.Controls.Add(this.gbMetodo);
            this.Controls.Add(this.cbAccesorios);
            this.Controls.Add(this.lbRedondeo);
            this.Controls.Add(this.cbRedondeo);
            this.Controls.Add(this.cbCaudalOptimo);
            this.Controls.Add(this.lbCaudalMaximo);
            this.Controls.Add(this.tbCaudalMaximo);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Datos";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Datos del cálculo";
            this.TopMost = true;
            this.gbMetodo.ResumeLayout(false);
            this.gbMetodo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbVelocidad;
        private System.Windows.Forms.TextBox tbVelocidad;
        private System.Windows.Forms.GroupBox gbMetodo;
        private System.Windows.Forms.RadioButton rbPerdidaConstante;
        private System.Windows.Forms.RadioButton rbRecuperacionEstatica;
        private System.Windows.Forms.CheckBox cbAccesorios;
        private System.Windows.Forms.Label lbRedondeo;
        private System.Windows.Forms.ComboBox cbRedondeo;
        private System.Windows.Forms.CheckBox cbCaudalOptimo;
        private System.Windows.Forms.Label lbCaudalMaximo;
        private System.Windows.Forms.TextBox tbCaudalMaximo;
        private System.Windows.Forms.Button btnAceptar;
        private System.Windows.Forms.Button btnCancelar;
    }
}
