/*
 * Diálogo de los caudales de los difusores de una red ya cerrada. La tabla la llena
 * FuncionesInicializacion.OmplirCabals (tramo, caudal, pérdida de carga y modelo de cada difusor)
 * y FuncionesGraficos.cambiarCaudal la vuelve a leer. Con caudales distintos se edita el caudal de
 * cada difusor y el total es su suma; con el mismo caudal en todos los difusores
 * (Constantes.MateixCabalTotsElsDifussors) se edita el total y cambiarCaudal lo reparte.
 */
using System;
using System.Windows.Forms;

namespace Tortavel
{
    public partial class CambiarCaudales : Form
    {
        private MDIform1 mdiform1;

        public CambiarCaudales(string caudalTotal, MDIform1 mdiform1)
        {
            InitializeComponent();
            this.mdiform1 = mdiform1;
            this.Owner = mdiform1;
            tbCaudalTotal.Text = caudalTotal;
        }

        private void CambiarCaudales_Load(object sender, EventArgs e)
        {
            FuncionesInicializacion funcionesInicializacion = new FuncionesInicializacion();
            funcionesInicializacion.OmplirCabals(Constantes.Unitats, dgvCaudales);

            //la fila de cabecera y el número de tramo no se editan
            dgvCaudales.Rows[0].ReadOnly = true;
            dgvCaudales.Columns[0].ReadOnly = true;
            if (Constantes.MateixCabalTotsElsDifussors == 1)
                dgvCaudales.Columns[1].ReadOnly = true;
            else
                tbCaudalTotal.ReadOnly = true;
        }

        private void dgvCaudales_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= celda_KeyPress;
            e.Control.KeyPress += celda_KeyPress;
        }

        /// <summary>
        /// Caudal y pérdida de carga pasan por el filtro de teclas; el modelo es texto libre
        /// ("NO DEF" quita el modelo).
        /// </summary>
        private void celda_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (dgvCaudales.CurrentCell.ColumnIndex == 3)
                return;
            FuncionesControl.FiltroNumero_KeyPress(sender, e);
        }

        private void dgvCaudales_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1 || e.ColumnIndex == 2)
            {
                DataGridViewCell celda = dgvCaudales[e.ColumnIndex, e.RowIndex];
                celda.Value = FuncionesControl.VCadena_Lost(Convert.ToString(celda.Value));
            }
            if (Constantes.MateixCabalTotsElsDifussors == 0)
                tbCaudalTotal.Text = sumaCaudales().ToString();
        }

        private double sumaCaudales()
        {
            double suma = 0;
            for (int i = 1; i <= dgvCaudales.RowCount - 1; i++)
                suma = suma + Convert.ToDouble(dgvCaudales[1, i].Value);
            return suma;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            double caudalTotal;
            if (Constantes.MateixCabalTotsElsDifussors == 1)
            {
                if (!FuncionesControl.valid(tbCaudalTotal.Text))
                {
                    MessageBox.Show("Introduzca el caudal total en m³/h", "Caudales", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                caudalTotal = double.Parse(tbCaudalTotal.Text);
            }
            else
            {
                caudalTotal = sumaCaudales();
            }
            FuncionesGraficos.cambiarCaudal(Constantes.Unitats, Convert.ToSingle(caudalTotal), dgvCaudales);
            Constantes.Hi_ha_canvis = true;
            //el timer del cálculo de conductos muestra el nuevo caudal total
            if (mdiform1.ActiveMdiChild is CalculoConductos calculoConductos)
                calculoConductos.timer1.Enabled = true;
            this.Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
