/*
 * Diálogo del difusor final de un tramo: su caudal y su modelo. Con Aceptar el difusor queda sin
 * modelo ("NO DEF"); el modelo se elige en el catálogo, que lleva este diálogo hasta Seleccion y
 * DatosSeleccion, y DatosSeleccion lo devuelve con ElementoSeleccionado junto con su pérdida de
 * carga. Los datos van a FuncionesGraficos.tablaDifusores del tramo actual y el difusor se dibuja
 * con dibujarDifusor, que pasa al siguiente tramo abierto (buscarTramo) si es final de tramo.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Tortavel
{
    public partial class DIFUS_Q : Form
    {
        private PictureBox dibujo;
        private Graphics miGrafico;

        public DIFUS_Q(PictureBox dibujo, Graphics miGrafico)
        {
            InitializeComponent();
            this.dibujo = dibujo;
            this.miGrafico = miGrafico;
        }

        private void tbCaudal_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = (char)FuncionesControl.VTecla(tbCaudal.Text, e.KeyChar, 2);
            if (e.KeyChar == 0)
                e.Handled = true;
        }

        /// <summary>
        /// El caudal del difusor en m³/h; avisa y devuelve false si no es un número positivo.
        /// </summary>
        private bool caudalCorrecto()
        {
            if (!FuncionesControl.valid(tbCaudal.Text) || double.Parse(tbCaudal.Text) <= 0)
            {
                MessageBox.Show("Introduzca el caudal del difusor en m³/h", "Difusor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Difusor sin modelo: pérdida de carga 0 y modelo "NO DEF", como los deja inicializarTabla.
        /// </summary>
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (!caudalCorrecto())
                return;
            int tramo = FuncionesGraficos.miTabla.tramoActual;
            FuncionesGraficos.tablaDifusores[tramo].caudalDifusor = double.Parse(tbCaudal.Text);
            FuncionesGraficos.tablaDifusores[tramo].presionDifusor = 0;
            FuncionesGraficos.tablaDifusores[tramo].modeloDifusor = "NO DEF";
            dibujarDifusor(0);
        }

        /// <summary>
        /// Lo llama DatosSeleccion con el modelo elegido (nombre completo con su tamaño) y su pérdida
        /// de carga en Pa para el caudal.
        /// </summary>
        public void ElementoSeleccionado(string modelo, double perdida)
        {
            if (!caudalCorrecto())
                return;
            int tramo = FuncionesGraficos.miTabla.tramoActual;
            FuncionesGraficos.tablaDifusores[tramo].caudalDifusor = double.Parse(tbCaudal.Text);
            FuncionesGraficos.tablaDifusores[tramo].presionDifusor = perdida;
            FuncionesGraficos.tablaDifusores[tramo].modeloDifusor = modelo;
            dibujarDifusor(perdida);
        }

        /// <summary>
        /// Dibuja el difusor en el tramo actual; si es final de tramo, dibujarDifusor pasa al
        /// siguiente tramo abierto y le pide la longitud.
        /// </summary>
        private void dibujarDifusor(double perdida)
        {
            int ultimo = 0;
            if (chkFinal.Checked)
                ultimo = 1;
            Constantes.Hi_ha_canvis = true;
            this.Hide();
            FuncionesGraficos.dibujarDifusor(Convert.ToSingle(double.Parse(tbCaudal.Text)), Convert.ToSingle(perdida), ultimo, dibujo, miGrafico);
            dibujo.Refresh();
            this.Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
