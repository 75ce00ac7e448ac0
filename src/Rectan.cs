/*
 * Altura máxima de los conductos rectangulares (Constantes.H_max, en mm): es la altura del primer
 * tramo, y los demás tramos la heredan de su tramo anterior. Se guarda en Constantes.rectan como
 * ventana propia de la principal; Datos la muestra mientras los conductos rectangulares no tienen
 * altura, y Resultats la oculta en cuanto hay resultados. Al aceptar, las dimensiones vuelven a ser
 * las automáticas, el menú de la ventana principal muestra la altura y los resultados se
 * recalculan y se muestran.
 */
using System;
using System.Windows.Forms;

namespace Tortavel
{
    public partial class Rectan : Form
    {
        private Resultats resultats;
        private MDIform1 mdiform1;

        public Rectan(Resultats resultats, MDIform1 mdiform1)
        {
            InitializeComponent();
            this.resultats = resultats;
            this.mdiform1 = mdiform1;
            // Por encima de la ventana principal y de sus ventanas hijas, hasta que se oculta.
            this.Owner = mdiform1;

            if (Constantes.H_max != 0)
                tbAltura.Text = FuncionesControl.decimals(Constantes.H_max, 0, 0);
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (!FuncionesControl.valid(tbAltura.Text) || double.Parse(tbAltura.Text) <= 0)
            {
                MessageBox.Show("Introduzca la altura máxima de los conductos rectangulares (mm)", "Altura máxima", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Constantes.H_max = double.Parse(tbAltura.Text);
            Constantes.Hi_ha_canvis = true;
            // Las dimensiones cambiadas a mano partían de la altura anterior.
            FuncionesCalculoConductos.Inicialitzar_dimensions(1);
            mdiform1.definirAlturaMáximaDeLosConductosRectangularesToolStripMenuItem.Text =
                "Cambiar altura de los conductos rectangulares [" + FuncionesControl.decimals(Constantes.H_max, 0, 1) + " mm]";
            this.Hide();
            // Sin material, la ventana de material que Resultats ya ha abierto hará el cálculo.
            if (Constantes.Resultats_carregat && Constantes.material_actual != "")
            {
                resultats.Recalcular();
                resultats.Activate();
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Hide();
        }
    }
}
