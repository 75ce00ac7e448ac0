/*
 * What the items of the side-menu panels do. A model item loads its model into ModuloPublico: a
 * name that DiccionarioModelos knows is a new model (VL), any other name an older one, which Crear
 * prepares (coefficients and size tables). "Siguiente" then opens the sizing dialog for the loaded
 * model, and the Características button the characteristics dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Tortavel.Models;
using Tortavel.Resources;

namespace Tortavel.Menus
{
    public static class MenuController
    {
        /// <summary>
        /// Último elemento del menú pulsado, resaltado como los menús de MenuSeleccion.
        /// </summary>
        private static ToolStripItem seleccionado;

        /// <summary>
        /// El nombre del modelo es el Tag del elemento, o su texto si no tiene Tag. Un clic en el
        /// propio panel (no en un elemento) no elige nada.
        /// </summary>
        public static void ModelClick(object sender, EventArgs e)
        {
            ToolStripItem item = sender as ToolStripItem;
            if (item == null) return;
            string nombre = (item.Tag ?? item.Text).ToString();

            if (DiccionarioModelos.isVL(nombre))
            {
                ModuloPublico.VL = true;
                ModuloPublico.SetElemento(DiccionarioModelos.Get(nombre));
            }
            else
            {
                ModuloPublico.VL = false;
                ModuloPublico.SetElemento(OldAElemento.Crear(nombre));
            }

            if (seleccionado != null) seleccionado.BackColor = Color.White;
            seleccionado = item;
            item.BackColor = SystemColors.ActiveCaption;
        }

        /// <summary>
        /// Abre la selección del modelo cargado, o avisa si no hay ninguno.
        /// </summary>
        public static void MessageNext()
        {
            if (ModuloPublico.NewElemento == null && ModuloPublico.OldElemento == null)
            {
                MessageBox.Show("Seleccione primero un modelo", "Selección", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Seleccion seleccion = new Seleccion((DIFUS_Q)null);
            seleccion.ShowDialog();
        }

        public static void OpenCharacteristicsDialog()
        {
            Caracteristicas caracteristicas = new Caracteristicas();
            caracteristicas.ShowDialog();
        }
    }
}
