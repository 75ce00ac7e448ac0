/*
 * Results window of a selection: one row per candidate size that Seleccion left, with its
 * velocity, pressure, throw and noise at the airflow, as DatosCaracteristicas computes them. New
 * models list NewElemento.Dimensiones; older grilles list ModuloPublico.buenas (height and length
 * indices) and older diffusers and outlets ModuloPublico.difBuenos (AREAS rows), both ended by -1.
 * The first two grid rows hold the headers (name and unit), as ImprimeSeleccion expects. Choosing a
 * row (double-click or "Ver características") writes its size where DatosCaracteristicas reads it
 * and opens the characteristic sheet; when the window was opened from a duct terminal (DIFUS_Q),
 * the chosen model and its pressure loss go back to that dialog instead.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Tortavel.Models;

namespace Tortavel
{
    public partial class DatosSeleccion : Form
    {
        /// <summary>
        /// Medida de una fila: índices de alt/lon (rejillas antiguas), fila de AREAS (difusores
        /// antiguos) o altura y longitud (modelos nuevos), y su pérdida de carga en Pa.
        /// </summary>
        private class Fila
        {
            public string Nombre;
            public int I, J;
            public int Altura, Longitud;
            public double Presion;
        }

        private string caudal;
        private Seleccion seleccion;
        private DIFUS_Q difusQ;

        public DatosSeleccion(string caudal, Seleccion seleccion, DIFUS_Q difusQ)
        {
            InitializeComponent();
            this.caudal = caudal;
            this.seleccion = seleccion;
            this.difusQ = difusQ;
            Rellenar();
            // Al mostrarse la rejilla marca su primera celda, que es de la cabecera.
            Shown += (s, e) => gridDatos.ClearSelection();
        }

        private static string F(double? valor)
        {
            return valor.HasValue ? string.Format("{0:#0.00}", valor) : "";
        }

        private static string RuidoAntiguo(double ruido)
        {
            return ruido < 15 ? "<15" : string.Format("{0:####0}", ruido);
        }

        private void Rellenar()
        {
            double q = double.Parse(caudal);
            var cabecera = new List<string>();
            var filas = new List<KeyValuePair<Fila, List<string>>>();
            lbProducto.Text = ModuloPublico.ProxyElemento.NombreCompletoLargo;
            lbCaudal.Text = "Caudal seleccionado: " + caudal + " (m³/h)";

            if (ModuloPublico.VL)
            {
                NewElemento el = ModuloPublico.NewElemento;
                cabecera.Add(el.GetNombreDimensionGenerico());
                cabecera.AddRange(el.GetAtributos("Velocidad efect. (m/s)", "Presión (Pa)", el.TextoAlcancePrimarioExtendido, "Ruido (dB(A))", el.TextoAlcanceSecundarioExtendido));
                foreach (Tuple<int, int> d in el.Dimensiones)
                {
                    Resultados r = el.GetResultados(q, d.Item1, d.Item2);
                    Fila f = new Fila { Nombre = el.GetNombreDimension(d.Item2, d.Item1), Altura = d.Item1, Longitud = d.Item2, Presion = r.Presion };
                    var valores = new List<string> { f.Nombre };
                    valores.AddRange(el.GetAtributos(F(r.Velocidad), F(r.Presion), F(r.Alcance), Constantes.RuidoToStr(r.Ruido), F(r.AlcanceSecundario)));
                    filas.Add(new KeyValuePair<Fila, List<string>>(f, valores));
                }
            }
            else if (ModuloPublico.rejordif == 0 || ModuloPublico.rejordif == 3 || ModuloPublico.queelem == 101 || ModuloPublico.queelem == 102 || ModuloPublico.queelem == 103)
            {
                // Rejillas y compuertas: índices de altura y longitud en buenas, hasta el -1.
                bool conAlcance = ModuloPublico.rejordif != 3 && (ModuloPublico.TERVEF == 0 || ModuloPublico.TERVEF == 1);
                bool conRuido = ModuloPublico.rejordif != 3;
                cabecera.AddRange(new[] { "MODELO (LxH)", "Velocidad efect. (m/s)", "Presión (Pa)" });
                if (conAlcance) cabecera.Add(TextoAlcance(true));
                if (conRuido) cabecera.Add("Ruido (dB(A))");
                for (int n = 0; ModuloPublico.buenas[n, 0] != -1; n++)
                {
                    int i = (int)ModuloPublico.buenas[n, 0], j = (int)ModuloPublico.buenas[n, 1];
                    double altura = ModuloPublico.alt[i], longitud = ModuloPublico.lon[j];
                    Fila f = new Fila { Nombre = ModuloPublico.nomprec[0] + longitud + "x" + altura, I = i, J = j, Presion = ModuloPublico.presRejInPascal(q, i, j) };
                    var valores = new List<string> { f.Nombre, F(ModuloPublico.ProxyElemento.GetVelocidad(q, altura, longitud)), F(f.Presion) };
                    if (conAlcance) valores.Add(F(ModuloPublico.alcRej(q, i, j)));
                    if (conRuido) valores.Add(RuidoAntiguo(ModuloPublico.ruidRej(q, i, j)));
                    filas.Add(new KeyValuePair<Fila, List<string>>(f, valores));
                }
            }
            else
            {
                // Difusores y bocas: filas de AREAS/nomprec en difBuenos, hasta el -1.
                int alcances = ModuloPublico.quetiene == 1 ? (ModuloPublico.rejordif == 1 ? 2 : 1) : 0;
                cabecera.AddRange(new[] { "MODELO", "Velocidad efect. (m/s)", "Presión (Pa)" });
                if (alcances > 0) cabecera.Add(TextoAlcance(true));
                if (alcances > 1) cabecera.Add(TextoAlcance(false));
                cabecera.Add("Ruido (dB(A))");
                for (int n = 0; ModuloPublico.difBuenos[n, 0] != -1; n++)
                {
                    int idx = (int)ModuloPublico.difBuenos[n, 0];
                    Fila f = new Fila { Nombre = ModuloPublico.nomprec[idx], I = idx, Presion = ModuloPublico.presDif(q, idx) };
                    var valores = new List<string> { f.Nombre, F(q / 3600 / AreaDifusor(idx)), F(f.Presion) };
                    if (alcances == 2) valores.Add(F(ModuloPublico.alcDif05(q, idx)));
                    if (alcances > 0) valores.Add(F(ModuloPublico.alcDif02(q, idx)));
                    valores.Add(RuidoAntiguo(ModuloPublico.ruiDif(q, idx)));
                    filas.Add(new KeyValuePair<Fila, List<string>>(f, valores));
                }
            }

            gridDatos.ColumnCount = cabecera.Count;
            gridDatos.Rows.Add(cabecera.ConvertAll(c => Partir(c)[0]).ToArray());
            gridDatos.Rows.Add(cabecera.ConvertAll(c => Partir(c)[1]).ToArray());
            for (int i = 0; i < 2; i++)
            {
                gridDatos.Rows[i].DefaultCellStyle.Font = new Font(gridDatos.Font, FontStyle.Bold);
                gridDatos.Rows[i].DefaultCellStyle.BackColor = Color.LightGray;
            }
            foreach (var fila in filas)
            {
                int r = gridDatos.Rows.Add(fila.Value.ToArray());
                gridDatos.Rows[r].Tag = fila.Key;
            }
            gridDatos.ClearSelection();
        }

        private static string TextoAlcance(bool primario)
        {
            if (ModuloPublico.OldElemento == null)
                return primario ? ModuloPublico.ProxyElemento.TextoAlcancePrimarioExtendido : ModuloPublico.ProxyElemento.TextoAlcanceSecundarioExtendido;
            return primario ? ModuloPublico.OldElemento.TextoAlcancePrimarioExtendido : ModuloPublico.OldElemento.TextoAlcanceSecundarioExtendido;
        }

        /// <summary>
        /// Área de la fila idx en m², leída como en DatosCaracteristicas: la columna y si está en
        /// mm² dependen de rejordif y queelem.
        /// </summary>
        private static double AreaDifusor(int idx)
        {
            int q = ModuloPublico.queelem;
            if (ModuloPublico.rejordif == 1)
            {
                if (q == 5) return ModuloPublico.AREAS[idx, 1];
                if (q == 4 || q == 6 || q == 7 || q == 16 || q == 6001 || q == 6002) return ModuloPublico.AREAS[idx, 0];
                return ModuloPublico.AREAS[idx, 0] / 1000000;
            }
            return q == 2 ? ModuloPublico.AREAS[idx, 0] / 1000000 : ModuloPublico.AREAS[idx, 0];
        }

        /// <summary>
        /// "Presión (Pa)" da { "Presión", "(Pa)" }; un texto sin unidad queda entero en la primera.
        /// </summary>
        private static string[] Partir(string texto)
        {
            int p = texto.LastIndexOf(" (");
            if (p < 0) return new[] { texto, "" };
            return new[] { texto.Substring(0, p), texto.Substring(p + 1) };
        }

        private void Elegir(DataGridViewRow row)
        {
            Fila f = row?.Tag as Fila;
            if (f == null)
            {
                MessageBox.Show("Seleccione una medida de la lista", "Selección", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (difusQ != null)
            {
                difusQ.ElementoSeleccionado(f.Nombre, f.Presion);
                Close();
                seleccion?.Close();
                return;
            }
            if (ModuloPublico.VL)
            {
                new DatosCaracteristicas(caudal, f.Altura, f.Longitud).Show();
                return;
            }
            // DatosCaracteristicas lee la medida de la primera fila de buenas.
            ModuloPublico.buenas[0, 0] = f.I;
            ModuloPublico.buenas[0, 1] = f.J;
            new DatosCaracteristicas(caudal).Show();
        }

        private void gridDatos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0) Elegir(gridDatos.Rows[e.RowIndex]);
        }

        private void btnCaracteristicas_Click(object sender, EventArgs e)
        {
            Elegir(gridDatos.CurrentRow);
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            new ImprimeSeleccion(caudal, gridDatos).Show();
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
