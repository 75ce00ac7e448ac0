/*
 * Diálogo para modificar una red ya dibujada: se elige un tramo por su número (el que se ve en el
 * dibujo) y se vacía para volver a dibujarlo o se elimina de la red, con
 * FuncionesGraficos.modificarRed. Al terminar vuelve a poner en marcha el timer de
 * CalculoConductos para que los botones sigan el nuevo estado de la red.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Tortavel
{
    public partial class CambiarRed : Form
    {
        private Timer timer;
        private PictureBox dibujo;
        private Graphics miGrafico;

        public CambiarRed(Timer timer, PictureBox dibujo, Graphics miGrafico)
        {
            InitializeComponent();
            this.timer = timer;
            this.dibujo = dibujo;
            this.miGrafico = miGrafico;
        }

        private void CambiarRed_Load(object sender, EventArgs e)
        {
            for (int i = 1; i <= FuncionesGraficos.miTabla.numTramos; i++)
                cbTramo.Items.Add(i);
            cbTramo.SelectedIndex = cbTramo.Items.Count - 1;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            int incluido = 0;
            if (rbEliminar.Checked)
                incluido = 1;
            //modificarRed ya marca Constantes.Hi_ha_canvis
            FuncionesGraficos.modificarRed(Convert.ToInt32(cbTramo.SelectedItem), incluido, dibujo, miGrafico);
            this.Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void CambiarRed_FormClosed(object sender, FormClosedEventArgs e)
        {
            timer.Enabled = true;
        }
    }
}
