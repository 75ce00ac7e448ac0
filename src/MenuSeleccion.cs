/*
 * Side menu that shows one product-category panel at a time. Each category click, or a call to
 * ShowMenu, first hides and refreshes all four sub-panels, then highlights the chosen item and
 * reveals its panel. The panels are stacked to fill the same area, so visibility alone decides
 * which one is seen. The INICIO item hides the whole control, and ShowMenu makes it visible again.
 */
using System;
using System.Windows.Forms;

namespace Tortavel
{
    public partial class MenuSeleccion : UserControl
    {
        /// <summary>
        /// Read only in the Load handler, so it must be set before the control first loads to take
        /// effect.
        /// </summary>
        public bool ShowInicio = true;
        public MenuSeleccion()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every switch goes through here first: each panel re-checks its enabled state, all four
        /// are hidden, and the grille panel closes its own sub-panels, so the caller only has to
        /// reveal one.
        /// </summary>
        protected void HideMenus()
        {
            subMenuBocas1.CheckEnabled();
            subMenuCompuertas1.CheckEnabled();
            subMenuDifusores1.CheckEnabled();
            subMenuRejillas1.CheckEnabled();
            subMenuDifusores1.Visible = false;
            subMenuCompuertas1.Visible = false;
            subMenuRejillas1.Visible = false;
            subMenuBocas1.Visible = false;
            subMenuRejillas1.HideSubs(null);
        }

        /// <summary>
        /// Clearing every category colour first keeps exactly one item highlighted.
        /// </summary>
        protected void SetSelectedMenu(ToolStripMenuItem tsmi)
        {
            UnSetSelectedMenu();
            tsmi.BackColor = System.Drawing.SystemColors.ActiveCaption;
        }

        private void UnSetSelectedMenu()
        {
            dIFUSORESToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            rEJILLASToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            cOMPUERTASToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            bOCASToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
        }

        private void dIFUSORESToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            ShowMenuDifusores();
        }

        /// <summary>
        /// Unlike ShowMenu, this does not make the control itself visible again.
        /// </summary>
        public void ShowMenuDifusores()
        {
            HideMenus();
            SetSelectedMenu(dIFUSORESToolStripMenuItem);
            subMenuDifusores1.Visible = true;
        }

        /// <summary>
        /// A TipoSeleccion value with no case leaves every panel hidden and nothing highlighted,
        /// yet the control is still made visible.
        /// </summary>
        public void ShowMenu(TipoSeleccion t)
        {
            HideMenus();
            switch (t)
            {
                case TipoSeleccion.Difusores:
                    SetSelectedMenu(dIFUSORESToolStripMenuItem);
                    subMenuDifusores1.Visible = true;
                    break;
                case TipoSeleccion.Rejillas:
                    SetSelectedMenu(rEJILLASToolStripMenuItem);
                    subMenuRejillas1.Visible = true;
                    break;
                case TipoSeleccion.Compuertas:
                    SetSelectedMenu(cOMPUERTASToolStripMenuItem);
                    subMenuCompuertas1.Visible = true;
                    break;
                case TipoSeleccion.Bocas:
                    SetSelectedMenu(bOCASToolStripMenuItem);
                    subMenuBocas1.Visible = true;
                    break;
            }
            Visible = true;
        }

        private void rEJILLASToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            HideMenus();
            SetSelectedMenu(rEJILLASToolStripMenuItem);
            subMenuRejillas1.Visible = true;
        }

        private void MenuSeleccion_Load(System.Object sender, EventArgs e)
        {
            iNICIOToolStripMenuItem.Visible = ShowInicio;
        }

        private void cOMPUERTASToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            HideMenus();
            SetSelectedMenu(cOMPUERTASToolStripMenuItem);
            subMenuCompuertas1.Visible = true;
        }

        private void bOCASToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            HideMenus();
            SetSelectedMenu(bOCASToolStripMenuItem);
            subMenuBocas1.Visible = true;
        }

        private void subMenuBocas1_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Hides the whole menu control rather than a single panel.
        /// </summary>
        private void iNICIOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Visible = false;
        }
    }
}
