/*
 * Diffuser panel of the side menu: circular, square and linear diffusers, and the ceiling-plate
 * diffusers grouped by the family names DiccionarioModelos accepts (circular, radiales,
 * rotacionales, de lamas, perforados), each opening its models.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Tortavel.Menus
{
    public class subMenuDifusores : UserControl
    {
        public subMenuDifusores()
        {
            BackColor = Color.White;
            Panel lista = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
            SubMenuComun.Apilar(lista,
                SubMenuComun.Titulo("Circulares"),
                SubMenuComun.Lista("DS", "DHA-M"),
                SubMenuComun.Titulo("Cuadrados", Properties.Resources.D_CUADRADO),
                SubMenuComun.Lista("DC"),
                SubMenuComun.Titulo("Lineales", Properties.Resources.D_LINEALES),
                SubMenuComun.Lista("DLR", "DLE", "DLE-B"),
                SubMenuComun.Titulo("Sobre placa", Properties.Resources.D_SOBREPLACA),
                SubMenuComun.Lista(
                    SubMenuComun.Familia("circular", "DS-PT"),
                    SubMenuComun.Familia("radiales", "DAMR", "DAMR-E", "DAMRS"),
                    SubMenuComun.Familia("rotacionales", "DROT", "DROT-E"),
                    SubMenuComun.Familia("de lamas", "DLO-PT"),
                    SubMenuComun.Familia("perforados", "DP-PT")));
            Controls.Add(lista);
            Controls.Add(SubMenuComun.Siguiente());
        }

        public void CheckEnabled()
        {
            SubMenuComun.CheckEnabled(this);
        }
    }
}
