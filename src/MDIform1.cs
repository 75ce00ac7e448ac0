/*
 * Main window: the MDI container of the program. Its menu opens the about box and, under
 * Selección, the side menu of product families (docked on the left), and, for the developer, the
 * check of the calculations against workbooks (CheckCalculation); the duct network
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
            // Herramienta del desarrollador: solo con Depurador y la carpeta de los libros de cálculo.
            comprobarCalculosToolStripMenuItem.Visible = Properties.Settings.Default.Depurador && CheckCalculation.Enabled;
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

        /// <summary>
        /// Compara los cálculos del programa con los libros de CheckCalculation.Path.
        /// </summary>
        private void comprobarCalculosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            bool hecho = Utilities.ComprobarCalculos.Ejecutar();
            Cursor = Cursors.Default;
            MessageBox.Show(hecho ? "Resultados guardados en " + CheckCalculation.File : "No se pueden abrir los libros de " + CheckCalculation.Path, "Comprobar cálculos");
        }

        private void salirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
