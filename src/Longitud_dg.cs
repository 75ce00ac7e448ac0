/*
 * Diálogo de la longitud de un tramo recto. Lee la longitud en metros y dibuja el conducto con
 * FuncionesGraficos.dibujarTramoConducto, a 50 unidades de dibujo por metro (las que llenarResumen
 * vuelve a dividir por 50). Los botones de CalculoConductos lo abren sin bloquear; buscarTramo lo
 * abre modal para el siguiente tramo abierto.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Tortavel
{
    public partial class Longitud_dg : Form
    {
        private PictureBox dibujo;
        private Graphics miGrafico;

        public Longitud_dg(PictureBox dibujo, Graphics miGrafico)
        {
            InitializeComponent();
            this.dibujo = dibujo;
            this.miGrafico = miGrafico;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (!FuncionesControl.valid(tbLongitud.Text) || double.Parse(tbLongitud.Text) <= 0)
            {
                MessageBox.Show("Introduzca la longitud del tramo en metros", "Longitud", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Constantes.Hi_ha_canvis = true;
            //metros -> unidades de dibujo (50 por metro)
            FuncionesGraficos.dibujarTramoConducto(Convert.ToSingle(double.Parse(tbLongitud.Text) * 50), dibujo, miGrafico);
            dibujo.Refresh();
            this.Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
