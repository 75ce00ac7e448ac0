/*
 * Diálogo del difusor final de un tramo: su caudal y su modelo. Con Aceptar el difusor queda sin
 * modelo ("NO DEF"). El modelo se elige en el catálogo (Elementos) o por familia y posición en la
 * lista (ProcesoSeleccion, a través de ModuloPublico.tipoDef e indDef); los dos caminos llevan este
 * diálogo hasta Seleccion y DatosSeleccion, que lo devuelve con ElementoSeleccionado junto con su
 * pérdida de carga. Los datos, con los valores de regulación de ModuloPublico.regul, van a
 * FuncionesGraficos.tablaDifusores del tramo actual, y el difusor se dibuja con dibujarDifusor, que
 * pasa al siguiente tramo abierto (buscarTramo) si es final de tramo.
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
        /// <summary>
        /// Mientras el catálogo o la selección están abiertos desde este diálogo, es el botón que los
        /// abrió el que lo cierra al volver; el catálogo abierto se cierra al elegir el modelo.
        /// </summary>
        private bool enCatalogo = false, dibujado = false;
        private Elementos elementos;

        /// <summary>
        /// Familias en el texto que ProcesoSeleccion espera en tipoDef, y sus modelos en el orden de
        /// las listas del catálogo, que es la posición indDef.
        /// </summary>
        private static readonly string[] familias = { "DIFUSOR", "REJILLA", "BOCAS", "COMPUERTAS" };
        private static readonly string[][] modelos =
        {
            new[] { "Circular clásico. Mod. DS", "Circular para locales altos. Mod. DHA-M", "Cuadrado clásico. Mod. DC", "Continuo en una dirección. Mod. DAC-1", "Continuo en dos direcciones. Mod. DAC-2", "Lineal. Mod. DLR", "Largo alcance. Mod. DLA", "Radial. Mod. DAMR", "Rotacional. Mod. DROT" },
            new[] { "Lamas orientables simple deflexión, horizontales. Mod. MH", "Lamas orientables simple deflexión, verticales. Mod. MV", "Lamas orientables doble deflexión. Mod. MHV y MVH", "Lamas fijas a 45°. Mod. RRF", "Lamas reticuladas. Mod. RGP", "Fija para techo en una dirección. Mod. RFT-1", "Fija para techo en dos direcciones. Mod. RFT-2", "Toma de aire exterior. Mod. TAE", "Lineal con marco, lamas a 0°. Mod. RL-C", "Lineal con marco, lamas a 20°. Mod. RL-A", "Retorno para puertas. Mod. RRP", "Lamas horizontales curvas. Mod. CH", "Lamas verticales curvas. Mod. CV", "Lamas fijas planas a 45º. Mod RFP" },
            new[] { "Inductora. Mod. BIC", "Inductora. Mod. BIR o BIS", "Inductora. Mod. BIR o BIS, dobles", "Inductora esférica de largo alcance. Mod. BI-ER", "Inductora esférica de largo alcance. Mod. BI-ER doble", "De extracción. Mod. BCE", "Inductora. Mod. BIM", "Inductora. Mod. BIM doble" },
            new[] { "De regulación. Mod. CLD" },
        };

        public DIFUS_Q(PictureBox dibujo, Graphics miGrafico)
        {
            InitializeComponent();
            this.dibujo = dibujo;
            this.miGrafico = miGrafico;
            cbFamilia.SelectedIndex = 0;
        }

        private void cbFamilia_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbModelo.Items.Clear();
            cbModelo.Items.AddRange(modelos[cbFamilia.SelectedIndex]);
            cbModelo.SelectedIndex = 0;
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
        /// Catálogo: la lista de modelos de Elementos, que abre Seleccion con este diálogo.
        /// </summary>
        private void btnCatalogo_Click(object sender, EventArgs e)
        {
            if (!caudalCorrecto())
                return;
            enCatalogo = true;
            elementos = new Elementos(this);
            elementos.ShowDialog(this);
            elementos = null;
            enCatalogo = false;
            if (dibujado)
                this.Close();
        }

        /// <summary>
        /// El modelo de la familia y la posición elegidas, cargado por ProcesoSeleccion.
        /// </summary>
        private void btnSeleccionar_Click(object sender, EventArgs e)
        {
            if (!caudalCorrecto())
                return;
            ModuloPublico.tipoDef = familias[cbFamilia.SelectedIndex];
            ModuloPublico.indDef = cbModelo.SelectedIndex;
            enCatalogo = true;
            new ProcesoSeleccion(this).Seleccionando();
            enCatalogo = false;
            if (dibujado)
                this.Close();
        }

        /// <summary>
        /// Las características del modelo elegido, para consultarlas antes de seleccionarlo.
        /// </summary>
        private void btnCaracteristicas_Click(object sender, EventArgs e)
        {
            ModuloPublico.tipoDef = familias[cbFamilia.SelectedIndex];
            ModuloPublico.indDef = cbModelo.SelectedIndex;
            // Sin elemento, Caracteristicas toma el del código que carga ProcesoSeleccion.
            ModuloPublico.SetElemento((Models.OldAElemento)null);
            new ProcesoSeleccion(this).Caracteristicando();
        }

        /// <summary>
        /// Lo llama DatosSeleccion con el modelo elegido (nombre completo con su tamaño) y su pérdida
        /// de carga en Pa para el caudal. Los valores de regulación son los que el catálogo ha dejado
        /// en ModuloPublico.regul: los cuatro primeros y los parámetros A y B.
        /// </summary>
        public void ElementoSeleccionado(string modelo, double perdida)
        {
            if (!caudalCorrecto())
                return;
            int tramo = FuncionesGraficos.miTabla.tramoActual;
            FuncionesGraficos.tablaDifusores[tramo].caudalDifusor = double.Parse(tbCaudal.Text);
            FuncionesGraficos.tablaDifusores[tramo].presionDifusor = perdida;
            FuncionesGraficos.tablaDifusores[tramo].modeloDifusor = modelo;
            for (int i = 0; i < 4; i++)
                FuncionesGraficos.tablaDifusores[tramo].regulDifusor[i] = ModuloPublico.regul[i];
            FuncionesGraficos.tablaDifusores[tramo].regADifusor = ModuloPublico.regul[4];
            FuncionesGraficos.tablaDifusores[tramo].regBDifusor = ModuloPublico.regul[5];
            if (elementos != null)
                elementos.DialogResult = DialogResult.OK; //cierra el catálogo modal al volver de Seleccion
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
            dibujado = true;
            if (!enCatalogo)
                this.Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
