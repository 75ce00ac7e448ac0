/*
 * Damper panel of the side menu: regulating and overpressure dampers.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Tortavel.Menus
{
    /// <summary>
    /// Damper panel for the side menu: regulating and overpressure groups of model items sit over
    /// the shared Siguiente button, and CheckEnabled greys the models DiccionarioModelos.isEnabled
    /// refuses.
    /// </summary>
    public class subMenuCompuertas : UserControl
    {
        public subMenuCompuertas()
        {
            BackColor = Color.White;
            Panel lista = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
            SubMenuComun.Apilar(lista,
                SubMenuComun.Titulo("De regulación", Properties.Resources.Compuerta_CLD),
                SubMenuComun.Lista("CLD", "CLD-150"),
                SubMenuComun.Titulo("De sobrepresión", Properties.Resources.C_SP_U_F_150),
                SubMenuComun.Lista("SP-U", "SP-L", "SP-C"));
            // Added before the bottom button so that button docks first and the list fills the
            // rest.
            Controls.Add(lista);
            Controls.Add(SubMenuComun.Siguiente());
        }

        public void CheckEnabled()
        {
            SubMenuComun.CheckEnabled(this);
        }
    }
}
