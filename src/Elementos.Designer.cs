namespace Tortavel
{
    partial class Elementos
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Elementos));
            this.lbRejillas = new System.Windows.Forms.ListBox();
            this.lbBoca = new System.Windows.Forms.ListBox();
            this.lbDifusor = new System.Windows.Forms.ListBox();
            this.lbCompuerta = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbRejillas
            // 
            this.lbRejillas.FormattingEnabled = true;
            this.lbRejillas.Location = new System.Drawing.Point(12, 39);
            this.lbRejillas.Name = "lbRejillas";
            this.lbRejillas.Size = new System.Drawing.Size(367, 225);
            this.lbRejillas.TabIndex = 0;
            this.lbRejillas.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbRejillas_MouseDoubleClick);
            // 
            // lbBoca
            // 
            this.lbBoca.FormattingEnabled = true;
            this.lbBoca.Location = new System.Drawing.Point(12, 315);
            this.lbBoca.Name = "lbBoca";
            this.lbBoca.Size = new System.Drawing.Size(367, 225);
            this.lbBoca.TabIndex = 1;
            this.lbBoca.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbBoca_MouseDoubleClick);
            // 
            // lbDifusor
            // 
            this.lbDifusor.FormattingEnabled = true;
            this.lbDifusor.Location = new System.Drawing.Point(385, 39);
            this.lbDifusor.Name = "lbDifusor";
            this.lbDifusor.Size = new System.Drawing.Size(359, 225);
            this.lbDifusor.TabIndex = 2;
            this.lbDifusor.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbDifusor_MouseDoubleClick);
            // 
            // lbCompuerta
            // 
            this.lbCompuerta.FormattingEnabled = true;
            this.lbCompuerta.Location = new System.Drawing.Point(385, 315);
            this.lbCompuerta.Name = "lbCompuerta";
            this.lbCompuerta.Size = new System.Drawing.Size(359, 121);
            this.lbCompuerta.TabIndex = 3;
            this.lbCompuerta.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbCompuerta_MouseDoubleClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Rejillas";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(382, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Difusores";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 299);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Bocas";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(382, 301);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Compuertas";
            // 
            // Elementos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(851, 588);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbCompuerta);
            this.Controls.Add(this.lbDifusor);
            this.Controls.Add(this.lbBoca);
            this.Controls.Add(this.lbRejillas);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Elementos";
            this.Text = "Elementos";
            this.Load += new System.EventHandler(this.Elementos_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ListBox lbRejillas;
        private System.Windows.Forms.ListBox lbBoca;
        private System.Windows.Forms.ListBox lbDifusor;
        private System.Windows.Forms.ListBox lbCompuerta;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
    }
}
