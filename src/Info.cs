/*
 * Resizes the window to 700 by 400 and centers it on screen when loaded, replacing the designer's
 * size.
 */
using System;
using System.Windows.Forms;

namespace Tortavel
{
    public partial class Info : Form
    {
        public Info()
        {
            InitializeComponent();
        }

        private void Info_Load(object sender, EventArgs e)
        {
            this.Height = 400;
            this.Width = 700;
            this.CenterToScreen();
        }
    }
}
