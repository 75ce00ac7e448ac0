/*
 * Elección del material de los conductos: pone en Constantes el nombre (material_actual), el
 * espesor de la pared en mm (gruix_material, que se suma a alto y ancho en la superficie de
 * material) y la rugosidad absoluta en mm (rug, la de Colebrook en Friction). Resultats la abre
 * cuando aún no hay material; al aceptar se recalculan y se muestran los resultados.
 */
using System;
using System.Windows.Forms;

namespace Tortavel
{
    public partial class escollir_materials : Form
    {
        private Resultats resultats;

        // Materiales habituales de conductos: nombre, espesor (mm) y rugosidad absoluta (mm).
        private static readonly string[] nom = { "Chapa de acero galvanizado", "Aluminio", "Acero inoxidable", "PVC", "Panel de lana de vidrio", "Conducto flexible" };
        private static readonly double[] gruix = { 0.8, 1.0, 0.8, 3.0, 25.0, 1.0 };
        private static readonly double[] rugositat = { 0.09, 0.05, 0.05, 0.01, 0.9, 3.0 };

        public escollir_materials(Resultats resultats)
        {
            InitializeComponent();
            this.resultats = resultats;

            lbMateriales.Items.AddRange(nom);
            int actual = Array.IndexOf(nom, Constantes.material_actual);
            if (actual >= 0)
            {
                lbMateriales.SelectedIndex = actual;
                tbEspesor.Text = Constantes.gruix_material.ToString();
                tbRugosidad.Text = Constantes.rug.ToString();
            }
            else
            {
                lbMateriales.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Mono deja delante la ventana hija que se estaba activando al abrir esta: se pasa delante
        /// en cuanto termina esa activación.
        /// </summary>
        private void escollir_materials_Load(object sender, EventArgs e)
        {
            BeginInvoke(new MethodInvoker(Activate));
        }

        private void lbMateriales_SelectedIndexChanged(object sender, EventArgs e)
        {
            tbEspesor.Text = gruix[lbMateriales.SelectedIndex].ToString();
            tbRugosidad.Text = rugositat[lbMateriales.SelectedIndex].ToString();
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (!FuncionesControl.valid(tbEspesor.Text) || !FuncionesControl.valid(tbRugosidad.Text) || double.Parse(tbRugosidad.Text) <= 0)
            {
                MessageBox.Show("Introduzca el espesor y la rugosidad del material (mm)", "Material", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Constantes.material_actual = lbMateriales.SelectedItem.ToString();
            Constantes.gruix_material = double.Parse(tbEspesor.Text);
            Constantes.rug = double.Parse(tbRugosidad.Text);
            Constantes.Hi_ha_canvis = true;
            this.Close();
            if (Constantes.Resultats_carregat)
            {
                resultats.Recalcular();
                resultats.Activate();
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
