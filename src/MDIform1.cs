/*
 * Main window: the MDI container of the program. Its menu opens the about box, the duct
 * calculation, under Selección the side menu of product families (docked on the left), and, for
 * the developer, the check of the calculations against workbooks (CheckCalculation); it starts,
 * opens and saves duct networks through FuncionesIO; the duct network
 * windows enable and disable the file, option and window items as their state changes.
 */
using System;
using System.Windows.Forms;

namespace Tortavel
{
    public partial class MDIform1 : Form
    {
        public MDIform1()
        {
            InitializeComponent();
            // Herramienta del desarrollador: solo con Depurador y la carpeta de los libros de cálculo.
            comprobarCalculosToolStripMenuItem.Visible = Properties.Settings.Default.Depurador && CheckCalculation.Enabled;
        }

        private void informacionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new Info().ShowDialog(this);
        }

        /// <summary>
        /// Muestra el menú lateral con la familia que lleva el elemento en su Tag.
        /// </summary>
        private void seleccionFamiliaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            menuSeleccion1.ShowMenu((TipoSeleccion)((ToolStripItem)sender).Tag);
        }

        /// <summary>
        /// Compara los cálculos del programa con los libros de CheckCalculation.Path.
        /// </summary>
        private void comprobarCalculosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            bool hecho = Utilities.ComprobarCalculos.Ejecutar();
            Cursor = Cursors.Default;
            MessageBox.Show(hecho ? "Resultados guardados en " + CheckCalculation.File : "No se pueden abrir los libros de " + CheckCalculation.Path, "Comprobar cálculos");
        }

        private void salirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// La ventana del cálculo de conductos; solo hay una, y se vuelve a crear si se ha cerrado.
        /// </summary>
        private CalculoConductos calculoConductos;

        private void abrirCalculoConductos()
        {
            if (calculoConductos == null || calculoConductos.IsDisposed)
                calculoConductos = new CalculoConductos(this);
            else
                calculoConductos.Activate();
        }

        private void calculoDeConductosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abrirCalculoConductos();
        }

        private void redDeConductosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abrirCalculoConductos();
        }

        /// <summary>
        /// Con cambios sin guardar en la red abierta, pregunta antes de perderlos.
        /// </summary>
        private bool descartarCambios()
        {
            if (calculoConductos == null || calculoConductos.IsDisposed || !Constantes.Hi_ha_canvis)
                return true;
            return MessageBox.Show("La red de conductos tiene cambios sin guardar. ¿Desea continuar sin guardarlos?", "Cambios sin guardar", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        private void nuevoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!descartarCambios())
                return;
            if (calculoConductos == null || calculoConductos.IsDisposed)
            {
                abrirCalculoConductos(); //empieza con una red nueva
                return;
            }
            calculoConductos.novaXarxa();
            calculoConductos.timer1.Enabled = true;
            calculoConductos.Activate();
        }

        private void abrirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!descartarCambios())
                return;
            OpenFileDialog dialogo = new OpenFileDialog();
            dialogo.Filter = "Red de conductos (*.xml)|*.xml";
            if (dialogo.ShowDialog(this) != DialogResult.OK)
                return;
            abrirCalculoConductos();
            calculoConductos.novaXarxa();
            FuncionesIO.Obrir_Xarxa(dialogo.FileName, calculoConductos.pbDibujo);
            guardarToolStripMenuItem.Enabled = true;
            //el timer pone los botones según el estado de la red abierta
            calculoConductos.timer1.Enabled = true;
        }

        private void guardarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FuncionesIO.Guardar_Xarxa(FuncionesIO.nomFitxer);
        }

        private void guardarComoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialogo = new SaveFileDialog();
            dialogo.Filter = "Red de conductos (*.xml)|*.xml";
            if (dialogo.ShowDialog(this) != DialogResult.OK)
                return;
            FuncionesIO.Guardar_Xarxa(dialogo.FileName);
            guardarToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// Con la ventana de resultados cargada, la vuelve a calcular con las opciones cambiadas.
        /// </summary>
        private void recalcularResultados()
        {
            if (Constantes.Resultats_carregat)
                Constantes.resultats.Recalcular();
        }

        /// <summary>
        /// Forma de los conductos (Constantes.Conductes): 1 rectangulares, 2 circulares.
        /// </summary>
        private void formaDeLosConductosToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            rectangularesToolStripMenuItem.Checked = Constantes.Conductes == 1;
            circularesToolStripMenuItem.Checked = Constantes.Conductes == 2;
        }

        private void rectangularesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Constantes.Conductes = 1;
            Constantes.Hi_ha_canvis = true;
            //los rectangulares necesitan la altura máxima
            if (Constantes.H_max == 0)
                definirAlturaMáximaDeLosConductosRectangularesToolStripMenuItem_Click(sender, e);
            recalcularResultados();
        }

        private void circularesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Constantes.Conductes = 2;
            Constantes.Hi_ha_canvis = true;
            recalcularResultados();
        }

        private void definirAlturaMáximaDeLosConductosRectangularesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Constantes.rectan == null || Constantes.rectan.IsDisposed)
                Constantes.rectan = new Rectan(Constantes.resultats, this);
            Constantes.rectan.Show();
            Constantes.rectan.Activate();
        }

        private void materialDeLosConductosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            escollir_materials escollirmaterials = new escollir_materials(Constantes.resultats);
            escollirmaterials.MdiParent = this;
            escollirmaterials.Show();
        }

        /// <summary>
        /// Unidades de presión: Unitats 1 Pa o 0 mm.c.a.; ConvertirAUnitatActual divide los Pa
        /// calculados para mostrarlos en la unidad elegida.
        /// </summary>
        private void unidadesDePresiónToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            paToolStripMenuItem.Checked = Constantes.Unitats == 1;
            mmcaToolStripMenuItem.Checked = Constantes.Unitats == 0;
        }

        private void paToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cambiarUnidades(1, 1);
        }

        private void mmcaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cambiarUnidades(0, Constantes.FactorConversioMMCA);
        }

        private void cambiarUnidades(int unitats, double factor)
        {
            Constantes.Unitats = unitats;
            Constantes.ConvertirAUnitatActual = factor;
            Constantes.Hi_ha_canvis = true;
            recalcularResultados();
        }

        private void resultadosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //al activarse se recalcula
            Constantes.resultats.Show();
            Constantes.resultats.Activate();
        }

        /// <summary>
        /// El informe de la red, como el botón Imprimir de los resultados (solo se habilita con
        /// ellos delante): el dibujo del cálculo de conductos y las dos tablas.
        /// </summary>
        private void imprimirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ImprimeConducto imprimir = new ImprimeConducto(calculoConductos.pbDibujo, Constantes.resultats.Perdues, Constantes.resultats.Camins);
            imprimir.Show();
        }
    }
}
