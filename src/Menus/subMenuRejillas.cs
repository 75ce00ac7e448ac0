/*
 * Grille panel of the side menu. It shows one button per grille family; a button opens that
 * family's sub-panel (subRConMarco for the framed linear grilles, a list of models for the others)
 * and the back button returns to the families. HideSubs hides the sub-panels.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Tortavel.Menus
{
    /// <summary>
    /// Switches between a list of grille-family buttons and the models of one family. Every
    /// sub-panel is added to the control up front, docked Fill and hidden, and HideSubs only flips
    /// visibility, so the panels are built once and reused. Volver appears only while a sub-panel
    /// is open, and Siguiente stays docked at the bottom throughout.
    /// </summary>
    public class subMenuRejillas : UserControl
    {
        private Panel panelGrupos = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
        private Button btnVolver = new Button { Text = "Volver", Image = Properties.Resources.chevron_circle_left, ImageAlign = ContentAlignment.MiddleLeft, Dock = DockStyle.Top, Height = 34, Visible = false };
        private subRConMarco subRConMarco1 = new subRConMarco { Dock = DockStyle.Fill, Visible = false };
        /// <summary>
        /// Sub-panels in the same order as the family buttons: entry i of subs, imagenes and textos
        /// belong together, so the three arrays must keep equal length and order.
        /// </summary>
        private Control[] subs;

        public subMenuRejillas()
        {
            subs = new Control[]
            {
                subRConMarco1,
                Sub("Lineales", "LC", "LS", "RLC-PAD", "RLC-PAD-LM", "RLA-PAD", "RLA-PAD-LM", "RLC-P15", "RLCB-P15", "RLA-P15", "RLAB-P15"),
                Sub("Lamas orientables", "MH", "MV", "MHV", "MVH", "MH-B", "MV-B", "MHV-B", "MVH-B", "MH-TU", "MV-TU", "MVH-TU", "MHV-MH", "MHV-MH-B"),
                Sub("Lamas curvas", "CH1", "CH1-B", "CH2", "CH2-B", "CV1", "CV1-B", "CV2", "CV2-B"),
                Sub("Retorno", "RRF", "RRF-B", "RRFV", "RRFV-B", "RRP", "RGP", "RFP", "RFPV", "RRF-MF", "RRFV-MF", "CHF", "CHF-B", "CVF", "CVF-B"),
                Sub("Techo", "RFT1", "RFT2", "RFTC1", "RFTC2", "RC"),
                Sub("Toma de aire", "TAE")
            };
            // Two families have no picture; a null Image leaves their button without one.
            Image[] imagenes = { Properties.Resources.Rejilla_LC, Properties.Resources.Rejilla_LC, Properties.Resources.Rejilla_MH, null, null, Properties.Resources.Rejilla_RFT1, Properties.Resources.Rejilla_TAE };
            string[] textos = { "Lineales con marco", "Lineales", "Lamas orientables", "Lamas curvas", "Retorno", "Techo", "Toma de aire" };

            // Apilar stacks the buttons top-down in array order, and each button captures its own
            // sub, so a click shows just that panel.
            SubMenuComun.Apilar(panelGrupos, subs.Select((sub, i) =>
            {
                Button b = new Button { Text = textos[i], Image = imagenes[i], ImageAlign = ContentAlignment.MiddleLeft, Dock = DockStyle.Top, Height = 40, BackColor = Color.White };
                b.Click += (s, e) => HideSubs(sub);
                return (Control)b;
            }).ToArray());
            btnVolver.Click += (s, e) => HideSubs(null);

            // Controls added later dock first: Siguiente takes the bottom, Volver the top, and
            // whichever Fill panel is visible gets the space between them.
            Controls.Add(panelGrupos);
            Controls.AddRange(subs);
            Controls.Add(btnVolver);
            Controls.Add(SubMenuComun.Siguiente());
        }

        private static Control Sub(string titulo, params string[] modelos)
        {
            Panel p = new Panel { Dock = DockStyle.Fill, AutoScroll = true, Visible = false };
            SubMenuComun.Apilar(p, SubMenuComun.Titulo(titulo), SubMenuComun.Lista(modelos));
            return p;
        }

        /// <summary>
        /// Oculta los subpaneles salvo except; con null vuelve a la lista de familias.
        /// </summary>
        public void HideSubs(Control except)
        {
            // Only the chosen sub-panel stays visible; with null none does, and the family list
            // comes back without the Volver button.
            foreach (Control sub in subs) sub.Visible = sub == except;
            panelGrupos.Visible = except == null;
            btnVolver.Visible = except != null;
        }

        public void CheckEnabled()
        {
            SubMenuComun.CheckEnabled(this);
        }
    }
}
