/*
 * Main window: the MDI container of the program. Its menu opens the about box; the duct network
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

        private void salirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
