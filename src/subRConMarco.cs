/*
 * A Windows Forms panel shows grille model names as menu items in a two-column table, with grey
 * heading labels above each group. Each wired item, and a click on the panel itself, sends its
 * click to MenuController.ModelClick, and next_Click asks MenuController to move to the next step.
 * The panel keeps no selection state of its own.
 */
using Tortavel.Menus;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Tortavel
{
    public class subRConMarco : UserControl
    {
        public subRConMarco()
        {
            InitializeComponent();
        }

        #region TOOLSTRIP MenuStrip

        /// <summary>
        /// The sender is passed on unchanged so the shared logic can see which item was clicked;
        /// because the panel's own Click is wired here too, the sender may be the panel instead of
        /// a menu item.
        /// </summary>
        private void m_Click(object sender, EventArgs e)
        {
            MenuController.ModelClick(sender, e);

        }

        /// <summary>
        /// The sender and event arguments are ignored, so MenuController.MessageNext alone decides
        /// where to go next.
        /// </summary>
        protected void next_Click(object sender, EventArgs e)
        {
            MenuController.MessageNext();

        }
        #endregion

        /// <summary>
        /// The base call runs whether or not disposing is true, and it also disposes the child
        /// controls held in Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Designer generated code

        /// <summary>
        /// Layout stays suspended while the six fixed-height rows are filled, alternating heading
        /// labels and menu strips, and is resumed once every child is in place.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            label4 = new Label();
            label1 = new Label();
            menuStrip2 = new MenuStrip();
            tsMHB = new ToolStripMenuItem();
            tsMVB = new ToolStripMenuItem();
            menuStrip3 = new MenuStrip();
            rLAToolStripMenuItem = new ToolStripMenuItem();
            rLALMToolStripMenuItem = new ToolStripMenuItem();
            menuStrip4 = new MenuStrip();
            rLABToolStripMenuItem = new ToolStripMenuItem();
            rLALMBToolStripMenuItem = new ToolStripMenuItem();
            menuStrip5 = new MenuStrip();
            rSToolStripMenuItem = new ToolStripMenuItem();
            rSTFToolStripMenuItem = new ToolStripMenuItem();
            menuStrip1 = new MenuStrip();
            tsMH = new ToolStripMenuItem();
            toolStripMenuItem4 = new ToolStripMenuItem();
            toolStripMenuItem3 = new ToolStripMenuItem();
            toolStripMenuItem2 = new ToolStripMenuItem();
            toolStripMenuItem1 = new ToolStripMenuItem();
            tsMV = new ToolStripMenuItem();
            label5 = new Label();
            label2 = new Label();
            label3 = new Label();
            tableLayoutPanel1.SuspendLayout();
            menuStrip2.SuspendLayout();
            menuStrip3.SuspendLayout();
            menuStrip4.SuspendLayout();
            menuStrip5.SuspendLayout();
            menuStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.BackColor = Color.White;
            tableLayoutPanel1.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(label4, 0, 0);
            tableLayoutPanel1.Controls.Add(label1, 1, 0);
            tableLayoutPanel1.Controls.Add(menuStrip2, 1, 1);
            tableLayoutPanel1.Controls.Add(menuStrip3, 0, 3);
            tableLayoutPanel1.Controls.Add(menuStrip4, 1, 3);
            tableLayoutPanel1.Controls.Add(menuStrip5, 0, 5);
            tableLayoutPanel1.Controls.Add(menuStrip1, 0, 1);
            tableLayoutPanel1.Controls.Add(label5, 0, 4);
            tableLayoutPanel1.Controls.Add(label2, 0, 2);
            tableLayoutPanel1.Controls.Add(label3, 1, 2);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 6;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 80F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 31F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 80F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 82F));
            tableLayoutPanel1.Size = new Size(297, 260);
            tableLayoutPanel1.TabIndex = 2;
            // 
            // label4
            // 
            label4.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label4.AutoSize = true;
            label4.BackColor = Color.LightGray;
            label4.ForeColor = SystemColors.Highlight;
            label4.Location = new Point(1, 1);
            label4.Margin = new Padding(0);
            label4.Name = "label4";
            label4.Size = new Size(147, 30);
            label4.TabIndex = 5;
            label4.Text = "Fijas 0º";
            label4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label1.AutoSize = true;
            label1.BackColor = Color.LightGray;
            label1.ForeColor = SystemColors.Highlight;
            label1.Location = new Point(149, 1);
            label1.Margin = new Padding(0);
            label1.Name = "label1";
            label1.Size = new Size(147, 30);
            label1.TabIndex = 6;
            label1.Text = "Fijas 0º Perfil Estrecho";
            label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // menuStrip2
            // 
            menuStrip2.BackColor = Color.White;
            menuStrip2.GripStyle = ToolStripGripStyle.Visible;
            menuStrip2.ImageScalingSize = new Size(20, 20);
            menuStrip2.Items.AddRange(new ToolStripItem[] { tsMHB, tsMVB });
            menuStrip2.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            menuStrip2.Location = new Point(149, 32);
            menuStrip2.Name = "menuStrip2";
            menuStrip2.Padding = new Padding(0);
            menuStrip2.Size = new Size(147, 69);
            menuStrip2.TabIndex = 9;
            menuStrip2.Text = "menuStrip2";
            // 
            // tsMHB
            // 
            tsMHB.BackColor = Color.White;
            tsMHB.Name = "tsMHB";
            tsMHB.Padding = new Padding(5);
            tsMHB.Size = new Size(146, 29);
            tsMHB.Text = "RLC-B";
            tsMHB.Click += m_Click;
            // 
            // tsMVB
            // 
            tsMVB.BackColor = Color.White;
            tsMVB.Name = "tsMVB";
            tsMVB.Padding = new Padding(5);
            tsMVB.Size = new Size(146, 29);
            tsMVB.Tag = "RLC-LM-B";
            tsMVB.Text = "RLC-LM-B";
            tsMVB.Click += m_Click;
            // 
            // menuStrip3
            // 
            menuStrip3.BackColor = Color.White;
            menuStrip3.GripStyle = ToolStripGripStyle.Visible;
            menuStrip3.ImageScalingSize = new Size(20, 20);
            menuStrip3.Items.AddRange(new ToolStripItem[] { rLAToolStripMenuItem, rLALMToolStripMenuItem });
            menuStrip3.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            menuStrip3.Location = new Point(1, 135);
            menuStrip3.Name = "menuStrip3";
            menuStrip3.Padding = new Padding(0);
            menuStrip3.Size = new Size(147, 69);
            menuStrip3.TabIndex = 13;
            menuStrip3.Text = "menuStrip3";
            // 
            // rLAToolStripMenuItem
            // 
            rLAToolStripMenuItem.BackColor = Color.White;
            rLAToolStripMenuItem.ForeColor = SystemColors.ControlText;
            rLAToolStripMenuItem.Name = "rLAToolStripMenuItem";
            rLAToolStripMenuItem.Padding = new Padding(5);
            rLAToolStripMenuItem.Size = new Size(146, 29);
            rLAToolStripMenuItem.Text = "RL-A";
            rLAToolStripMenuItem.Click += m_Click;
            // 
            // rLALMToolStripMenuItem
            // 
            rLALMToolStripMenuItem.BackColor = Color.White;
            rLALMToolStripMenuItem.ForeColor = SystemColors.ControlText;
            rLALMToolStripMenuItem.Name = "rLALMToolStripMenuItem";
            rLALMToolStripMenuItem.Padding = new Padding(5);
            rLALMToolStripMenuItem.Size = new Size(146, 29);
            rLALMToolStripMenuItem.Text = "RLA-LM";
            rLALMToolStripMenuItem.Click += m_Click;
            // 
            // menuStrip4
            // 
            menuStrip4.BackColor = Color.White;
            menuStrip4.GripStyle = ToolStripGripStyle.Visible;
            menuStrip4.ImageScalingSize = new Size(20, 20);
            menuStrip4.Items.AddRange(new ToolStripItem[] { rLABToolStripMenuItem, rLALMBToolStripMenuItem });
            menuStrip4.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            menuStrip4.Location = new Point(149, 135);
            menuStrip4.Name = "menuStrip4";
            menuStrip4.Padding = new Padding(0);
            menuStrip4.Size = new Size(147, 69);
            menuStrip4.TabIndex = 14;
            menuStrip4.Text = "menuStrip4";
            // 
            // rLABToolStripMenuItem
            // 
            rLABToolStripMenuItem.BackColor = Color.White;
            rLABToolStripMenuItem.ForeColor = SystemColors.ControlText;
            rLABToolStripMenuItem.Name = "rLABToolStripMenuItem";
            rLABToolStripMenuItem.Padding = new Padding(5);
            rLABToolStripMenuItem.Size = new Size(146, 29);
            rLABToolStripMenuItem.Text = "RLA-B";
            rLABToolStripMenuItem.Click += m_Click;
            // 
            // rLALMBToolStripMenuItem
            // 
            rLALMBToolStripMenuItem.BackColor = Color.White;
            rLALMBToolStripMenuItem.ForeColor = SystemColors.ControlText;
            rLALMBToolStripMenuItem.Name = "rLALMBToolStripMenuItem";
            rLALMBToolStripMenuItem.Padding = new Padding(5);
            rLALMBToolStripMenuItem.Size = new Size(146, 29);
            rLALMBToolStripMenuItem.Tag = "RLA-LM-B";
            rLALMBToolStripMenuItem.Text = "RLA-LM-B";
            rLALMBToolStripMenuItem.Click += m_Click;
            // 
            // menuStrip5
            // 
            menuStrip5.BackColor = Color.White;
            menuStrip5.GripStyle = ToolStripGripStyle.Visible;
            menuStrip5.ImageScalingSize = new Size(20, 20);
            menuStrip5.Items.AddRange(new ToolStripItem[] { rSToolStripMenuItem, rSTFToolStripMenuItem });
            menuStrip5.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            menuStrip5.Location = new Point(1, 234);
            menuStrip5.Name = "menuStrip5";
            menuStrip5.Padding = new Padding(0);
            menuStrip5.Size = new Size(147, 69);
            menuStrip5.TabIndex = 15;
            menuStrip5.Text = "menuStrip5";
            // 
            // rSToolStripMenuItem
            // 
            rSToolStripMenuItem.BackColor = Color.White;
            rSToolStripMenuItem.ForeColor = SystemColors.ControlText;
            rSToolStripMenuItem.Name = "rSToolStripMenuItem";
            rSToolStripMenuItem.Padding = new Padding(5);
            rSToolStripMenuItem.Size = new Size(146, 29);
            rSToolStripMenuItem.Text = "RS";
            rSToolStripMenuItem.Click += m_Click;
            // 
            // rSTFToolStripMenuItem
            // 
            rSTFToolStripMenuItem.BackColor = Color.White;
            rSTFToolStripMenuItem.ForeColor = SystemColors.ControlText;
            rSTFToolStripMenuItem.Name = "rSTFToolStripMenuItem";
            rSTFToolStripMenuItem.Padding = new Padding(5);
            rSTFToolStripMenuItem.Size = new Size(146, 29);
            rSTFToolStripMenuItem.Text = "RS-TF";
            rSTFToolStripMenuItem.Click += m_Click;
            // 
            // menuStrip1
            // 
            menuStrip1.AutoSize = false;
            menuStrip1.BackColor = Color.White;
            menuStrip1.GripStyle = ToolStripGripStyle.Visible;
            menuStrip1.ImageScalingSize = new Size(20, 20);
            menuStrip1.Items.AddRange(new ToolStripItem[] { tsMH, toolStripMenuItem4, toolStripMenuItem3, toolStripMenuItem2, toolStripMenuItem1, tsMV });
            menuStrip1.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            menuStrip1.Location = new Point(1, 32);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Padding = new Padding(0);
            menuStrip1.Size = new Size(147, 80);
            menuStrip1.TabIndex = 8;
            menuStrip1.Text = "menuStrip1";
            // 
            // tsMH
            // 
            tsMH.BackColor = Color.White;
            tsMH.Name = "tsMH";
            tsMH.Padding = new Padding(5);
            tsMH.Size = new Size(146, 29);
            tsMH.Text = "RL-C";
            tsMH.Click += m_Click;
            // 
            // toolStripMenuItem4
            // 
            toolStripMenuItem4.BackColor = Color.White;
            toolStripMenuItem4.Name = "toolStripMenuItem4";
            toolStripMenuItem4.Padding = new Padding(5);
            toolStripMenuItem4.Size = new Size(146, 29);
            toolStripMenuItem4.Text = "RLC-LM";
            toolStripMenuItem4.Click += m_Click;
            // 
            // toolStripMenuItem3
            // 
            toolStripMenuItem3.BackColor = Color.White;
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            toolStripMenuItem3.Padding = new Padding(5);
            toolStripMenuItem3.Size = new Size(146, 29);
            toolStripMenuItem3.Tag = "RLC-LM";
            toolStripMenuItem3.Text = "RLC-LM-B";
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.BackColor = Color.White;
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Padding = new Padding(5);
            toolStripMenuItem2.Size = new Size(146, 29);
            toolStripMenuItem2.Text = "RLC-B";
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.BackColor = Color.White;
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Padding = new Padding(5);
            toolStripMenuItem1.Size = new Size(146, 29);
            toolStripMenuItem1.Text = "RL-C";
            toolStripMenuItem1.Click += m_Click;
            // 
            // tsMV
            // 
            tsMV.BackColor = Color.White;
            tsMV.Name = "tsMV";
            tsMV.Padding = new Padding(5);
            tsMV.Size = new Size(146, 29);
            tsMV.Text = "RLC-LM";
            // 
            // label5
            // 
            label5.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label5.AutoSize = true;
            label5.BackColor = Color.LightGray;
            label5.ForeColor = SystemColors.Highlight;
            label5.Location = new Point(1, 205);
            label5.Margin = new Padding(0);
            label5.Name = "label5";
            label5.Size = new Size(147, 28);
            label5.TabIndex = 12;
            label5.Text = "Suelo";
            label5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label2.AutoSize = true;
            label2.BackColor = Color.LightGray;
            label2.ForeColor = SystemColors.Highlight;
            label2.Location = new Point(1, 103);
            label2.Margin = new Padding(0);
            label2.Name = "label2";
            label2.Size = new Size(147, 31);
            label2.TabIndex = 10;
            label2.Text = "Fijas 20º";
            label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label3.AutoSize = true;
            label3.BackColor = Color.LightGray;
            label3.ForeColor = SystemColors.Highlight;
            label3.Location = new Point(149, 103);
            label3.Margin = new Padding(0);
            label3.Name = "label3";
            label3.Size = new Size(147, 31);
            label3.TabIndex = 11;
            label3.Text = "Fijas 20º Perfil Estrecho";
            label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // subRConMarco
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(tableLayoutPanel1);
            Name = "subRConMarco";
            Size = new Size(371, 325);
            Click += m_Click;
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            menuStrip2.ResumeLayout(false);
            menuStrip2.PerformLayout();
            menuStrip3.ResumeLayout(false);
            menuStrip3.PerformLayout();
            menuStrip4.ResumeLayout(false);
            menuStrip4.PerformLayout();
            menuStrip5.ResumeLayout(false);
            menuStrip5.PerformLayout();
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }
       
        /// <summary>
        /// Nothing in this file assigns this field, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion
        private TableLayoutPanel tableLayoutPanel1;
        private Label label4;
        private Label label1;
        private MenuStrip menuStrip2;
        private ToolStripMenuItem tsMHB;
        private ToolStripMenuItem tsMVB;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem tsMH;
        private ToolStripMenuItem tsMV;
        private Label label3;
        private Label label2;
        private MenuStrip menuStrip3;
        private ToolStripMenuItem rLAToolStripMenuItem;
        private ToolStripMenuItem rLALMToolStripMenuItem;
        private MenuStrip menuStrip4;
        private ToolStripMenuItem rLABToolStripMenuItem;
        private ToolStripMenuItem rLALMBToolStripMenuItem;
        private MenuStrip menuStrip5;
        private ToolStripMenuItem rSToolStripMenuItem;
        private Label label5;
        private ToolStripMenuItem rSTFToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem1;
    }
}
