/*
 * Main window: the MDI container of the program. Its menu opens the about box and, under
 * Selección, the side menu of product families (docked on the left); the duct network
 * windows enable and disable the file, option and window items as their state changes.
 */
using System;
using System.Windows.Forms;

namespace Tortavel
{
    public partial class MDIform1 : Form
    {
        public MDIform1()
        {
            InitializeComponent();
        }

        private void informacionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new Info().ShowDialog(this);
        }

        /// <summary>
        /// Muestra el menú lateral con la familia que lleva el elemento en su Tag.
        /// </summary>
        private void seleccionFamiliaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            menuSeleccion1.ShowMenu((TipoSeleccion)((ToolStripItem)sender).Tag);
        }

        private void salirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
