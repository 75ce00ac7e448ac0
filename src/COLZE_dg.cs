/*
 * Diálogo del codo: el giro (90° o 45°, a la izquierda o a la derecha del sentido del aire) y el
 * radio de giro relativo al ancho del conducto (r/W, el que Taules_ASHRAE.T_CR3_1 multiplica por W).
 * Lo dibuja con FuncionesGraficos.dibujarColze a continuación del último conducto recto. En el
 * dibujo el eje Y va hacia abajo, por eso un giro positivo es a la derecha.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Tortavel
{
    public partial class COLZE_dg : Form
    {
        private CalculoConductos calculoConductos;
        private Graphics miGrafico;

        public COLZE_dg(CalculoConductos calculoConductos, Graphics miGrafico)
        {
            InitializeComponent();
            this.calculoConductos = calculoConductos;
            this.miGrafico = miGrafico;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (!FuncionesControl.valid(tbRadio.Text) || double.Parse(tbRadio.Text) <= 0)
            {
                MessageBox.Show("Introduzca el radio de giro del codo", "Codo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            float angulo = 90;
            if (rb45Izquierda.Checked || rb45Derecha.Checked)
                angulo = 45;
            if (rb90Izquierda.Checked || rb45Izquierda.Checked)
                angulo = -angulo;

            Constantes.Hi_ha_canvis = true;
            FuncionesGraficos.dibujarColze(angulo, Convert.ToSingle(double.Parse(tbRadio.Text)), calculoConductos.pbDibujo, miGrafico);
            calculoConductos.pbDibujo.Refresh();
            this.Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
