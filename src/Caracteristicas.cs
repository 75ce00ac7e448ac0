/*
 * Characteristics dialog: the user gives an airflow and picks one size of the loaded model, and
 * the characteristic sheet (DatosCaracteristicas) opens for it. New models offer their heights
 * (nozzles, slots) and lengths; older grilles the alt and lon tables up to their -1; older
 * diffusers and outlets their named rows (nomprec). For the older models the chosen size is
 * written into buenas[0,*], where the sheet reads it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Tortavel.Models;

namespace Tortavel
{
    public partial class Caracteristicas : Form
    {
        private int[] alturas = new int[0];
        private int[] longitudes = new int[0];
        /// <summary>
        /// Rejilla o compuerta antigua (tablas alt/lon), como en ModuloPublico.selecionDeRejilla.
        /// </summary>
        private bool rejillaAntigua;

        public Caracteristicas()
        {
            InitializeComponent();
            if (ModuloPublico.NewElemento == null && ModuloPublico.OldElemento == null)
                ModuloPublico.SetElementoPorCodigo();
            lbProducto.Text = ModuloPublico.ProxyElemento.NombreCompletoLargo;
            rejillaAntigua = ModuloPublico.rejordif == 0 || ModuloPublico.rejordif == 3 || ModuloPublico.queelem == 101 || ModuloPublico.queelem == 102 || ModuloPublico.queelem == 103;

            if (ModuloPublico.VL)
            {
                NewElemento el = ModuloPublico.NewElemento;
                alturas = el.GetAlturas();
                longitudes = el.GetLongitudes();
                if (el is Difusor d && d.GetDiametros().Length > 0) longitudes = d.GetDiametros();
                GUICommon.SetComboBoxAltura(lbAltura, cbAltura, el);
                GUICommon.SetComboBox(lbLongitud, cbLongitud, longitudes);
            }
            else if (rejillaAntigua)
            {
                alturas = ModuloPublico.alt.TakeWhile(a => a != -1).Select(a => (int)a).ToArray();
                longitudes = ModuloPublico.lon.TakeWhile(l => l != -1).Select(l => (int)l).ToArray();
                GUICommon.SetComboBox(lbAltura, cbAltura, alturas);
                GUICommon.SetComboBox(lbLongitud, cbLongitud, longitudes);
            }
            else
            {
                cbAltura.Items.AddRange(ModuloPublico.nomprec.Take(ModuloPublico.diams).ToArray());
                lbAltura.Text = "Modelo:";
                if (cbAltura.Items.Count > 0) cbAltura.SelectedIndex = 0;
                lbLongitud.Visible = false;
                cbLongitud.Visible = false;
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            double num;
            if (!double.TryParse(tbCaudal.Text, out num))
            {
                MessageBox.Show("El caudal debe ser un número", "Datos incorrectos", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (num <= 0.0)
            {
                MessageBox.Show("El caudal debe ser mayor que cero", "Datos incorrectos", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            int i = Math.Max(cbAltura.SelectedIndex, 0), j = Math.Max(cbLongitud.SelectedIndex, 0);
            // Sin alturas (difusor sobre placa) se prueba 1, y sin longitudes 0, como en InicializaDimensiones.
            int altura = cbAltura.Visible && alturas.Length > 0 ? alturas[i] : 1;
            int longitud = cbLongitud.Visible && longitudes.Length > 0 ? longitudes[j] : 0;
            if (!ModuloPublico.VL)
            {
                ModuloPublico.buenas[0, 0] = i;
                ModuloPublico.buenas[0, 1] = rejillaAntigua ? j : 0;
                // Las lamas orientables dan su factor de paso (RA) con el ángulo, que Seleccion deja en grados.
                ModuloPublico.OldElemento?.SetAngulo(ModuloPublico.grados);
            }
            new DatosCaracteristicas(tbCaudal.Text, altura, longitud, (byte)i).Show();
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
