using System;
using System.Windows.Forms;
using Tortavel.Menus;

namespace Tortavel
{
    partial class MenuSeleccion : UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.iNICIOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dIFUSORESToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rEJILLASToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cOMPUERTASToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bOCASToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmDifusoresCirculares = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.dSToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.dHAMToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmDifusoresCuadrados = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmDifusoresLineales = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.panelListBox = new System.Windows.Forms.Panel();
            this.subMenuBocas1 = new subMenuBocas();
            this.subMenuRejillas1 = new subMenuRejillas();
            this.subMenuCompuertas1 = new subMenuCompuertas();
            this.subMenuDifusores1 = new subMenuDifusores();
            this.menuStrip1.SuspendLayout();
            this.ctmDifusoresCirculares.SuspendLayout();
            this.ctmDifusoresCuadrados.SuspendLayout();
            this.ctmDifusoresLineales.SuspendLayout();
            this.panelListBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.Left;
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iNICIOToolStripMenuItem,
            this.dIFUSORESToolStripMenuItem,
            this.rEJILLASToolStripMenuItem,
            this.cOMPUERTASToolStripMenuItem,
            this.bOCASToolStripMenuItem});
            this.menuStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(0, 4, 4, 4);
            this.menuStrip1.Size = new System.Drawing.Size(124, 286);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStripInicio";
            // 
            // iNICIOToolStripMenuItem
            // 
            this.iNICIOToolStripMenuItem.AutoSize = false;
            this.iNICIOToolStripMenuItem.CheckOnClick = true;
            this.iNICIOToolStripMenuItem.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.iNICIOToolStripMenuItem.Name = "iNICIOToolStripMenuItem";
            this.iNICIOToolStripMenuItem.Size = new System.Drawing.Size(113, 40);
            this.iNICIOToolStripMenuItem.Text = "INICIO";
            this.iNICIOToolStripMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.iNICIOToolStripMenuItem.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.iNICIOToolStripMenuItem.Click += new System.EventHandler(this.iNICIOToolStripMenuItem_Click);
            // 
            // dIFUSORESToolStripMenuItem
            // 
            this.dIFUSORESToolStripMenuItem.AutoSize = false;
            this.dIFUSORESToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.dIFUSORESToolStripMenuItem.CheckOnClick = true;
            this.dIFUSORESToolStripMenuItem.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dIFUSORESToolStripMenuItem.Name = "dIFUSORESToolStripMenuItem";
            this.dIFUSORESToolStripMenuItem.Size = new System.Drawing.Size(113, 40);
            this.dIFUSORESToolStripMenuItem.Text = "DIFUSORES";
            this.dIFUSORESToolStripMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dIFUSORESToolStripMenuItem.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.dIFUSORESToolStripMenuItem.Click += new System.EventHandler(this.dIFUSORESToolStripMenuItem_Click);
            // 
            // rEJILLASToolStripMenuItem
            // 
            this.rEJILLASToolStripMenuItem.AutoSize = false;
            this.rEJILLASToolStripMenuItem.CheckOnClick = true;
            this.rEJILLASToolStripMenuItem.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rEJILLASToolStripMenuItem.Name = "rEJILLASToolStripMenuItem";
            this.rEJILLASToolStripMenuItem.Size = new System.Drawing.Size(113, 40);
            this.rEJILLASToolStripMenuItem.Text = "REJILLAS";
            this.rEJILLASToolStripMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rEJILLASToolStripMenuItem.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.rEJILLASToolStripMenuItem.Click += new System.EventHandler(this.rEJILLASToolStripMenuItem_Click);
            // 
            // cOMPUERTASToolStripMenuItem
            // 
            this.cOMPUERTASToolStripMenuItem.AutoSize = false;
            this.cOMPUERTASToolStripMenuItem.AutoToolTip = true;
            this.cOMPUERTASToolStripMenuItem.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cOMPUERTASToolStripMenuItem.Name = "cOMPUERTASToolStripMenuItem";
            this.cOMPUERTASToolStripMenuItem.Size = new System.Drawing.Size(113, 40);
            this.cOMPUERTASToolStripMenuItem.Text = "COMPUERTAS";
            this.cOMPUERTASToolStripMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cOMPUERTASToolStripMenuItem.Click += new System.EventHandler(this.cOMPUERTASToolStripMenuItem_Click);
            // 
            // bOCASToolStripMenuItem
            // 
            this.bOCASToolStripMenuItem.AutoSize = false;
            this.bOCASToolStripMenuItem.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bOCASToolStripMenuItem.Name = "bOCASToolStripMenuItem";
            this.bOCASToolStripMenuItem.Size = new System.Drawing.Size(113, 40);
            this.bOCASToolStripMenuItem.Text = "BOCAS";
            this.bOCASToolStripMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bOCASToolStripMenuItem.Click += new System.EventHandler(this.bOCASToolStripMenuItem_Click);
            // 
            // ctmDifusoresCirculares
            // 
            this.ctmDifusoresCirculares.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ctmDifusoresCirculares.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dSToolStripMenuItem1,
            this.dHAMToolStripMenuItem1});
            this.ctmDifusoresCirculares.Name = "ctmDifusoresCirculares";
            this.ctmDifusoresCirculares.Size = new System.Drawing.Size(116, 48);
            // 
            // dSToolStripMenuItem1
            // 
            this.dSToolStripMenuItem1.Name = "dSToolStripMenuItem1";
            this.dSToolStripMenuItem1.Size = new System.Drawing.Size(115, 22);
            this.dSToolStripMenuItem1.Text = "DSs";
            // 
            // dHAMToolStripMenuItem1
            // 
            this.dHAMToolStripMenuItem1.Name = "dHAMToolStripMenuItem1";
            this.dHAMToolStripMenuItem1.Size = new System.Drawing.Size(115, 22);
            this.dHAMToolStripMenuItem1.Text = "DHA-M";
            // 
            // ctmDifusoresCuadrados
            // 
            this.ctmDifusoresCuadrados.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ctmDifusoresCuadrados.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.ctmDifusoresCuadrados.Name = "ctmDifusoresCuadrados";
            this.ctmDifusoresCuadrados.Size = new System.Drawing.Size(91, 26);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(90, 22);
            this.toolStripMenuItem1.Text = "DC";
            // 
            // ctmDifusoresLineales
            // 
            this.ctmDifusoresLineales.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ctmDifusoresLineales.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4});
            this.ctmDifusoresLineales.Name = "ctmDifusoresLineales";
            this.ctmDifusoresLineales.Size = new System.Drawing.Size(107, 70);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(106, 22);
            this.toolStripMenuItem2.Text = "DLR";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Enabled = false;
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(106, 22);
            this.toolStripMenuItem3.Text = "DLE";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Enabled = false;
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(106, 22);
            this.toolStripMenuItem4.Text = "DLE-B";
            // 
            // panelListBox
            // 
            this.panelListBox.Controls.Add(this.subMenuBocas1);
            this.panelListBox.Controls.Add(this.subMenuRejillas1);
            this.panelListBox.Controls.Add(this.subMenuCompuertas1);
            this.panelListBox.Controls.Add(this.subMenuDifusores1);
            this.panelListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelListBox.Location = new System.Drawing.Point(124, 0);
            this.panelListBox.Name = "panelListBox";
            this.panelListBox.Size = new System.Drawing.Size(392, 286);
            this.panelListBox.TabIndex = 7;
            // 
            // subMenuBocas1
            // 
            this.subMenuBocas1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.subMenuBocas1.Location = new System.Drawing.Point(0, 0);
            this.subMenuBocas1.Margin = new System.Windows.Forms.Padding(4);
            this.subMenuBocas1.Name = "subMenuBocas1";
            this.subMenuBocas1.Size = new System.Drawing.Size(392, 286);
            this.subMenuBocas1.TabIndex = 3;
            // 
            // subMenuRejillas1
            // 
            this.subMenuRejillas1.BackColor = System.Drawing.Color.White;
            this.subMenuRejillas1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.subMenuRejillas1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.subMenuRejillas1.Location = new System.Drawing.Point(0, 0);
            this.subMenuRejillas1.Margin = new System.Windows.Forms.Padding(4);
            this.subMenuRejillas1.Name = "subMenuRejillas1";
            this.subMenuRejillas1.Size = new System.Drawing.Size(392, 286);
            this.subMenuRejillas1.TabIndex = 2;
            // 
            // subMenuCompuertas1
            // 
            this.subMenuCompuertas1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.subMenuCompuertas1.Location = new System.Drawing.Point(0, 0);
            this.subMenuCompuertas1.Margin = new System.Windows.Forms.Padding(4);
            this.subMenuCompuertas1.Name = "subMenuCompuertas1";
            this.subMenuCompuertas1.Size = new System.Drawing.Size(392, 286);
            this.subMenuCompuertas1.TabIndex = 1;
            // 
            // subMenuDifusores1
            // 
            this.subMenuDifusores1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.subMenuDifusores1.Location = new System.Drawing.Point(0, 0);
            this.subMenuDifusores1.Margin = new System.Windows.Forms.Padding(4);
            this.subMenuDifusores1.Name = "subMenuDifusores1";
            this.subMenuDifusores1.Size = new System.Drawing.Size(392, 286);
            this.subMenuDifusores1.TabIndex = 0;
            // 
            // MenuSeleccion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelListBox);
            this.Controls.Add(this.menuStrip1);
            this.Name = "MenuSeleccion";
            this.Size = new System.Drawing.Size(516, 286);
            this.Load += new System.EventHandler(this.MenuSeleccion_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ctmDifusoresCirculares.ResumeLayout(false);
            this.ctmDifusoresCuadrados.ResumeLayout(false);
            this.ctmDifusoresLineales.ResumeLayout(false);
            this.panelListBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MenuStrip menuStrip1;
        private ToolStripMenuItem dIFUSORESToolStripMenuItem;
        private ToolStripMenuItem rEJILLASToolStripMenuItem;
        private ToolStripMenuItem cOMPUERTASToolStripMenuItem;
        private ContextMenuStrip ctmDifusoresCirculares;
        private ToolStripMenuItem dSToolStripMenuItem1;
        private ToolStripMenuItem dHAMToolStripMenuItem1;
        private ContextMenuStrip ctmDifusoresCuadrados;
        private ToolStripMenuItem toolStripMenuItem1;
        private ContextMenuStrip ctmDifusoresLineales;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private Panel panelListBox;
        private subMenuDifusores subMenuDifusores1;
        private ToolStripMenuItem bOCASToolStripMenuItem;
        private subMenuCompuertas subMenuCompuertas1;
        private subMenuRejillas subMenuRejillas1;
        private subMenuBocas subMenuBocas1;
        private ToolStripMenuItem iNICIOToolStripMenuItem;
    }
}
