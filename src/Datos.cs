/*
 * Diálogo de los datos del cálculo de la red de conductos, abierto por "Calcular" de
 * CalculoConductos cuando la red está cerrada. Pone en Constantes lo que leen Recalcular y
 * Calcular_Solucio: la velocidad inicial del primer tramo (v_ini, 0 = sin dar), el método
 * (Metode_de_Calcul: 1 pérdida de carga constante, 2 recuperación estática), si cuentan las
 * pérdidas de codos y derivaciones (CoefSingAUtilitzar: 1 no, 2 sí), el redondeo de las
 * dimensiones (Arrodonit) y el caudal de cálculo de los tramos (Cabal_optim, Q_optim). Después
 * muestra la ventana de resultados, que recalcula al activarse.
 */
using System;
using System.Windows.Forms;

namespace Tortavel
{
    public partial class Datos : Form
    {
        private Resultats resultats;

        public Datos(Resultats resultats)
        {
            InitializeComponent();
            this.resultats = resultats;

            if (Constantes.v_ini != 0)
                tbVelocidad.Text = Constantes.v_ini.ToString();
            rbPerdidaConstante.Checked = Constantes.Metode_de_Calcul != 2;
            rbRecuperacionEstatica.Checked = Constantes.Metode_de_Calcul == 2;
            cbAccesorios.Checked = Constantes.CoefSingAUtilitzar == 2;
            cbRedondeo.SelectedIndex = Constantes.Arrodonit;
            cbCaudalOptimo.Checked = Constantes.Cabal_optim == 1;
            tbCaudalMaximo.Text = Constantes.Q_optim.ToString();
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (!FuncionesControl.valid(tbVelocidad.Text) || double.Parse(tbVelocidad.Text) <= 0)
            {
                MessageBox.Show("Introduzca la velocidad inicial del primer tramo (m/s)", "Datos del cálculo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Constantes.v_ini = double.Parse(tbVelocidad.Text);
            Constantes.Metode_de_Calcul = rbRecuperacionEstatica.Checked ? 2 : 1;
            Constantes.CoefSingAUtilitzar = cbAccesorios.Checked ? 2 : 1;
            Constantes.Arrodonit = cbRedondeo.SelectedIndex;
            Constantes.Cabal_optim = cbCaudalOptimo.Checked ? 1 : 0;
            Constantes.Q_optim = FuncionesControl.valid(tbCaudalMaximo.Text) ? double.Parse(tbCaudalMaximo.Text) : 0;
            Constantes.Hi_ha_canvis = true;

            // El tope de caudal (Q_optim) entra en los Qo del resumen de la red.
            FuncionesGraficos.llenarResumen();

            this.Close();
            // Al activarse, Resultats recalcula con estos datos.
            resultats.Show();
            resultats.Activate();
            // Sin altura (red nueva o abierta), los conductos rectangulares la piden otra vez.
            if (Constantes.H_max == 0 && Constantes.Conductes == 1)
                Constantes.rectan.Show();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
