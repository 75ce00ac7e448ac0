/*
 * Diálogo de la derivación simple a 90° (y, por DERIV_dg45, a 45°): el lado de la rama (izquierda
 * o derecha del sentido del aire). La dibuja con FuncionesGraficos.dibujarDerivacionSimple, que deja como tramo actual la
 * continuación recta, y después pide la longitud de ese tramo con Longitud_dg, como hacen los
 * botones de la T y de las derivaciones dobles.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Tortavel
{
    public partial class DERIV_dg90 : Form
    {
        private CalculoConductos calculoConductos;
        private Graphics miGrafico;
        private float anguloDerivacion;

        public DERIV_dg90(CalculoConductos calculoConductos, Graphics miGrafico) : this(calculoConductos, miGrafico, 90)
        {
        }

        protected DERIV_dg90(CalculoConductos calculoConductos, Graphics miGrafico, float anguloDerivacion)
        {
            InitializeComponent();
            this.calculoConductos = calculoConductos;
            this.miGrafico = miGrafico;
            this.anguloDerivacion = anguloDerivacion;
            this.gbLado.Text = "Derivación a " + anguloDerivacion + "°";
            this.Text = "Derivación simple a " + anguloDerivacion + "°";
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            //en el dibujo el eje Y va hacia abajo: la derecha es el ángulo positivo
            float angulo = anguloDerivacion;
            if (rbIzquierda.Checked)
                angulo = -angulo;

            Constantes.Hi_ha_canvis = true;
            FuncionesGraficos.dibujarDerivacionSimple(angulo, -1, calculoConductos.pbDibujo, miGrafico);
            this.Close();

            Longitud_dg longitud_dg = new Longitud_dg(calculoConductos.pbDibujo, miGrafico);
            longitud_dg.Show();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
