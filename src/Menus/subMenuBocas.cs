/*
 * Outlet panel of the side menu: extract, induction, multi-nozzle and long-throw outlets.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Tortavel.Menus
{
    /// <summary>
    /// Outlet panel for the side menu: four titled groups of model items are stacked top-down in a
    /// scrolling panel, with the shared Siguiente button docked beneath, and clicking a model loads
    /// it through MenuController.ModelClick.
    /// </summary>
    public class subMenuBocas : UserControl
    {
        public subMenuBocas()
        {
            BackColor = Color.White;
            Panel lista = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
            SubMenuComun.Apilar(lista,
                SubMenuComun.Titulo("Extracción", Properties.Resources.Boca_BCE),
                SubMenuComun.Lista("BCE"),
                SubMenuComun.Titulo("Inducción", Properties.Resources.Boca_BIC),
                SubMenuComun.Lista("BIC", "BIS", "BIR", "BIR+M", "BIR-DBL", "BIR+M-DBL", "BI-ER", "BI-ER+M", "BI-ER-DBL"),
                SubMenuComun.Titulo("Inducción multitobera"),
                SubMenuComun.Lista("BIM", "BIM+C", "BIM-DBL", "BIM+C-DBL", "BIM-80", "BIM-TUE", "BIM-TUE-DBL", "BIM-TUI", "BIM-TUI-DBL"),
                SubMenuComun.Titulo("Largo alcance", Properties.Resources.Boca_DLA),
                SubMenuComun.Lista("DLA"));
            // The filling list goes in before the bottom-docked button, so the button is docked
            // first and the list takes only the space left above it.
            Controls.Add(lista);
            Controls.Add(SubMenuComun.Siguiente());
        }

        public void CheckEnabled()
        {
            SubMenuComun.CheckEnabled(this);
        }
    }
}
