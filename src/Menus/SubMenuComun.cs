/*
 * Pieces shared by the family panels of the side menu: grey group headings like those of
 * subRConMarco, vertical lists of model items wired to MenuController.ModelClick (a family item
 * opens its models as a drop-down), the "Siguiente" button, and CheckEnabled, which greys every
 * item whose caption DiccionarioModelos.isEnabled refuses.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Tortavel.Resources;

namespace Tortavel.Menus
{
    internal static class SubMenuComun
    {
        public static Label Titulo(string texto, Image imagen = null)
        {
            return new Label
            {
                Text = texto,
                Image = imagen,
                ImageAlign = ContentAlignment.MiddleLeft,
                Dock = DockStyle.Top,
                Height = 34,
                BackColor = Color.LightGray,
                ForeColor = SystemColors.Highlight,
                TextAlign = ContentAlignment.MiddleCenter
            };
        }

        public static ToolStripMenuItem Modelo(string nombre)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(nombre) { BackColor = Color.White, Padding = new Padding(5) };
            item.Click += MenuController.ModelClick;
            return item;
        }

        /// <summary>
        /// Familia (p. ej. "rotacionales") cuyos modelos se despliegan al pulsarla.
        /// </summary>
        public static ToolStripMenuItem Familia(string nombre, params string[] modelos)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(nombre) { BackColor = Color.White, Padding = new Padding(5) };
            item.DropDownItems.AddRange(modelos.Select(Modelo).ToArray());
            return item;
        }

        public static MenuStrip Lista(params ToolStripItem[] items)
        {
            MenuStrip ms = new MenuStrip
            {
                Dock = DockStyle.Top,
                BackColor = Color.White,
                LayoutStyle = ToolStripLayoutStyle.Flow,
                Padding = new Padding(0)
            };
            ms.Items.AddRange(items);
            return ms;
        }

        public static MenuStrip Lista(params string[] modelos)
        {
            return Lista(modelos.Select(Modelo).ToArray());
        }

        /// <summary>
        /// Añade los controles de arriba abajo: con Dock Top el último añadido queda encima, así
        /// que se añaden en orden inverso.
        /// </summary>
        public static void Apilar(Control destino, params Control[] controles)
        {
            foreach (Control c in controles.Reverse()) destino.Controls.Add(c);
        }

        public static Button Siguiente()
        {
            Button b = new Button { Text = "Siguiente >", Dock = DockStyle.Bottom, Height = 32, BackColor = SystemColors.Control };
            b.Click += (s, e) => MenuController.MessageNext();
            return b;
        }

        /// <summary>
        /// Habilita cada elemento de menú (también los desplegables) según isEnabled de su texto.
        /// </summary>
        public static void CheckEnabled(Control raiz)
        {
            foreach (Control c in raiz.Controls)
            {
                if (c is ToolStrip ts)
                    foreach (ToolStripItem item in ts.Items) CheckEnabled(item);
                CheckEnabled(c);
            }
        }

        private static void CheckEnabled(ToolStripItem item)
        {
            ToolStripMenuItem mi = item as ToolStripMenuItem;
            if (mi == null) return;
            mi.Enabled = DiccionarioModelos.isEnabled(mi.Text);
            foreach (ToolStripItem sub in mi.DropDownItems) CheckEnabled(sub);
        }
    }
}
