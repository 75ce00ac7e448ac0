/*
 * Builds a Windows Forms sheet that fills a two-column grid with velocity, pressure, throw and
 * noise values for one airflow, and draws log-scaled charts of those quantities. The constructor
 * parses the airflow, and Load then calls Prepare, which fills the grid. In the non-VL path
 * Prepare also clicks the three radio buttons, so every chart bitmap is drawn and the pressure
 * chart ends up visible. Everything branches on ModuloPublico.VL: when it is set, values come from
 * ModuloPublico.NewElemento. Otherwise they come from ModuloPublico's shared arrays indexed by
 * buenas[0,0] and buenas[0,1], with rejordif, queelem, TERVEF and quetiene choosing the rows and
 * formulas.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Tortavel
{
    public partial class DatosCaracteristicas : Form
    {
        /// <summary>
        /// Number of sampling steps across the whole x-axis of the legacy charts: each curve
        /// advances by the log10 width of that axis divided by this value. Prepare sets it to 2000
        /// in the legacy path, and cbResolucion switches it between 1000 and 400.
        /// </summary>
        private int numpunt;
        /// <summary>
        /// Airflow in m³/h parsed from the constructor text, or 0 when that text is empty. Every
        /// table value, the chart cross-hair and the VL reference point are computed at this
        /// airflow.
        /// </summary>
        private double caudal;
        /// <summary>
        /// Height and length handed to the constructor. They are assigned only in VL mode, where
        /// Load passes them to Prepare and the VL chart handlers pass them to NewElemento. In the
        /// legacy path they stay 0, and Prepare works with its own local height and length.
        /// </summary>
        private int altura, longitud;
        private byte modeloIdx;
        /// <summary>
        /// Width and height, in chart world units, of each dot tracing the pressure curve in the
        /// rejordif 0/3 branch; the other legacy curves use a literal 20 instead.
        /// </summary>
        private const int POINT_DIAMETER = 30;
        /// <summary>
        /// Horizontal offset for the Y-axis labels of the VL chart. The same constant also bounds
        /// the minor gridline loops there, so j runs from 1 to 9, giving the usual nine
        /// subdivisions of each decade.
        /// </summary>
        private const int STRING_OFFSET_X = 10;
        /// <summary>
        /// Vertical offset that lifts VL axis labels above the line they name, so the labels on the
        /// bottom edge stay inside the bitmap.
        /// </summary>
        private const int STRING_OFFSET_Y = 15;

        /// <summary>
        /// Results that Prepare computes for the table, readable by the caller afterwards. They
        /// keep their defaults (0 or null) until Prepare runs, and any branch that skips a quantity
        /// leaves it untouched. For example, rejordif 3 sets only Velocidad and Presion, and the
        /// queelem 101–103 block writes grid text without setting any of these.
        /// </summary>
        public double Ruido { get; protected set; }
        public double Presion { get; protected set; }
        /// <summary>
        /// Null when the VL element returns no throw value. Its table cell then shows an empty
        /// string, and the VL branch of rbAlcance_Click skips drawing.
        /// </summary>
        public double? Alcance { get; protected set; }
        public double? AlcanceSecundario { get; protected set; }
        /// <summary>
        /// Set only in the legacy rejordif 1 path, from alcDif02; Alcance in that same path comes
        /// from alcDif05.
        /// </summary>
        public double AlcanceMaximo { get; protected set; }
        public double Velocidad { get; protected set; }

        /// <summary>
        /// Both modes parse tbCaudal with double.Parse, which throws on text that is not a number;
        /// an empty string gives 0. In VL mode _altura and _longitud must be supplied, since .Value
        /// throws InvalidOperationException on null.
        /// </summary>
        public DatosCaracteristicas(string tbCaudal, int? _altura = null, int? _longitud = null, byte? modeloIdx = null)
        {
            // Creates the controls and wires Load to DatosCaracteristicas_Load, which is where
            // Prepare runs. No control may be touched before this call.
            InitializeComponent();

            // VL mode does not centre the form here; the legacy path centres it now and again at
            // the end of Prepare.
            if (ModuloPublico.VL)
            {
                caudal = (tbCaudal == "") ? 0 : double.Parse(tbCaudal);
                altura = _altura.Value;
                longitud = _longitud.Value;
            }
            else
            {
                FuncionesGenerales.centrarFormulario(this);
                if (tbCaudal == "")
                {
                    caudal = 0;
                    // Returning early skips only the parse: the form is still shown, and Load
                    // still runs Prepare with caudal 0.
                    return;
                }
                caudal = double.Parse(tbCaudal);
            }
        }

        #region Eventos

        /// <summary>
        /// Cambiar la resolución de la grafica (cbResolucion)
        /// </summary>
        private void cbResolucion_CheckedChanged(object sender, EventArgs e)
        {
            // 1000 points for the maximum-resolution box and 400 otherwise. The checkbox is hidden
            // in the designer, so this runs only when its Checked value is changed in code.
            if (cbResolucion.Checked) numpunt = 1000;
            else numpunt = 400;

            // Turning the selected button off and on raises its CheckedChanged twice, so a chart
            // bound to that event redraws with the new numpunt. Only rbRuido draws on
            // CheckedChanged; rbPresion and rbAlcance draw on Click, which these assignments do
            // not raise.
            if (rbPresion.Checked)
            {
                rbPresion.Checked = false;
                rbPresion.Checked = true;
            }
            if (rbAlcance.Checked)
            {
                rbAlcance.Checked = false;
                rbAlcance.Checked = true;
            }
            if (rbRuido.Checked)
            {
                rbRuido.Checked = false;
                rbRuido.Checked = true;
            }
        }

        /// <summary>
        /// Pintar las características del elemento
        /// </summary>
        public void Prepare(double? _altura = null, double? _longitud = null, byte? _modeloIdx = null)
        {
            // Fills the grid and sets the result properties; in the legacy path it also draws all
            // charts. Height, length and model index default to the entries ModuloPublico holds
            // for buenas[0,0] and buenas[0,1]. The nullable parameters replace them when given.
            double a;
            int flag = 0, idx;
            // This local longitud and the local altura below shadow the int fields of the same
            // names, so for the rest of Prepare both names mean these doubles. longitud stays null
            // when no length is passed and buenas[0,1] is negative, and the VL branch then throws
            // at longitud.Value.
            double? longitud = null;

            // buenas holds doubles used as indices into lon and alt: Math.Truncate followed by
            // int.Parse of its text turns, say, 3.0 into index 3.
            if (_longitud != null) longitud = _longitud;
            else if (ModuloPublico.buenas[0, 1] >= 0)
                longitud = ModuloPublico.lon[int.Parse(Math.Truncate(ModuloPublico.buenas[0, 1]).ToString())];

            
            // Height falls back to alt at the buenas[0,0] index. corr always comes from that same
            // index, even when the caller passed its own height (VL mode does not use it).
            double altura = _altura ?? ModuloPublico.alt[int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString())];
            double corr = ModuloPublico.VL ? 0 : ModuloPublico.corr[int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString())];
            // idx picks the row of nomprec and AREAS in the legacy case 1/2 formulas. The cast
            // truncates toward zero, like the Math.Truncate calls above.
            idx = _modeloIdx ?? (int)ModuloPublico.buenas[0, 0];

            if (ModuloPublico.VL)
            {
                // NewElemento supplies every VL value. GetResultados runs first with the double
                // dimensions. Each quantity is then fetched with the dimensions cast to int, so a
                // height of 199.7 is passed as 199.
                var el = ModuloPublico.NewElemento;
                lbProducto.Text = el.NombreLargo;
                lbDescripcion.Text = el.Descripcion;

                // caudal is shown with its default ToString, so the label applies no rounding of
                // its own.
                lbCaudal.Text = "Caudal seleccionado: " + caudal.ToString() + " (m³/h)";

                // The array returned by GetAtributos is searched for "P", "A" and "R" to switch
                // each chart button on or off. An element without one of these attributes leaves
                // that chart button disabled.
                string[] atributos = el.GetAtributos("V", "P", "A", "R", "A(min)");
                rbPresion.Enabled = atributos.Contains("P");
                rbAlcance.Enabled = atributos.Contains("A");
                rbRuido.Enabled = atributos.Contains("R");

                el.GetResultados(caudal, altura, longitud.Value);
                Velocidad = el.Velocidad(caudal, (int)altura, (int)longitud.Value);
                Presion = el.Presion(caudal, (int)altura, (int)longitud.Value);
                Alcance = el.Alcance(caudal, (int)altura, (int)longitud.Value);
                AlcanceSecundario = el.AlcanceSecundario(caudal, (int)altura, (int)longitud.Value);
                Ruido = el.Ruido(caudal, (int)altura, (int)longitud.Value);

                // Numbers use "#0.00", so 3.456 shows as 3.46 and 0.4 as 0.40. Missing throw
                // values become empty strings, so their cells are blank rather than zero.
                string valVelocidad = string.Format("{0:#0.00}", Velocidad);
                string valPresion = string.Format("{0:#0.00}", Presion);
                string valAlcance1 = Alcance.HasValue ? string.Format("{0:#0.00}", Alcance) : "";
                string valAlcance2 = AlcanceSecundario.HasValue ? string.Format("{0:#0.00}", AlcanceSecundario) : "";
                string valRuido = Constantes.RuidoToStr(Ruido);

                // Labels and values go through GetAtributos with their arguments in the same order
                // (velocity, pressure, primary throw, noise, secondary throw). Both arrays
                // therefore select the same attributes, and row i pairs a label with its value.
                // Reordering one call without the other would misalign the table.
                string[] columnas = el.GetAtributos("Velocidad efect. (m/s)",
                                                    "Presión (Pa)",
                                                    el.TextoAlcancePrimarioExtendido,
                                                    "Ruido (dB(A))",
                                                    el.TextoAlcanceSecundarioExtendido);
                // The dimension header and the dimension text are joined onto the labels and the
                // values in the same way, keeping both arrays the same length for the fill loop.
                columnas = new string[] { el.GetNombreDimensionGenerico() }.Join(columnas);
                string[] valores = el.GetAtributos(valVelocidad, valPresion, valAlcance1, valRuido, valAlcance2);
                valores = new string[] { el.GetNombreDimension(longitud, altura) }.Join(valores);

                // RowCount comes from the label array, so the grid has one row per shown attribute
                // plus the dimension row.
                gridDatos.ColumnCount = 2;
                gridDatos.RowCount = columnas.Length;
                gridDatos.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                for (int i = 0; i < columnas.Length; i++)
                {
                    gridDatos[0, i].Value = columnas[i];
                    gridDatos[1, i].Value = valores[i];

                    // For a noise row whose value is below UmbralRuido, the cell keeps the
                    // RuidoToStr text and a tooltip shows the raw number, for instance "12.4 dB"
                    // for 12.4. Cell tooltips are switched on only in that case.
                    if (columnas[i].ToLower().Contains("ruido") && Ruido < Constantes.UmbralRuido) {
                        gridDatos.ShowCellToolTips = true;
                        gridDatos[1, i].ToolTipText = $"{Ruido} dB";
                    }
                }

                // redimensión del grid
                lbCaudal.Width = gridDatos.Width;
                // Scroll bars are removed because rows are sized to fill the grid. At the designer
                // size of 240×150 with 5 rows, each row gets 150 / 5 = 30 pixels and each of the
                // two columns 240 / 2 = 120. Integer division drops the remainder: 7 rows get 21
                // pixels each and leave 3 unused.
                gridDatos.ScrollBars = ScrollBars.None;
                foreach (DataGridViewRow row in gridDatos.Rows)
                {
                    row.Height = gridDatos.Height / gridDatos.RowCount;
                }

                foreach (DataGridViewColumn col in gridDatos.Columns)
                {
                    col.Width = gridDatos.Width / gridDatos.ColumnCount;
                }
            }
            else
            {
                // The legacy path starts with the pressure box visible. It fills the grid by
                // moving CurrentCell to each cell in turn and writing through fc, and
                // ClearSelection at the end removes the highlight this leaves behind.
                pbGrafico1.Visible = true;
                pbGrafico2.Visible = false;
                pbGrafico3.Visible = false;

                gridDatos.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                // rejordif 3 gets only model, velocity and pressure rows, so its throw and noise
                // chart buttons are disabled before any case runs.
                if (ModuloPublico.rejordif == 3)
                {
                    rbAlcance.Enabled = false;
                    rbRuido.Enabled = false;
                }

                lbDescripcion.Text = "";
                lbProducto.Text = ModuloPublico.elemento;

                // The checkbox choice is replaced at once: in this path numpunt is always 2000
                // when the charts below are drawn.
                if (cbResolucion.Checked) numpunt = 1000;
                else numpunt = 400;
                numpunt = 2000;

                lbCaudal.Text = "Caudal seleccionado: " + caudal.ToString() + " (m³/h)";
                // Setting Checked does not raise rbPresion's Click, so no chart is drawn here; the
                // PerformClick calls at the end of Prepare do the drawing.
                rbPresion.Checked = true;
                DataGridViewCell fc;

                switch (ModuloPublico.rejordif)
                {
                    // Case 0 gets 4 rows, or 5 when TERVEF is 0 or 1 and a throw row goes in
                    // before noise. TERVEF 2 also disables the throw button. Any other TERVEF
                    // leaves flag at 0 and the button as it was.
                    case 0:
                        switch (ModuloPublico.TERVEF)
                        {
                            case 0:
                            case 1:
                                flag = 1;
                                rbAlcance.Enabled = true;
                                break;
                            case 2:
                                flag = 0;
                                rbAlcance.Enabled = false;
                                break;
                        }

                        gridDatos.ColumnCount = 2;
                        gridDatos.RowCount = 4 + flag;
                        // Each cell is reached by setting CurrentCell and writing to the cell it
                        // returns. The grid is disabled and read-only in the designer, so all of
                        // its content comes from these writes.
                        gridDatos.CurrentCell = gridDatos[0, 0];
                        fc = gridDatos.CurrentCell;
                        fc.Value = "MODELO(LxH)";
                        gridDatos.CurrentCell = gridDatos[0, 1];
                        fc = gridDatos.CurrentCell;
                        fc.Value = "Velocidad efect. (m/s)";
                        gridDatos.CurrentCell = gridDatos[0, 2];
                        fc = gridDatos.CurrentCell;
                        fc.Value = "Presión (Pa)";
                        gridDatos.CurrentCell = gridDatos[0, 3];
                        fc = gridDatos.CurrentCell;
                        // Without a throw row, fc still points at row 3, so the noise label lands
                        // there. With a throw row the pointer first moves on to row 4. The value
                        // column below repeats the same pattern, so the labels and values stay on
                        // matching rows.
                        if (flag > 0)
                        {
                            fc.Value = ModuloPublico.OldElemento.TextoAlcancePrimarioExtendido;
                            gridDatos.CurrentCell = gridDatos[0, 4];
                            fc = gridDatos.CurrentCell;
                        }
                        fc.Value = "Ruido (dB(A))";
                        gridDatos.CurrentCell = gridDatos[1, 0];
                        fc = gridDatos.CurrentCell;
                        // The model text is nomprec[0] followed by the length and height text
                        // joined by "x". A length of 600 and a height of 200 therefore read as the
                        // prefix plus "600x200".
                        fc.Value = ModuloPublico.nomprec[0] + string.Format("{0:0000}", longitud.ToString()) + "x" + string.Format(altura.ToString(), "####");
                        gridDatos.CurrentCell = gridDatos[1, 1];
                        fc = gridDatos.CurrentCell;


                        // Velocity comes from OldElemento, with the shared grados value as an
                        // extra input. Pressure, throw and noise use ModuloPublico formulas with
                        // the same height and length, and throw also takes the corr value read at
                        // the start.
                        Velocidad = ModuloPublico.OldElemento.GetVelocidad(caudal, altura, longitud.Value, ModuloPublico.grados);
                        fc.Value = string.Format("{0:#0.00}", Velocidad);
                        gridDatos.CurrentCell = gridDatos[1, 2];
                        fc = gridDatos.CurrentCell;
                        Presion = ModuloPublico.presRejInPascal(caudal, altura, longitud.Value);
                        fc.Value = string.Format("{0:#0.00}", Presion);
                        gridDatos.CurrentCell = gridDatos[1, 3];
                        fc = gridDatos.CurrentCell;

                        if (flag > 0)
                        {
                            Alcance = ModuloPublico.alcRej(caudal, altura, longitud.Value, corr);
                            fc.Value = string.Format("{0:#0.00}", Alcance);
                            gridDatos.CurrentCell = gridDatos[1, 4];
                            fc = gridDatos.CurrentCell;
                        }

                        // Noise is shown as a whole number ("{0:####0}" turns 27.6 into 28) and is
                        // replaced by "<15" below 15. Ruido keeps the unrounded value.
                        Ruido = ModuloPublico.ruidRej(caudal, altura, longitud.Value);
                        fc.Value = string.Format("{0:####0}", Ruido);
                        if (Ruido < 15) fc.Value = "<15";
                        break;
                    case 3:
                        gridDatos.ColumnCount = 2;
                        gridDatos.RowCount = 3;
                        gridDatos.CurrentCell = gridDatos[0, 0];
                        fc = gridDatos.CurrentCell;
                        fc.Value = "MODELO (LxH)";
                        gridDatos.CurrentCell = gridDatos[0, 1];
                        fc = gridDatos.CurrentCell;
                        fc.Value = "Velocidad efect. (m/s)";
                        gridDatos.CurrentCell = gridDatos[0, 2];
                        fc = gridDatos.CurrentCell;
                        fc.Value = "Presión (Pa)";
                        gridDatos.CurrentCell = gridDatos[1, 0];
                        fc = gridDatos.CurrentCell;

                        // This label reads length and height straight from lon and alt at the
                        // buenas indices, not from the locals. A caller-supplied height therefore
                        // changes the velocity row but not this text.
                        fc.Value = ModuloPublico.nomprec[0] + string.Format(ModuloPublico.lon[int.Parse(Math.Truncate(ModuloPublico.buenas[0, 1]).ToString())].ToString(), "####") + "x" + string.Format(ModuloPublico.alt[int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString())].ToString(), "####");
                        gridDatos.CurrentCell = gridDatos[1, 1];
                        fc = gridDatos.CurrentCell;

                        // Effective area a = (altura − RM2) × (longitud − RM) / 1,000,000 × RA,
                        // and velocity is airflow per second divided by a. If a came to 0.05, then
                        // 1800 m³/h gives 1800 / 3600 / 0.05 = 10 m/s. All values are doubles, so
                        // a zero area gives infinity rather than an exception.
                        a = ((altura - ModuloPublico.RM2) * (longitud.Value - ModuloPublico.RM) / 1000000) * ModuloPublico.RA;

                        Velocidad = caudal / 3600 / a;
                        fc.Value = string.Format("{0:#0.00}", Velocidad);
                        gridDatos.CurrentCell = gridDatos[1, 2];
                        fc = gridDatos.CurrentCell;
                        Presion = ModuloPublico.presRejInPascal(caudal, altura, longitud.Value);
                        fc.Value = string.Format("{0:#0.00}", Presion);

                        break;
                    case 1:
                    case 2:
                        // Case 1/2 rows are filled only when queelem is not 101, 102 or 103. Those
                        // three are handled by the block after the switch, which rebuilds the grid
                        // when rejordif is 1.
                        if (ModuloPublico.queelem != 102 && ModuloPublico.queelem != 103 && ModuloPublico.queelem != 101)
                        {
                            // flag counts the throw rows: none when quetiene is 0 and two when it
                            // is 1. For rejordif 2 it drops to one, so only the alcDif02 row
                            // appears. The grid holds 4 + flag rows: model, velocity, pressure,
                            // the throw rows, then noise.
                            switch (ModuloPublico.quetiene)
                            {
                                case 0:
                                    flag = 0;
                                    rbAlcance.Enabled = false;
                                    break;
                                case 1:
                                    flag = 2;
                                    rbAlcance.Enabled = true;
                                    break;
                            }

                            if (ModuloPublico.rejordif == 2 && ModuloPublico.quetiene == 1) flag = 1;

                            gridDatos.ColumnCount = 2;
                            gridDatos.RowCount = 4 + flag;
                            gridDatos.CurrentCell = gridDatos[0, 0];
                            fc = gridDatos.CurrentCell;
                            fc.Value = "MODELO:";
                            gridDatos.CurrentCell = gridDatos[0, 1];
                            fc = gridDatos.CurrentCell;
                            fc.Value = "Velocidad efect. (m/s)";
                            gridDatos.CurrentCell = gridDatos[0, 2];
                            fc = gridDatos.CurrentCell;
                            fc.Value = "Presión (Pa)";
                            gridDatos.CurrentCell = gridDatos[0, 3];
                            fc = gridDatos.CurrentCell;
                            if (flag > 0)
                            {
                                switch (ModuloPublico.rejordif)
                                {
                                    case 1:
                                        fc.Value = ModuloPublico.OldElemento.TextoAlcancePrimarioExtendido;
                                        gridDatos.CurrentCell = gridDatos[0, 4];
                                        fc = gridDatos.CurrentCell;
                                        fc.Value = ModuloPublico.OldElemento.TextoAlcanceSecundarioExtendido;
                                        gridDatos.CurrentCell = gridDatos[0, 5];
                                        fc = gridDatos.CurrentCell;
                                        break;
                                    case 2:
                                        fc.Value = ModuloPublico.OldElemento.TextoAlcancePrimarioExtendido;
                                        gridDatos.CurrentCell = gridDatos[0, 4];
                                        fc = gridDatos.CurrentCell;
                                        break;
                                }
                            }
                            fc.Value = "Ruido (dB(A))";
                            gridDatos.CurrentCell = gridDatos[1, 0];
                            fc = gridDatos.CurrentCell;
                            // The model cell shows nomprec[idx], so a caller-supplied model index
                            // changes the name here, whereas cases 0 and 3 always use nomprec[0].
                            fc.Value = ModuloPublico.nomprec[idx];
                            gridDatos.CurrentCell = gridDatos[1, 1];
                            fc = gridDatos.CurrentCell;
                            switch (ModuloPublico.rejordif)
                            {
                                case 1:

                                    // Velocity = airflow / 3600 / area, with the area chosen by
                                    // queelem. Case 5 uses the second AREAS column and the listed
                                    // models use the first column as stored. All others divide by
                                    // the first column scaled down by 1,000,000: with AREAS 20000
                                    // and 1800 m³/h that gives 1800 / 3600 / 20000 × 1000000 = 25
                                    // m/s.
                                    switch (ModuloPublico.queelem)
                                    {
                                        case 5:
                                            {
                                                Velocidad = caudal / 3600 / ModuloPublico.AREAS[idx, 1];
                                                fc.Value = string.Format("{0:###0.00}", Velocidad);
                                                break;
                                            }
                                        case 4:
                                        case 6:
                                        case 7:
                                        case 16:
                                        case 6001:
                                        case 6002:
                                            {
                                                Velocidad = caudal / 3600 / ModuloPublico.AREAS[idx, 0];
                                                fc.Value = string.Format("{0:###0.00}", Velocidad);
                                                break;
                                            }
                                        default:
                                            {
                                                Velocidad = caudal / 3600 / ModuloPublico.AREAS[idx, 0] * 1000000;
                                                fc.Value = string.Format("{0:###0.00}", Velocidad);
                                                break;
                                            }
                                    }
                                    break;
                                case 2:
                                    // rejordif 2 applies the 1,000,000 scaling only for queelem 2
                                    // and uses the first AREAS column directly for every other
                                    // element.
                                    if (ModuloPublico.queelem == 2)
                                    {
                                        Velocidad = caudal / 3600 / ModuloPublico.AREAS[idx, 0] * 1000000;
                                        fc.Value = string.Format("{0:###0.00}", Velocidad);
                                    }
                                    else
                                    {
                                        Velocidad = caudal / 3600 / ModuloPublico.AREAS[idx, 0];
                                        fc.Value = string.Format("{0:###0.00}", Velocidad);
                                    }
                                    break;
                            }

                            gridDatos.CurrentCell = gridDatos[1, 2];
                            fc = gridDatos.CurrentCell;
                            // In this branch pressure, throw and noise depend only on the airflow
                            // and idx, never on height or length.
                            Presion = ModuloPublico.presDif(caudal, idx);
                            fc.Value = string.Format("{0:###0.00}", Presion);
                            gridDatos.CurrentCell = gridDatos[1, 3];
                            fc = gridDatos.CurrentCell;
                            if (flag > 0)
                            {
                                switch (ModuloPublico.rejordif)
                                {
                                    // rejordif 1 writes two throw rows: Alcance from alcDif05 and
                                    // AlcanceMaximo from alcDif02. rejordif 2 writes one row,
                                    // storing the alcDif02 result in Alcance.
                                    case 1:
                                        Alcance = ModuloPublico.alcDif05(caudal, idx);
                                        fc.Value = string.Format("{0:###0.00}", Alcance);
                                        gridDatos.CurrentCell = gridDatos[1, 4];
                                        fc = gridDatos.CurrentCell;
                                        AlcanceMaximo = ModuloPublico.alcDif02(caudal, idx);
                                        fc.Value = string.Format("{0:###0.00}", AlcanceMaximo);
                                        gridDatos.CurrentCell = gridDatos[1, 5];
                                        fc = gridDatos.CurrentCell;
                                        break;
                                    case 2:
                                        Alcance = ModuloPublico.alcDif02(caudal, idx);
                                        fc.Value = string.Format("{0:###0.00}", Alcance);
                                        gridDatos.CurrentCell = gridDatos[1, 4];
                                        fc = gridDatos.CurrentCell;
                                        break;
                                }
                            }

                            Ruido = ModuloPublico.ruiDif(caudal, idx);
                            // The cell first gets the rounded noise and is overwritten with "<15"
                            // when the recomputed noise is below 15.
                            fc.Value = string.Format("{0:####0}", Ruido);
                            if (ModuloPublico.ruiDif(caudal, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString())) < 15) fc.Value = "<15";
                        }
                        break;
                }

                // For queelem 101, 102 and 103 under rejordif 1, the grid is rebuilt here with
                // RowCount 4 + 2 × flag. flag is 1 for TERVEF 0/1 and 0 for TERVEF 2. When flag is
                // positive, rows 3 and 4 take the two throw values and noise goes to row 5;
                // otherwise noise stays in row 3.
                if (ModuloPublico.rejordif == 1 && (ModuloPublico.queelem == 102 || ModuloPublico.queelem == 103 || ModuloPublico.queelem == 101))
                {
                    switch (ModuloPublico.TERVEF)
                    {
                        case 0:
                        case 1:
                            flag = 1;
                            rbAlcance.Enabled = true;
                            break;
                        case 2:
                            flag = 0;
                            rbAlcance.Enabled = false;
                            break;
                    }

                    gridDatos.ColumnCount = 2;
                    gridDatos.RowCount = 4 + 2 * flag;
                    gridDatos.CurrentCell = gridDatos[0, 0];
                    fc = gridDatos.CurrentCell;
                    fc.Value = "Nºsal-longitud:";
                    gridDatos.CurrentCell = gridDatos[0, 1];
                    fc = gridDatos.CurrentCell;
                    fc.Value = "Velocidad efect. (m/s)";
                    gridDatos.CurrentCell = gridDatos[0, 2];
                    fc = gridDatos.CurrentCell;
                    fc.Value = "Presión (Pa)";
                    gridDatos.CurrentCell = gridDatos[0, 3];
                    fc = gridDatos.CurrentCell;
                    if (flag > 0)
                    {
                        fc.Value = ModuloPublico.OldElemento.TextoAlcancePrimarioExtendido;
                        gridDatos.CurrentCell = gridDatos[0, 4];
                        fc = gridDatos.CurrentCell;
                        fc.Value = ModuloPublico.OldElemento.TextoAlcanceSecundarioExtendido;
                        gridDatos.CurrentCell = gridDatos[0, 5];
                        fc = gridDatos.CurrentCell;
                    }
                    fc.Value = "Ruido (dB(A))";
                    gridDatos.CurrentCell = gridDatos[1, 0];
                    fc = gridDatos.CurrentCell;
                    // The name cell shows nomprec[0], ": ", the height, " - " and the length. For
                    // 102 and 103 the height is first converted with (alt − 50) / 25 and (alt −
                    // 75) / 25, so an alt of 150 shows as 4 for 102 and 3 for 103.
                    if (ModuloPublico.queelem == 101)
                    {
                        fc.Value = ModuloPublico.nomprec[0] + ": " + string.Format(ModuloPublico.alt[int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString())].ToString(), "####") + " - " + string.Format(ModuloPublico.lon[int.Parse(Math.Truncate(ModuloPublico.buenas[0, 1]).ToString())].ToString(), "####");
                    }
                    else if (ModuloPublico.queelem == 102)
                    {
                        fc.Value = ModuloPublico.nomprec[0] + ": " + string.Format(((ModuloPublico.alt[int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString())] - 50) / 25).ToString(), "####") + " - " + string.Format(ModuloPublico.lon[int.Parse(Math.Truncate(ModuloPublico.buenas[0, 1]).ToString())].ToString(), "####");

                    }
                    else if (ModuloPublico.queelem == 103)
                    {
                        fc.Value = ModuloPublico.nomprec[0] + ": " + string.Format(((ModuloPublico.alt[int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString())] - 75) / 25).ToString(), "####") + " - " + string.Format(ModuloPublico.lon[int.Parse(Math.Truncate(ModuloPublico.buenas[0, 1]).ToString())].ToString(), "####");

                    }

                    gridDatos.CurrentCell = gridDatos[1, 1];
                    fc = gridDatos.CurrentCell;
                    // Velocity uses the same area formula as rejordif 3, with height and length
                    // read from alt and lon at the buenas indices.
                    a = ((ModuloPublico.alt[int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString())] - ModuloPublico.RM2) * (ModuloPublico.lon[int.Parse(Math.Truncate(ModuloPublico.buenas[0, 1]).ToString())] - ModuloPublico.RM) / 1000000) * ModuloPublico.RA;
                    fc.Value = string.Format("{0:###0.00}", caudal / 3600 / a);
                    gridDatos.CurrentCell = gridDatos[1, 2];
                    fc = gridDatos.CurrentCell;
                    // Values in this block go only into the grid: Velocidad, Presion, Alcance and
                    // Ruido are not updated here.
                    fc.Value = string.Format("{0:###0.00}", ModuloPublico.presRejInPascal(caudal, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString()), int.Parse(Math.Truncate(ModuloPublico.buenas[0, 1]).ToString())));
                    gridDatos.CurrentCell = gridDatos[1, 3];
                    fc = gridDatos.CurrentCell;
                    if (flag > 0)
                    {
                        // The first throw row scales alcRej by KAlc; the second shows alcRej
                        // unscaled.
                        fc.Value = string.Format("{0:###0.00}", ModuloPublico.KAlc * ModuloPublico.alcRej(caudal, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString()), int.Parse(Math.Truncate(ModuloPublico.buenas[0, 1]).ToString())));
                        gridDatos.CurrentCell = gridDatos[1, 4];
                        fc = gridDatos.CurrentCell;
                        fc.Value = string.Format("{0:###0.00}", ModuloPublico.alcRej(caudal, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString()), int.Parse(Math.Truncate(ModuloPublico.buenas[0, 1]).ToString())));
                        gridDatos.CurrentCell = gridDatos[1, 5];
                        fc = gridDatos.CurrentCell;
                    }
                    fc.Value = string.Format("{0:###0}", ModuloPublico.ruidRej(caudal, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString()), int.Parse(Math.Truncate(ModuloPublico.buenas[0, 1]).ToString())));
                    if (ModuloPublico.ruidRej(caudal, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString()), int.Parse(Math.Truncate(ModuloPublico.buenas[0, 1]).ToString())) < 15) fc.Value = "<15";
                }

                // Same sizing as the VL branch: rows and columns split the fixed grid size by
                // integer division, and scroll bars are turned off.
                lbCaudal.Width = gridDatos.Width;
                gridDatos.ScrollBars = ScrollBars.None;
                foreach (DataGridViewRow row in gridDatos.Rows)
                {
                    row.Height = gridDatos.Height / gridDatos.RowCount;
                }

                foreach (DataGridViewColumn col in gridDatos.Columns)
                {
                    col.Width = gridDatos.Width / gridDatos.ColumnCount;
                }

                gridDatos.ClearSelection();

                // Clicking all three buttons renders every chart into its own PictureBox, so the
                // print form has all of them. Each click also checks its button, and rbRuido's
                // handler runs on CheckedChanged, so it runs again when rbPresion takes the check.
                // rbPresion's Click handler runs after that and leaves pbGrafico1 visible.
                rbAlcance.PerformClick();
                rbRuido.PerformClick();
                rbPresion.PerformClick();
                FuncionesGenerales.centrarFormulario(this);
            }
        }

        private void DatosCaracteristicas_Load(object sender, EventArgs e)
        {
            // VL passes the constructor's height and length. No model index is ever passed, so
            // Prepare always falls back to buenas[0,0] for idx.
            if (ModuloPublico.VL) Prepare(altura, longitud);
            else Prepare();
        }

        /// <summary>
        /// Draws a log-log grid sized to the airflow and the given value, then a red line from the
        /// bottom-left corner to the point (caudal, cantidadEjeY), with green guides to both axes.
        /// Only that single point is plotted; the element is used only for InicializaDimensiones.
        /// </summary>
        private void VLDibujaGrafico(Models.NewElemento elemento, PictureBox contenedor, double cantidadEjeY)
        {
            Point tamañoGrafico = new Point(contenedor.Width, contenedor.Height);
            Bitmap f = new Bitmap(tamañoGrafico.X, tamañoGrafico.Y);
            contenedor.Image = f;

            Graphics g = Graphics.FromImage(f);
            g.Clear(Color.White);

            Font fuente = new Font("Arial", 10f);
            SolidBrush pincel = new SolidBrush(Color.Blue);

            StringFormat drawFormat = new StringFormat();

            // The element is initialised with the airflow truncated to an integer, so 850.7 is
            // passed as 850.
            elemento.InicializaDimensiones((int)caudal);
            Pen p = new Pen(Color.Black, 1);

            // eje X
            int ejes = Math.Max(1, (int)Math.Log(caudal, 10) + 1);
            // One decade per column: ejes = floor(log10(caudal)) + 1, at least 1. An airflow of
            // 850 gives 3 decades, labelled 1, 10 and 100, and the 603-pixel box gives 603 / 3 = 201
            // pixels each.
            int longitudEjeX = tamañoGrafico.X / ejes;

            for (int i = 0; i < ejes; i++)
            {
                Point p1, p2;
                // Decade i starts at i × longitudEjeX and is labelled 10^i, so the left edge
                // always stands for 1, whatever the airflow.
                int ejeX = i * longitudEjeX;
                int elevacion = (int)Math.Pow(10, i);

                p = Renueva(p, new Pen(Color.Black, 1));

                p1 = new Point(ejeX, 0);
                p2 = new Point(ejeX, tamañoGrafico.Y);
                g.DrawLine(p, p1, p2);
                g.DrawString(elevacion.ToString(), fuente, pincel, new Point(p2.X, p2.Y - STRING_OFFSET_Y), drawFormat);

                // Minor lines sit log10(j) of the way across each decade: for j = 2 that is 0.301
                // × 201 ≈ 60 pixels. j = 1 redraws the decade line with the black pen still
                // active, and later lines switch to sky blue.
                for (int j = 1; j < STRING_OFFSET_X; j++)
                {
                    if (j > 1)
                    {
                        p = Renueva(p, new Pen(Color.SkyBlue, 1));
                    }
                    float logBase10 = (float)Math.Log(j, 10);
                    int ejeXsub = (int)(ejeX + (longitudEjeX * logBase10));
                    p1 = new Point(ejeXsub, 0);
                    p2 = new Point(ejeXsub, tamañoGrafico.Y);
                    g.DrawLine(p, p1, p2);

                }
            }

            // eje Y
            int longitudSegmEjeY = Math.Max(1, (int)Math.Log(cantidadEjeY, 10) + 2);
            // Y decades are floor(log10(value)) + 2, at least 1, one more than the value needs, leaving head
            // room above the point. A value of 35 gives 1 + 2 = 3 bands of 243 / 3 = 81 pixels
            // each. Lines are placed by subtracting from the height so that values grow upward.
            int longitudEjeY = tamañoGrafico.Y / longitudSegmEjeY;
            for (int i = 0; i < longitudSegmEjeY; i++)
            {
                Point p1, p2;
                int ejeY = i * longitudEjeY;
                int elevacion = (int)Math.Pow(10, i);

                p = Renueva(p, new Pen(Color.Black, 1));

                p1 = new Point(0, tamañoGrafico.Y - ejeY);
                p2 = new Point(tamañoGrafico.X, tamañoGrafico.Y - ejeY);
                g.DrawLine(p, p1, p2);
                g.DrawString(elevacion.ToString(), fuente, pincel, new Point(p1.X + STRING_OFFSET_X, p1.Y - STRING_OFFSET_Y), drawFormat);

                for (int j = 1; j < STRING_OFFSET_X; j++)
                {
                    if (j > 1)
                    {
                        p = Renueva(p, new Pen(Color.SkyBlue, 1));
                    }

                    float logBase10 = (float)Math.Log(j, 10);
                    int ejeYsub = (int)(ejeY + longitudEjeY * logBase10);
                    p1 = new Point(0, tamañoGrafico.Y - ejeYsub);
                    p2 = new Point(tamañoGrafico.X, tamañoGrafico.Y - ejeYsub);
                    g.DrawLine(p, p1, p2);
                }
            }

            p = Renueva(p, new Pen(Color.Red, 2));
            // The reference point uses the same log scale on both axes. 850 m³/h lands at
            // (int)(2.93 × 201) = 588 pixels across. A value of 35 lands at 243 − (int)(1.54 × 81)
            // = 118 pixels down.
            Point referencia = new Point((int)(Math.Log(caudal, 10) * longitudEjeX), tamañoGrafico.Y - (int)(Math.Log(cantidadEjeY, 10) * longitudEjeY));
            // The red line starts at the bottom-left corner, which is 1 on both axes, so it is a
            // straight segment to the point rather than a sampled curve.
            g.DrawLine(p, new Point(0, tamañoGrafico.Y), referencia);

            p = Renueva(p, new Pen(Color.Green, 1));
            g.DrawLine(p, referencia, new Point(referencia.X, tamañoGrafico.Y));
            g.DrawLine(p, referencia, new Point(0, referencia.Y));

            p.Dispose();
            fuente.Dispose();
            pincel.Dispose();
            drawFormat.Dispose();
            g.Dispose();
        }

        /// <summary>
        /// Releases the previous drawing object, if any, and returns its replacement.
        /// </summary>
        private static T Renueva<T>(T anterior, T nuevo) where T : class, IDisposable
        {
            if (anterior != null) anterior.Dispose();
            return nuevo;
        }

        /// <summary>
        /// Dibujar el gráfico
        /// </summary>
        private void rbPresion_Click(object sender, EventArgs e)
        {
            // VL mode plots only the single pressure at the current airflow, using the int height
            // and length fields set by the constructor.
            if (ModuloPublico.VL)
            {
                Models.NewElemento elemento = ModuloPublico.NewElemento;
                pbGrafico1.Visible = true;
                pbGrafico2.Visible = false;
                pbGrafico3.Visible = false;

                // This pressure becomes the Y value, and its decade count sets the vertical scale
                // in VLDibujaGrafico.
                double resultado = elemento.Presion(caudal, altura, longitud);

                VLDibujaGrafico(elemento, pbGrafico1, resultado);
            }
            else
            {
                double p1, p2, a, xnew, ynew, outlet, regimen, diff1, paso;
                double posX = 0, posY, alc, alcy, maxtope;
                double Xinf, Yinf, Xsup, Ysup;
                Point txtPos;
                Font fuentePrincipal = null;
                SolidBrush pinceliço = null;
                Pen p = null;

                pbGrafico1.Visible = true;
                pbGrafico2.Visible = false;
                pbGrafico3.Visible = false;

                // Each redraw creates a fresh bitmap and Graphics and puts them in the box,
                // replacing the image drawn before.
                Bitmap h = new Bitmap(pbGrafico1.Width, pbGrafico1.Height);
                pbGrafico1.Image = h;
                Graphics g = Graphics.FromImage(h);
                g.Clear(Color.White);
                // a holds the vertical offset of the next x-axis label and alternates between -100
                // and -500. Neighbouring labels therefore sit on two staggered lines below the
                // axis instead of overlapping.
                a = -100;

                Cursor = System.Windows.Forms.Cursors.WaitCursor;

                // queelem 101–103 are drawn with the rejordif 0 formulas. rejordif is set to 0 in
                // the shared module while drawing and set back to 1 at the end, which Prepare's
                // own check for these elements expects.
                if (ModuloPublico.queelem == 102 || ModuloPublico.queelem == 103 || ModuloPublico.queelem == 101) ModuloPublico.rejordif = 0;

                switch (ModuloPublico.rejordif)
                {
                    case 0:
                    case 3:
                        // p1 and p2 are the airflows qporvel returns for 0.3 and 8 with the
                        // selected indices, and the curve is sampled between them. Yinf and Xsup,
                        // from numLogInf and numLogSup, are the airflow axis ends. The pressure
                        // axis ends, Xinf and Ysup, come from presRejInPascal at those airflows.
                        regimen = 0.3;
                        outlet = 8;
                        // The truncate-then-parse pair turns the double indices in buenas into
                        // ints for every ModuloPublico call in this handler.
                        p2 = ModuloPublico.qporvel(outlet, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString()), int.Parse(Math.Truncate(ModuloPublico.buenas[0, 1]).ToString()));
                        p1 = ModuloPublico.qporvel(regimen, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString()), int.Parse(Math.Truncate(ModuloPublico.buenas[0, 1]).ToString()));

                        Yinf = ModuloPublico.numLogInf(p1);
                        Xsup = ModuloPublico.numLogSup(p2);
                        Ysup = ModuloPublico.numLogSup(ModuloPublico.presRejInPascal(Xsup, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString()), int.Parse(Math.Truncate(ModuloPublico.buenas[0, 1]).ToString())));
                        Xinf = ModuloPublico.numLogInf(ModuloPublico.presRejInPascal(Yinf, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString()), int.Parse(Math.Truncate(ModuloPublico.buenas[0, 1]).ToString())));

                        // A log axis needs a positive lower end. While the bottom pressure is not
                        // above 0, the lower setting rises by 0.1 and both lower bounds are
                        // recomputed. Each pass whose bottom is not below the top pressure shows a
                        // warning dialog.
                        while (Xinf <= 0)
                        {
                            regimen = regimen + 0.1;
                            p1 = ModuloPublico.qporvel(regimen, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString()), int.Parse(Math.Truncate(ModuloPublico.buenas[0, 1]).ToString()));
                            Yinf = ModuloPublico.numLogInf(p1);
                            Xinf = ModuloPublico.numLogInf(ModuloPublico.presRejInPascal(Yinf, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString()), int.Parse(Math.Truncate(ModuloPublico.buenas[0, 1]).ToString())));

                            if (!(Xinf < Ysup))
                            {
                                MessageBox.Show("Valores de presión no significativos", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        // For queelem 10 or 13 under rejordif 0, and for queelem 200 under
                        // rejordif 3, the bottom pressure must also exceed 0.3, so the same
                        // stepping continues until it does.
                        if ((ModuloPublico.rejordif == 0 && (ModuloPublico.queelem == 10 || ModuloPublico.queelem == 13)) || (ModuloPublico.rejordif == 3 && ModuloPublico.queelem == 200))
                        {
                            while (Xinf <= 0.3)
                            {
                                regimen = regimen + 0.1;
                                p1 = ModuloPublico.qporvel(regimen, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString()), int.Parse(Math.Truncate(ModuloPublico.buenas[0, 1]).ToString()));
                                Yinf = ModuloPublico.numLogInf(p1);
                                Xinf = ModuloPublico.numLogInf(ModuloPublico.presRejInPascal(Yinf, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString()), int.Parse(Math.Truncate(ModuloPublico.buenas[0, 1]).ToString())));
                                if (!(Xinf < Ysup))
                                {
                                    MessageBox.Show("Valores de presión no significativos", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                        }

                        // World units: the plot area spans x from 1000 to 11000 and y from 11000
                        // up to 1000. Scaling by 0.045 and 0.02 maps 11500 to about 517 pixels and
                        // 11000 to 220, inside the 603×243 box, leaving room for labels below and
                        // to the left.
                        g.ScaleTransform(0.045f, 0.02f);

                        #region eje X
                        if (a == -500)
                        {
                            a = -100;
                        }
                        else
                        {
                            a = -500;
                        }
                        // Start at 1e-8 and multiply by 10 until reaching Yinf, then step back one
                        // decade. The tick loop thus begins at the decade just below the axis
                        // start: for a Yinf of 200 it climbs to 1000 and starts at 100.
                        xnew = 0.00000001;
                        while (xnew < Yinf)
                        {
                            xnew = xnew * 10;
                        }
                        xnew = xnew / 10;
                        while (xnew <= Xsup)
                        {
                            if (xnew >= Yinf)
                            {
                                // Log position: posX = (log10 x − log10 Yinf) × 10000 / (log10
                                // Xsup − log10 Yinf). With Yinf 100 and Xsup 10000, x = 1000 maps
                                // to (3 − 2) × 10000 / 2 = 5000, the middle of the axis.
                                maxtope = FuncionesMatematicas.log10(xnew) - FuncionesMatematicas.log10(Yinf);
                                posX = maxtope * 10000 / (FuncionesMatematicas.log10(Xsup) - FuncionesMatematicas.log10(Yinf));
                                posY = 10500;

                                // Decade lines beyond the 10000-unit width are skipped; each one
                                // inside gets a black line and a staggered label.
                                if (posX <= 10000)
                                {
                                    p = Renueva(p, new Pen(Color.Black, 15));
                                    g.DrawLine(p, 1000 + float.Parse(Math.Truncate(posX).ToString()), 11000, 1000 + float.Parse(Math.Truncate(posX).ToString()), 11000 - float.Parse(posY.ToString()));

                                    alc = posX - 100;

                                    if (a == -500)
                                    {
                                        a = -100;
                                    }
                                    else
                                    {
                                        a = -500;
                                    }

                                    alcy = a;
                                    txtPos = new Point(1000 + System.Convert.ToInt32(alc), 11000 - System.Convert.ToInt32(alcy));

                                    fuentePrincipal = Renueva(fuentePrincipal, new Font("Arial", 300));
                                    pinceliço = Renueva(pinceliço, new SolidBrush(Color.DarkBlue));

                                    g.DrawString(String.Format("{0:0}", xnew), fuentePrincipal, pinceliço, txtPos);
                                }
                            }


                            // Minor lines at 2 to 9 times the current decade, limited to the axis
                            // range, are drawn in light blue and without labels.
                            for (int k = 2; xnew * k <= Xsup && k < 10; k++)
                            {
                                if (xnew * k >= Yinf)
                                {
                                    maxtope = FuncionesMatematicas.log10(xnew * k) - FuncionesMatematicas.log10(Yinf);
                                    posX = maxtope * 10000 / (FuncionesMatematicas.log10(Xsup) - FuncionesMatematicas.log10(Yinf));
                                    posY = 10500;

                                    if (posX <= 10000)
                                    {
                                        p = Renueva(p, new Pen(Color.LightBlue, 10));
                                        g.DrawLine(p, 1000 + float.Parse(Math.Truncate(posX).ToString()), 11000, 1000 + float.Parse(Math.Truncate(posX).ToString()), 11000 - float.Parse(Math.Truncate(posY).ToString()));
                                    }
                                }
                            }

                            xnew = xnew * 10;
                        }


                        // The axis-start pressure Xinf gets its own label near the lower-left
                        // corner, with up to four decimals.
                        alc = -800;
                        alcy = 250;

                        txtPos = new Point(800 + System.Convert.ToInt32(alc), 11000 - System.Convert.ToInt32(alcy));

                        fuentePrincipal = Renueva(fuentePrincipal, new Font("Times New Roman", 300));
                        pinceliço = Renueva(pinceliço, new SolidBrush(Color.DarkBlue));

                        g.DrawString(String.Format("{0:###0.0###}", Xinf), fuentePrincipal, pinceliço, txtPos);

                        #endregion

                        #region eje Y
                        // The pressure axis is built the same way, from Xinf to Ysup, with decade
                        // labels on the left formatted "0.0#", so 1 shows as 1.0 and 0.05 as 0.05.
                        ynew = 0.00000001;

                        while (ynew <= Xinf) ynew = ynew * 10;
                        ynew = ynew / 10;

                        while (ynew <= Ysup)
                        {
                            if (ynew >= Xinf)
                            {
                                maxtope = FuncionesMatematicas.log10(ynew) - FuncionesMatematicas.log10(Xinf);
                                posX = 10500;
                                // Same log mapping as the x-axis, using the pressure axis ends.
                                posY = maxtope * 10000 / (FuncionesMatematicas.log10(Ysup) - FuncionesMatematicas.log10(Xinf));

                                if (posY <= 10000)
                                {
                                    p = Renueva(p, new Pen(Color.Black, 15));
                                    g.DrawLine(p, 1000, 11000 - float.Parse(Math.Truncate(posY).ToString()), 1000 + float.Parse(Math.Truncate(posX).ToString()), 11000 - float.Parse(Math.Truncate(posY).ToString()));

                                    alc = -800;
                                    alcy = posY + 250;

                                    txtPos = new Point(1000 + System.Convert.ToInt32(alc), 11000 - System.Convert.ToInt32(alcy));

                                    fuentePrincipal = Renueva(fuentePrincipal, new Font("Arial", 300));
                                    pinceliço = Renueva(pinceliço, new SolidBrush(Color.DarkBlue));

                                    g.DrawString(String.Format("{0:0.0#}", ynew), fuentePrincipal, pinceliço, txtPos);
                                }
                            }


                            for (int k = 2; ynew * k <= Ysup && k < 10; k++)
                            {
                                if (ynew * k >= Xinf)
                                {
                                    maxtope = FuncionesMatematicas.log10(ynew * k) - FuncionesMatematicas.log10(Xinf);
                                    posX = 10500;
                                    posY = maxtope * 10000 / (FuncionesMatematicas.log10(Ysup) - FuncionesMatematicas.log10(Xinf));

                                    if (posY <= 10000)
                                    {
                                        p = Renueva(p, new Pen(Color.LightBlue, 10));
                                        g.DrawLine(p, 1000, 11000 - float.Parse(Math.Truncate(posY).ToString()), 1000 + float.Parse(Math.Truncate(posX).ToString()), 11000 - float.Parse(Math.Truncate(posY).ToString()));
                                    }
                                }
                            }

                            ynew = ynew * 10;
                        }
                        #endregion

                        // The sampling step is the log10 width of the whole airflow axis divided
                        // by numpunt, and samples run only from p1 to p2. With Yinf 100, Xsup
                        // 10000 and numpunt 2000, paso = 2 / 2000 = 0.001, so p1 150 to p2 5000
                        // gives about 1523 dots.
                        paso = (FuncionesMatematicas.log10(Xsup) - FuncionesMatematicas.log10(Yinf)) / numpunt;
                        diff1 = FuncionesMatematicas.log10(p1);
                        while (diff1 <= FuncionesMatematicas.log10(p2))
                        {
                            xnew = System.Math.Pow(10, diff1);
                            maxtope = FuncionesMatematicas.log10(xnew) - FuncionesMatematicas.log10(Yinf);
                            // Pressures of 0.0001 or less are skipped, so the logarithm below is
                            // never taken of zero or a negative value.
                            if (ModuloPublico.presRejInPascal(xnew, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString()), int.Parse(Math.Truncate(ModuloPublico.buenas[0, 1]).ToString())) > 0.0001)
                            {
                                alcy = FuncionesMatematicas.log10(ModuloPublico.presRejInPascal(xnew, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString()), int.Parse(Math.Truncate(ModuloPublico.buenas[0, 1]).ToString()))) - FuncionesMatematicas.log10(Xinf);
                                posX = maxtope * 10000 / (FuncionesMatematicas.log10(Xsup) - FuncionesMatematicas.log10(Yinf));
                                posY = alcy * 10000 / (FuncionesMatematicas.log10(Ysup) - FuncionesMatematicas.log10(Xinf));
                                p = Renueva(p, new Pen(Color.Red, 50));
                                g.DrawEllipse(p, 1000 + float.Parse(posX.ToString()), 11000 - float.Parse(posY.ToString()), POINT_DIAMETER, POINT_DIAMETER);
                            }
                            diff1 = diff1 + paso;
                        }

                        // The green cross-hair marks the current airflow only when it lies
                        // strictly between p1 and p2. A horizontal line from the pressure axis and
                        // a vertical line from the airflow axis meet at the curve.
                        xnew = caudal;

                        if (xnew > p1 && xnew < p2)
                        {
                            maxtope = FuncionesMatematicas.log10(xnew) - FuncionesMatematicas.log10(Yinf);
                            alcy = FuncionesMatematicas.log10(ModuloPublico.presRejInPascal(xnew, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString()), int.Parse(Math.Truncate(ModuloPublico.buenas[0, 1]).ToString()))) - FuncionesMatematicas.log10(Xinf);
                            posX = maxtope * 10000 / (FuncionesMatematicas.log10(Xsup) - FuncionesMatematicas.log10(Yinf));
                            posY = alcy * 10000 / (FuncionesMatematicas.log10(Ysup) - FuncionesMatematicas.log10(Xinf));
                            p = Renueva(p, new Pen(Color.Green, 10));
                            g.DrawLine(p, 1000, 11000 - float.Parse(Math.Truncate(posY).ToString()), 1000 + float.Parse(Math.Truncate(posX).ToString()), 11000 - float.Parse(Math.Truncate(posY).ToString()));
                            p = Renueva(p, new Pen(Color.Green, 10));
                            g.DrawLine(p, 1000 + float.Parse(Math.Truncate(posX).ToString()), 11000, 1000 + float.Parse(Math.Truncate(posX).ToString()), 11000 - float.Parse(Math.Truncate(posY).ToString()));
                        }

                        p = Renueva(p, new Pen(Color.Black, 15));
                        // In this case the frame is drawn last, over the curve, starting at (1000,
                        // 500) and spanning 10500 units each way.
                        g.DrawRectangle(p, 1000, 500, 10500, 10500);
                        break;
                    case 1:
                    case 2:
                        // This case uses 1 and 8 as qporvel inputs and presDif for pressure, which
                        // takes only the buenas[0,0] index. Unlike case 0, nothing pushes the
                        // lower pressure bound above zero.
                        outlet = 8;
                        regimen = 1;
                        p2 = ModuloPublico.qporvel(int.Parse(outlet.ToString()), int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString()), int.Parse(Math.Truncate(ModuloPublico.buenas[0, 1]).ToString()));
                        p1 = ModuloPublico.qporvel(int.Parse(regimen.ToString()), int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString()), int.Parse(Math.Truncate(ModuloPublico.buenas[0, 1]).ToString()));

                        Yinf = ModuloPublico.numLogInf(p1);
                        Xsup = ModuloPublico.numLogSup(p2);
                        Ysup = ModuloPublico.numLogSup(ModuloPublico.presDif(Xsup, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString())));
                        Xinf = ModuloPublico.numLogInf(ModuloPublico.presDif(Yinf, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString())));
                        g.ScaleTransform(0.045f, 0.02f);

                        if (a == -500)
                        {
                            a = -100;
                        }
                        else
                        {
                            a = -500;
                        }

                        #region eje X
                        alc = 0;
                        alcy = a;
                        txtPos = new Point(1000 + System.Convert.ToInt32(alc), 11000 - System.Convert.ToInt32(alcy));

                        fuentePrincipal = Renueva(fuentePrincipal, new Font("Arial", 300));
                        pinceliço = Renueva(pinceliço, new SolidBrush(Color.DarkBlue));

                        // Here the axis start Yinf itself is labelled at the left end of the
                        // airflow axis, before the tick loop.
                        g.DrawString(String.Format("{0:0}", Yinf), fuentePrincipal, pinceliço, txtPos);

                        xnew = 0.00000001;
                        while (xnew < Yinf) xnew = xnew * 10;
                        xnew = xnew / 10;
                        while (xnew <= Xsup)
                        {
                            if (xnew >= Yinf)
                            {
                                maxtope = FuncionesMatematicas.log10(xnew) - FuncionesMatematicas.log10(Yinf);
                                posX = maxtope * 10000 / (FuncionesMatematicas.log10(Xsup) - FuncionesMatematicas.log10(Yinf));
                                posY = 10500;

                                if (posX <= 10000)
                                {
                                    p = Renueva(p, new Pen(Color.Black, 15));
                                    g.DrawLine(p, 1000 + float.Parse(Math.Truncate(posX).ToString()), 11000, 1000 + float.Parse(Math.Truncate(posX).ToString()), 11000 - float.Parse(Math.Truncate(posY).ToString()));

                                    alc = posX - 100;

                                    if (a == -500)
                                    {
                                        a = -100;
                                    }
                                    else
                                    {
                                        a = -500;
                                    }

                                    alcy = a;

                                    txtPos = new Point(1000 + System.Convert.ToInt32(alc), 11000 - System.Convert.ToInt32(alcy));

                                    fuentePrincipal = Renueva(fuentePrincipal, new Font("Arial", 300));
                                    pinceliço = Renueva(pinceliço, new SolidBrush(Color.DarkBlue));

                                    g.DrawString(String.Format("{0:0}", xnew), fuentePrincipal, pinceliço, txtPos);
                                }
                            }


                            for (int k = 2; xnew * k <= Xsup && k < 10; k++)
                            {
                                if (xnew * k >= Yinf)
                                {
                                    maxtope = FuncionesMatematicas.log10(xnew * k) - FuncionesMatematicas.log10(Yinf);
                                    posX = maxtope * 10000 / (FuncionesMatematicas.log10(Xsup) - FuncionesMatematicas.log10(Yinf));
                                    posY = 10500;

                                    if (posX <= 10000)
                                    {
                                        p = Renueva(p, new Pen(Color.LightBlue, 10));
                                        g.DrawLine(p, 1000 + float.Parse(Math.Truncate(posX).ToString()), 11000, 1000 + float.Parse(Math.Truncate(posX).ToString()), 11000 - float.Parse(Math.Truncate(posY).ToString()));
                                    }
                                }
                            }

                            xnew = xnew * 10;
                        }

                        alc = -800;
                        alcy = 250;
                        txtPos = new Point(1000 + System.Convert.ToInt32(alc), 11000 - System.Convert.ToInt32(alcy));

                        fuentePrincipal = Renueva(fuentePrincipal, new Font("Arial", 300));
                        pinceliço = Renueva(pinceliço, new SolidBrush(Color.DarkBlue));

                        g.DrawString(String.Format("{0:###0.0#}", Xinf), fuentePrincipal, pinceliço, txtPos);

                        ynew = 0.00000001;

                        while (ynew <= Xinf) ynew = ynew * 10;
                        ynew = ynew / 10;

                        while (ynew <= Ysup)
                        {
                            if (ynew >= Xinf)
                            {
                                maxtope = FuncionesMatematicas.log10(ynew) - FuncionesMatematicas.log10(Xinf);
                                posX = 10500;
                                posY = maxtope * 10000 / (FuncionesMatematicas.log10(Ysup) - FuncionesMatematicas.log10(Xinf));

                                if (posY <= 10000)
                                {
                                    p = Renueva(p, new Pen(Color.Black, 15));
                                    g.DrawLine(p, 1000, 11000 - float.Parse(Math.Truncate(posY).ToString()), 1000 + float.Parse(Math.Truncate(posX).ToString()), 11000 - float.Parse(Math.Truncate(posY).ToString()));

                                    alc = -800;
                                    alcy = posY + 250;
                                    txtPos = new Point(1000 + System.Convert.ToInt32(alc), 11000 - System.Convert.ToInt32(alcy));

                                    fuentePrincipal = Renueva(fuentePrincipal, new Font("Arial", 300));
                                    pinceliço = Renueva(pinceliço, new SolidBrush(Color.DarkBlue));

                                    g.DrawString(String.Format("{0:0.0#}", ynew), fuentePrincipal, pinceliço, txtPos);
                                }
                            }


                            for (int k = 2; ynew * k <= Ysup && k < 10; k++)
                            {
                                if (ynew * k >= Xinf)
                                {
                                    maxtope = FuncionesMatematicas.log10(ynew * k) - FuncionesMatematicas.log10(Xinf);
                                    posX = 10500;
                                    posY = maxtope * 10000 / (FuncionesMatematicas.log10(Ysup) - FuncionesMatematicas.log10(Xinf));

                                    if (posY <= 10000)
                                    {
                                        p = Renueva(p, new Pen(Color.LightBlue, 10));
                                        g.DrawLine(p, 1000, 11000 - float.Parse(Math.Truncate(posY).ToString()), 1000 + float.Parse(Math.Truncate(posX).ToString()), 11000 - float.Parse(Math.Truncate(posY).ToString()));
                                    }
                                }
                            }

                            ynew = ynew * 10;
                        }


                        p = Renueva(p, new Pen(Color.Black, 15));
                        g.DrawLine(p, 0, 0, 0, 0);
                        #endregion

                        paso = (FuncionesMatematicas.log10(Xsup) - FuncionesMatematicas.log10(Yinf)) / numpunt;
                        // contador caps the sampling at 10000 dots, which also ends the loop if
                        // paso is zero because both axis ends coincide.
                        int contador = 10000;
                        diff1 = FuncionesMatematicas.log10(p1);

                        while (contador > 0 && diff1 <= FuncionesMatematicas.log10(p2))
                        {
                            xnew = System.Math.Pow(10, diff1);
                            maxtope = FuncionesMatematicas.log10(xnew) - FuncionesMatematicas.log10(Yinf);
                            if (ModuloPublico.presDif(xnew, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString())) > 0.0001)
                            {
                                alcy = FuncionesMatematicas.log10(ModuloPublico.presDif(xnew, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString()))) - FuncionesMatematicas.log10(Xinf);
                                posX = maxtope * 10000 / (FuncionesMatematicas.log10(Xsup) - FuncionesMatematicas.log10(Yinf));
                                posY = alcy * 10000 / (FuncionesMatematicas.log10(Ysup) - FuncionesMatematicas.log10(Xinf));
                                p = Renueva(p, new Pen(Color.Red, 18));
                                g.DrawEllipse(p, 1000 + float.Parse(posX.ToString()), 11000 - float.Parse(posY.ToString()), 20, 20);
                            }
                            diff1 = diff1 + paso;
                            contador--;
                        }
                        xnew = caudal;
                        if (xnew > p1 && xnew < p2)
                        {
                            maxtope = FuncionesMatematicas.log10(xnew) - FuncionesMatematicas.log10(Yinf);
                            alcy = FuncionesMatematicas.log10(ModuloPublico.presDif(xnew, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString()))) - FuncionesMatematicas.log10(Xinf);
                            posX = maxtope * 10000 / (FuncionesMatematicas.log10(Xsup) - FuncionesMatematicas.log10(Yinf));
                            posY = alcy * 10000 / (FuncionesMatematicas.log10(Ysup) - FuncionesMatematicas.log10(Xinf));
                            p = Renueva(p, new Pen(Color.Olive, 10));
                            g.DrawLine(p, 1000, 11000 - float.Parse(Math.Truncate(posY).ToString()), 1000 + float.Parse(Math.Truncate(posX).ToString()), 11000 - float.Parse(Math.Truncate(posY).ToString()));
                            p = Renueva(p, new Pen(Color.Olive, 10));
                            g.DrawLine(p, 1000 + float.Parse(Math.Truncate(posX).ToString()), 11000, 1000 + float.Parse(Math.Truncate(posX).ToString()), 11000 - float.Parse(Math.Truncate(posY).ToString()));
                        }

                        p = Renueva(p, new Pen(Color.Black, 15));
                        g.DrawRectangle(p, 1000, 500, 10500, 10500);
                        break;
                }

                p?.Dispose();
                fuentePrincipal?.Dispose();
                pinceliço?.Dispose();
                g.Dispose();

                // Sets rejordif back to 1 for queelem 101–103. The value held before the call is
                // not kept, so these elements always end with 1.
                if (ModuloPublico.queelem == 102 || ModuloPublico.queelem == 103 || ModuloPublico.queelem == 101) ModuloPublico.rejordif = 1;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Dibujar el gráfico de alcance
        /// </summary>
        private void rbAlcance_Click(object sender, EventArgs e)
        {
            if (ModuloPublico.VL)
            {
                Models.NewElemento elemento = ModuloPublico.NewElemento;
                pbGrafico1.Visible = true;
                pbGrafico2.Visible = false;
                pbGrafico3.Visible = false;

                // The VL throw may be null for elements without one. Nothing is then drawn, and
                // pbGrafico1, made visible above, keeps its previous image.
                double? resultado = elemento.Alcance(caudal, altura, longitud);

                if (resultado != null) VLDibujaGrafico(elemento, pbGrafico1, (double)resultado);
            }
            else
            {
                double regimen, outlet, p1, p2, a, alc, alcy, paso, diff;
                double maxtope, posX, posY, Xinf, Yinf, Xsup, Ysup;
                double xnew;
                double ynew = 0;
                Point txtPos;
                Pen p = new Pen(Color.Black, 3);
                // Legacy throw charts draw into pbGrafico2 and show only that box.
                pbGrafico1.Visible = false;
                pbGrafico2.Visible = true;
                pbGrafico3.Visible = false;

                if (ModuloPublico.queelem == 102 || ModuloPublico.queelem == 101 || ModuloPublico.queelem == 103) ModuloPublico.rejordif = 0;

                Bitmap h = new Bitmap(pbGrafico2.Width, pbGrafico2.Height);
                pbGrafico2.Image = h;
                Graphics g = Graphics.FromImage(h);
                g.Clear(Color.White);
                // The font and brush are made once for every label in this chart. The 300-point
                // size is shrunk by the same 0.045×0.02 transform as the lines.
                Font f = new Font("Arial", 300);
                SolidBrush b = new SolidBrush(Color.DarkBlue);
                a = -100;

                Cursor = System.Windows.Forms.Cursors.WaitCursor;

                // Only rejordif 0, 1 and 2 have cases; with 3 the bitmap stays blank white.
                switch (ModuloPublico.rejordif)
                {
                    case 0:
                        // The throw bounds reuse the pressure chart's airflow limits, 0.3 and 8
                        // through qporvel. The axis ends come from alcRej at those airflows,
                        // without any loop that keeps the lower bound positive.
                        regimen = 0.3;
                        outlet = 8;
                        p2 = ModuloPublico.qporvel(outlet, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString()), int.Parse(Math.Truncate(ModuloPublico.buenas[0, 1]).ToString()));
                        p1 = ModuloPublico.qporvel(regimen, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString()), int.Parse(Math.Truncate(ModuloPublico.buenas[0, 1]).ToString()));
                        Yinf = ModuloPublico.numLogInf(p1);
                        Xsup = ModuloPublico.numLogSup(p2);
                        Ysup = ModuloPublico.numLogSup(ModuloPublico.alcRej(Xsup, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString()), int.Parse(Math.Truncate(ModuloPublico.buenas[0, 1]).ToString())));
                        Xinf = ModuloPublico.numLogInf(ModuloPublico.alcRej(Yinf, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString()), int.Parse(Math.Truncate(ModuloPublico.buenas[0, 1]).ToString())));
                        g.ScaleTransform(0.045f, 0.02f);
                        if (a == -500) a = -100;
                        else a = -500;
                        xnew = 0.00000001;
                        while (xnew < Yinf) xnew = xnew * 10;
                        xnew = xnew / 10;
                        while (xnew <= Xsup)
                        {
                            if (xnew >= Yinf)
                            {
                                maxtope = FuncionesMatematicas.log10(xnew) - FuncionesMatematicas.log10(Yinf);
                                posX = maxtope * 10000 / (FuncionesMatematicas.log10(Xsup) - FuncionesMatematicas.log10(Yinf));
                                posY = 10500;
                                if (posX <= 10000)
                                {
                                    p = Renueva(p, new Pen(Color.Black, 15));

                                    g.DrawLine(p, 1000 + float.Parse(posX.ToString()), 11000, 1000 + float.Parse(posX.ToString()), 11000 - float.Parse(posY.ToString()));

                                    alc = posX - 100;

                                    if (a == -500)
                                        a = -100;
                                    else
                                        a = -500;

                                    alcy = a;

                                    txtPos = new Point(1000 + int.Parse(Math.Truncate(alc).ToString()), 11000 - int.Parse(Math.Truncate(alcy).ToString()));
                                    g.DrawString(String.Format("{0:0.0#}", xnew), f, b, txtPos);
                                }
                            }


                            for (int k = 2; xnew * k <= Xsup && k < 10; k++)
                            {
                                if (xnew * k >= Yinf)
                                {
                                    maxtope = FuncionesMatematicas.log10(xnew * k) - FuncionesMatematicas.log10(Yinf);
                                    posX = maxtope * 10000 / (FuncionesMatematicas.log10(Xsup) - FuncionesMatematicas.log10(Yinf));
                                    posY = 10500;
                                    if (posX <= 10000)
                                    {
                                        p = Renueva(p, new Pen(Color.LightBlue, 10));
                                        g.DrawLine(p, 1000 + float.Parse(posX.ToString()), 11000, 1000 + float.Parse(posX.ToString()), 11000 - float.Parse(posY.ToString()));
                                    }
                                }
                            }

                            xnew = xnew * 10;
                        }

                        alc = -800;
                        alcy = 250;
                        txtPos = new Point(1000 + int.Parse(alc.ToString()), 11000 - int.Parse(alcy.ToString()));

                        g.DrawString(String.Format("{0:###0.0#}", Xinf), f, b, txtPos);

                        ynew = 0.00000001;
                        while (ynew <= Xinf) ynew *= 10;
                        ynew = ynew / 10;
                        while (ynew <= Ysup)
                        {
                            if (ynew >= Xinf)
                            {
                                maxtope = FuncionesMatematicas.log10(ynew) - FuncionesMatematicas.log10(Xinf);
                                posX = 10500;
                                posY = maxtope * 10000 / (FuncionesMatematicas.log10(Ysup) - FuncionesMatematicas.log10(Xinf));
                                if (posY <= 10000)
                                {
                                    p = Renueva(p, new Pen(Color.Black, 15));
                                    g.DrawLine(p, 1000, 11000 - float.Parse(posY.ToString()), 1000 + float.Parse(posX.ToString()), 11000 - float.Parse(posY.ToString()));
                                    alc = -800;
                                    alcy = posY + 250;
                                    txtPos = new Point(1000 + int.Parse(Math.Truncate(alc).ToString()), 11000 - int.Parse(Math.Truncate(alcy).ToString()));

                                    g.DrawString(String.Format("{0:###0.0#}", ynew), f, b, txtPos);
                                }
                            }


                            for (int k = 2; ynew * k <= Ysup && k < 10; k++)
                            {
                                if (ynew * k >= Xinf)
                                {
                                    maxtope = FuncionesMatematicas.log10(ynew * k) - FuncionesMatematicas.log10(Xinf);
                                    posX = 10500;
                                    posY = maxtope * 10000 / (FuncionesMatematicas.log10(Ysup) - FuncionesMatematicas.log10(Xinf));
                                    if (posY <= 10000)
                                    {
                                        p = Renueva(p, new Pen(Color.LightBlue, 10));
                                        g.DrawLine(p, 1000, 11000 - float.Parse(posY.ToString()), 1000 + float.Parse(posX.ToString()), 11000 - float.Parse(posY.ToString()));
                                    }
                                }
                            }

                            ynew = ynew * 10;
                        }

                        p = Renueva(p, new Pen(Color.Black, 15));
                        // Here the frame is drawn before the curve, so the dots lie over it.
                        g.DrawRectangle(p, 1000, 500, 10500, 10500);

                        paso = (FuncionesMatematicas.log10(Xsup) - FuncionesMatematicas.log10(Yinf)) / numpunt;

                        diff = FuncionesMatematicas.log10(p1);

                        while (diff <= FuncionesMatematicas.log10(p2))
                        {

                            xnew = System.Math.Pow(10, diff);
                            maxtope = FuncionesMatematicas.log10(xnew) - FuncionesMatematicas.log10(Yinf);

                            // Throws of 0.0001 or less are skipped; the remaining dots use the
                            // same log mapping on both axes as the pressure chart.
                            if (ModuloPublico.alcRej(xnew, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString()), int.Parse(Math.Truncate(ModuloPublico.buenas[0, 1]).ToString())) > 0.0001)
                            {
                                alcy = FuncionesMatematicas.log10(ModuloPublico.alcRej(xnew, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString()), int.Parse(Math.Truncate(ModuloPublico.buenas[0, 1]).ToString()))) - FuncionesMatematicas.log10(Xinf);
                                posX = maxtope * 10000 / (FuncionesMatematicas.log10(Xsup) - FuncionesMatematicas.log10(Yinf));
                                posY = alcy * 10000 / (FuncionesMatematicas.log10(Ysup) - FuncionesMatematicas.log10(Xinf));
                                p = Renueva(p, new Pen(Color.Red, 18));
                                g.DrawEllipse(p, 1000 + float.Parse(posX.ToString()), 11000 - float.Parse(posY.ToString()), 20, 20);
                            }

                            diff = diff + paso;
                        }
                        // The olive cross-hair appears only when the current airflow lies strictly
                        // between p1 and p2.
                        xnew = caudal;
                        if (xnew > p1 && xnew < p2)
                        {
                            maxtope = FuncionesMatematicas.log10(xnew) - FuncionesMatematicas.log10(Yinf);
                            alcy = FuncionesMatematicas.log10(ModuloPublico.alcRej(xnew, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString()), int.Parse(Math.Truncate(ModuloPublico.buenas[0, 1]).ToString()))) - FuncionesMatematicas.log10(Xinf);
                            posX = maxtope * 10000 / (FuncionesMatematicas.log10(Xsup) - FuncionesMatematicas.log10(Yinf));
                            posY = alcy * 10000 / (FuncionesMatematicas.log10(Ysup) - FuncionesMatematicas.log10(Xinf));
                            p = Renueva(p, new Pen(Color.Olive, 10));
                            g.DrawLine(p, 1000, 11000 - float.Parse(posY.ToString()), 1000 + float.Parse(posX.ToString()), 11000 - float.Parse(posY.ToString()));
                            p = Renueva(p, new Pen(Color.Olive, 10));
                            g.DrawLine(p, 1000 + float.Parse(posX.ToString()), 11000, 1000 + float.Parse(posX.ToString()), 11000 - float.Parse(posY.ToString()));
                        }

                        break;
                    case 1:
                    case 2:
                        // Cases 1 and 2 plot only alcDif02. Prepare shows that value as
                        // AlcanceMaximo for rejordif 1 and as Alcance for rejordif 2.
                        outlet = 8;
                        regimen = 1;
                        p2 = ModuloPublico.qporvel(outlet, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString()), int.Parse(Math.Truncate(ModuloPublico.buenas[0, 1]).ToString()));
                        p1 = ModuloPublico.qporvel(regimen, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString()), int.Parse(Math.Truncate(ModuloPublico.buenas[0, 1]).ToString()));
                        Yinf = ModuloPublico.numLogInf(p1);
                        Xsup = ModuloPublico.numLogSup(p2);
                        Ysup = ModuloPublico.numLogSup(ModuloPublico.alcDif02(Xsup, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString())));
                        Xinf = ModuloPublico.numLogInf(ModuloPublico.alcDif02(Yinf, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString())));

                        g.ScaleTransform(0.045f, 0.02f);

                        if (a == -500) a = -100;
                        else a = -500;

                        xnew = 0.00000001;
                        while (xnew < Yinf) xnew = xnew * 10;
                        xnew = xnew / 10;
                        while (xnew <= Xsup)
                        {
                            if (xnew >= Yinf)
                            {
                                maxtope = FuncionesMatematicas.log10(xnew) - FuncionesMatematicas.log10(Yinf);
                                posX = maxtope * 10000 / (FuncionesMatematicas.log10(Xsup) - FuncionesMatematicas.log10(Yinf));
                                posY = 10500;
                                if (posX <= 10000)
                                {
                                    p = Renueva(p, new Pen(Color.Black, 15));
                                    g.DrawLine(p, 1000 + float.Parse(posX.ToString()), 11000, 1000 + float.Parse(posX.ToString()), 11000 - float.Parse(posY.ToString()));

                                    if (a == -500)
                                    {
                                        a = -100;
                                    }
                                    else
                                    {
                                        a = -500;
                                    }

                                    // Labels here sit directly at posX rather than 100 units to
                                    // the left, staggered vertically by a.
                                    txtPos = new Point(1000 + int.Parse(Math.Truncate(posX).ToString()), 11000 - int.Parse(Math.Truncate(a).ToString()));

                                    g.DrawString(String.Format("{0:0}", xnew), f, b, txtPos);
                                }
                            }

                            for (int k = 2; xnew * k <= Xsup && k < 10; k++)
                            {
                                if (xnew * k >= Yinf)
                                {
                                    maxtope = FuncionesMatematicas.log10(xnew * k) - FuncionesMatematicas.log10(Yinf);
                                    posX = maxtope * 10000 / (FuncionesMatematicas.log10(Xsup) - FuncionesMatematicas.log10(Yinf));
                                    posY = 10500;
                                    if (posX <= 10000)
                                    {
                                        p = Renueva(p, new Pen(Color.LightBlue, 10));
                                        g.DrawLine(p, 1000 + float.Parse(posX.ToString()), 11000, 1000 + float.Parse(posX.ToString()), 11000 - float.Parse(posY.ToString()));
                                    }
                                }
                            }

                            xnew = xnew * 10;
                        }

                        alc = -800;
                        alcy = 250;
                        txtPos = new Point(1000 + int.Parse(alc.ToString()), 11000 - int.Parse(alcy.ToString()));

                        g.DrawString(String.Format("{0:###0.0#}", Xinf), f, b, txtPos);

                        ynew = 0.00000001;

                        while (ynew <= Xinf) ynew *= 10;
                        ynew = ynew / 10;

                        while (ynew <= Ysup)
                        {
                            if (ynew >= Xinf)
                            {
                                maxtope = FuncionesMatematicas.log10(ynew) - FuncionesMatematicas.log10(Xinf);
                                posX = 10500;
                                posY = maxtope * 10000 / (FuncionesMatematicas.log10(Ysup) - FuncionesMatematicas.log10(Xinf));

                                if (posY <= 10000)
                                {
                                    p = Renueva(p, new Pen(Color.Black, 15));
                                    g.DrawLine(p, 1000, 11000 - float.Parse(posY.ToString()), 1000 + float.Parse(posX.ToString()), 11000 - float.Parse(posY.ToString()));

                                    alc = -800;
                                    alcy = posY + 250;

                                    txtPos = new Point(1000 + int.Parse(Math.Truncate(alc).ToString()), 11000 - int.Parse(Math.Truncate(alcy).ToString()));

                                    g.DrawString(String.Format("{0:0.0#}", ynew), f, b, txtPos);
                                }
                            }

                            for (int k = 2; ynew * k <= Ysup && k < 10; k++)
                            {
                                if (ynew * k >= Xinf)
                                {
                                    maxtope = FuncionesMatematicas.log10(ynew * k) - FuncionesMatematicas.log10(Xinf);
                                    posX = 10500;
                                    posY = maxtope * 10000 / (FuncionesMatematicas.log10(Ysup) - FuncionesMatematicas.log10(Xinf));

                                    if (posY <= 10000)
                                    {
                                        p = Renueva(p, new Pen(Color.LightBlue, 10));
                                        g.DrawLine(p, 1000, 11000 - float.Parse(posY.ToString()), 1000 + float.Parse(posX.ToString()), 11000 - float.Parse(posY.ToString()));
                                    }
                                }
                            }

                            ynew = ynew * 10;
                        }

                        p = Renueva(p, new Pen(Color.Black, 15));
                        g.DrawRectangle(p, 1000, 500, 10500, 10500);

                        // Sampling is capped at 10000 passes, like the pressure chart's case 1/2.
                        int contador = 10000;
                        paso = (FuncionesMatematicas.log10(Xsup) - FuncionesMatematicas.log10(Yinf)) / numpunt;
                        diff = FuncionesMatematicas.log10(p1);

                        while (contador > 0 && diff <= FuncionesMatematicas.log10(p2))
                        {
                            xnew = System.Math.Pow(10, diff);
                            maxtope = FuncionesMatematicas.log10(xnew) - FuncionesMatematicas.log10(Yinf);
                            if (ModuloPublico.alcDif02(xnew, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString())) > 0.0001)
                            {
                                alcy = FuncionesMatematicas.log10(ModuloPublico.alcDif02(xnew, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString()))) - FuncionesMatematicas.log10(Xinf);
                                posX = maxtope * 10000 / (FuncionesMatematicas.log10(Xsup) - FuncionesMatematicas.log10(Yinf));
                                posY = alcy * 10000 / (FuncionesMatematicas.log10(Ysup) - FuncionesMatematicas.log10(Xinf));
                                p = Renueva(p, new Pen(Color.Red, 18));
                                // Stops sampling once a position becomes infinite, which happens
                                // when an axis has zero log width and the division by its span
                                // overflows.
                                if (double.IsInfinity(posX) || double.IsInfinity(posY)) break;
                                g.DrawEllipse(p, 1000 + float.Parse(posX.ToString()), 11000 - float.Parse(posY.ToString()), 20, 20);
                            }
                            diff = diff + paso;
                            contador--;
                        }
                        xnew = caudal;
                        if (xnew > p1 && xnew < p2)
                        {
                            maxtope = FuncionesMatematicas.log10(xnew) - FuncionesMatematicas.log10(Yinf);
                            alcy = FuncionesMatematicas.log10(ModuloPublico.alcDif02(xnew, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString()))) - FuncionesMatematicas.log10(Xinf);
                            posX = maxtope * 10000 / (FuncionesMatematicas.log10(Xsup) - FuncionesMatematicas.log10(Yinf));
                            posY = alcy * 10000 / (FuncionesMatematicas.log10(Ysup) - FuncionesMatematicas.log10(Xinf));
                            p = Renueva(p, new Pen(Color.Olive, 10));
                            g.DrawLine(p, 1000, 11000 - float.Parse(posY.ToString()), 1000 + float.Parse(posX.ToString()), 11000 - float.Parse(posY.ToString()));
                            g.DrawLine(p, 1000 + float.Parse(posX.ToString()), 11000, 1000 + float.Parse(posX.ToString()), 11000 - float.Parse(posY.ToString()));
                        }

                        break;
                }
                p.Dispose();
                f.Dispose();
                b.Dispose();
                g.Dispose();

                if (ModuloPublico.queelem == 102 || ModuloPublico.queelem == 101 || ModuloPublico.queelem == 103) ModuloPublico.rejordif = 1;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Change-event del radiobutton
        /// </summary>
        private void rbRuido_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on CheckedChanged, so it fires both when rbRuido becomes checked and when
            // another button takes the check from it, redrawing the noise chart each time.
            if (ModuloPublico.VL)
            {
                Models.NewElemento elemento = ModuloPublico.NewElemento;
                pbGrafico1.Visible = true;
                pbGrafico2.Visible = false;
                pbGrafico3.Visible = false;

                // VL draws the single noise value into pbGrafico1, the same box the other VL
                // charts use.
                double resultado = elemento.Ruido(caudal, altura, longitud);

                VLDibujaGrafico(elemento, pbGrafico1, resultado);
            }
            else
            {
                double Xmin, Xmax, Ymin, Ymax, alc, alcx, alcy;
                double maxtope, posX, posY;
                double diff, paso, Xa, Ynew;
                Point txtPosX;

                Pen p = new Pen(Color.Black, 3);
                pbGrafico1.Visible = false;
                pbGrafico2.Visible = false;
                // Legacy noise charts draw into pbGrafico3 and show only that box.
                pbGrafico3.Visible = true;

                if (ModuloPublico.queelem == 102 || ModuloPublico.queelem == 101 || ModuloPublico.queelem == 103) ModuloPublico.rejordif = 0;

                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                Bitmap h = new Bitmap(pbGrafico3.Width, pbGrafico3.Height);
                pbGrafico3.Image = h;
                Graphics g = Graphics.FromImage(h);
                g.Clear(Color.White);
                Font f = new Font("Arial", 300);
                SolidBrush b = new SolidBrush(Color.DarkBlue);

                // Xa staggers the airflow labels like a does in the other charts, toggling between
                // -100 and -500 before each label.
                Xa = -500;

                switch (ModuloPublico.rejordif)
                {
                    case 0:
                        // The noise axis is linear from 0 to 50 dB(A). The airflow axis runs from
                        // caudMaxRej at 0 to caudMaxRej at 50, the airflows caudMaxRej returns for
                        // those two noise levels.
                        Ymin = 0;
                        Ymax = 50;
                        Xmin = ModuloPublico.caudMaxRej(Ymin, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString()), int.Parse(Math.Truncate(ModuloPublico.buenas[0, 1]).ToString()));
                        Xmax = ModuloPublico.caudMaxRej(Ymax, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString()), int.Parse(Math.Truncate(ModuloPublico.buenas[0, 1]).ToString()));

                        g.ScaleTransform(0.045f, 0.02f);

                        #region x axis
                        // The axis start Xmin gets its own black line and label at posX 0, before
                        // the decade ticks.
                        Ynew = Xmin;
                        maxtope = FuncionesMatematicas.log10(Ynew) - FuncionesMatematicas.log10(Xmin);
                        posX = maxtope * 10000 / (FuncionesMatematicas.log10(Xmax) - FuncionesMatematicas.log10(Xmin));
                        posY = 10500;

                        p = Renueva(p, new Pen(Color.Black, 15));
                        g.DrawLine(p, 1000 + float.Parse(posX.ToString()), 11000, 1000 + float.Parse(posX.ToString()), 11000 - float.Parse(posY.ToString()));

                        alc = posX - 100;

                        if (Xa == -500)
                            Xa = -100;
                        else
                            Xa = -500;

                        alcy = Xa;

                        txtPosX = new Point(800 + int.Parse(alc.ToString()), 11000 - int.Parse(alcy.ToString()));
                        g.DrawString(String.Format("{0:0}", Ynew), f, b, txtPosX);

                        // Finds the decade below Xmin, starting from 1e-6, and draws labelled
                        // minor lines between Xmin and the next decade.
                        Ynew = 0.000001;
                        while (Ynew < Xmin) Ynew = Ynew * 10;
                        Ynew = Ynew / 10;

                        for (int k = 2; Ynew * k < Xmax && k < 10; k++)
                        {
                            if (Ynew * k > Xmin)
                            {
                                maxtope = FuncionesMatematicas.log10(Ynew * k) - FuncionesMatematicas.log10(Xmin);
                                posX = maxtope * 10000 / (FuncionesMatematicas.log10(Xmax) - FuncionesMatematicas.log10(Xmin));
                                posY = 10500;
                                p = Renueva(p, new Pen(Color.LightBlue, 10));
                                g.DrawLine(p, 1000 + float.Parse(posX.ToString()), 11000, 1000 + float.Parse(posX.ToString()), 11000 - float.Parse(posY.ToString()));
                                alc = posX - 100;

                                if (Xa == -500)
                                    Xa = -100;
                                else
                                    Xa = -500;

                                alcy = Xa;

                                txtPosX = new Point(800 + System.Convert.ToInt32(alc), 11000 - System.Convert.ToInt32(alcy));
                                g.DrawString((Ynew * k).ToString(), f, b, txtPosX);
                            }
                        }


                        Ynew = Ynew * 10;

                        // Each full decade from there on gets a black line and label, plus
                        // labelled light-blue lines at 2 to 9 times the decade. Unlike the
                        // pressure and throw charts, the minor lines here carry labels too.
                        while (Ynew < Xmax)
                        {
                            maxtope = FuncionesMatematicas.log10(Ynew) - FuncionesMatematicas.log10(Xmin);
                            posX = maxtope * 10000 / (FuncionesMatematicas.log10(Xmax) - FuncionesMatematicas.log10(Xmin));
                            posY = 10500;
                            p = Renueva(p, new Pen(Color.Black, 15));
                            g.DrawLine(p, 1000 + float.Parse(posX.ToString()), 11000, 1000 + float.Parse(posX.ToString()), 11000 - float.Parse(posY.ToString()));
                            alc = posX - 100;

                            if (Xa == -500) Xa = -100; else Xa = -500;

                            alcy = Xa;

                            txtPosX = new Point(800 + System.Convert.ToInt32(alc), 11000 - System.Convert.ToInt32(alcy));
                            g.DrawString(String.Format("{0:0}", Ynew), f, b, txtPosX);


                            for (int k = 2; Ynew * k < Xmax && k < 10; k++)
                            {
                                maxtope = FuncionesMatematicas.log10(Ynew * k) - FuncionesMatematicas.log10(Xmin);
                                posX = maxtope * 10000 / (FuncionesMatematicas.log10(Xmax) - FuncionesMatematicas.log10(Xmin));
                                posY = 10500;
                                p = Renueva(p, new Pen(Color.LightBlue, 10));
                                g.DrawLine(p, 1000 + float.Parse(posX.ToString()), 11000, 1000 + float.Parse(posX.ToString()), 11000 - float.Parse(posY.ToString()));
                                alc = posX - 100;

                                if (Xa == -500)
                                    Xa = -100;
                                else
                                    Xa = -500;

                                alcy = Xa;

                                txtPosX = new Point(700 + System.Convert.ToInt32(alc), 11000 - System.Convert.ToInt32(alcy));
                                g.DrawString(String.Format("{0:0}", Ynew * k), f, b, txtPosX);
                            }

                            Ynew = Ynew * 10;
                        }
                        #endregion

                        #region y axis

                        // Linear y: each 10 dB(A) step gets a line and a label, with posY = value
                        // × 10000 / 50, so 30 maps to 6000. The "##" format prints nothing for 0,
                        // so the bottom line has no label.
                        Ynew = Ymin;
                        while (Ynew <= Ymax)
                        {
                            alcx = Ynew - Ymin;
                            posX = 10500;
                            posY = alcx * 10000 / (Ymax - Ymin);
                            p = Renueva(p, new Pen(Color.LightBlue, 10));
                            g.DrawLine(p, 1000, 11000 - float.Parse(posY.ToString()), 1000 + float.Parse(posX.ToString()), 11000 - float.Parse(posY.ToString()));

                            alc = -800;
                            alcy = posY + 250;

                            txtPosX = new Point(1000 + int.Parse(alc.ToString()), 11000 - int.Parse(alcy.ToString()));
                            g.DrawString(String.Format("{0:##}", Ynew), f, b, txtPosX);


                            for (int k = 2; Ynew * k < Ymax && k < 10; k++)
                            {
                                alcx = (Ynew * k) - Ymin;
                                posX = 10500;
                                posY = alcx * 10000 / (Ymax - Ymin);
                                p = Renueva(p, new Pen(Color.LightBlue, 10));
                                g.DrawLine(p, 1000, 11000 - float.Parse(posY.ToString()), 1000 + float.Parse(posX.ToString()), 11000 - float.Parse(posY.ToString()));
                            }

                            Ynew = Ynew + 10;
                        }

                        #endregion
                        p = Renueva(p, new Pen(Color.Black, 15));
                        g.DrawRectangle(p, 1000, 500, 10500, 10500);
                        // Samples run across the whole airflow axis, from Xmin to Xmax, in numpunt
                        // steps of equal log width.
                        paso = (FuncionesMatematicas.log10(Xmax) - FuncionesMatematicas.log10(Xmin)) / numpunt;
                        diff = FuncionesMatematicas.log10(Xmin);

                        while (diff <= FuncionesMatematicas.log10(Xmax))
                        {
                            Ynew = System.Math.Pow(10, diff);

                            // Dots are drawn only above the airflow where noise reaches 15,
                            // matching the "<15" shown in the table.
                            if (Ynew > ModuloPublico.caudMaxRej(15, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString()), int.Parse(Math.Truncate(ModuloPublico.buenas[0, 1]).ToString())))
                            {
                                maxtope = FuncionesMatematicas.log10(Ynew) - FuncionesMatematicas.log10(Xmin);
                                alcx = ModuloPublico.ruidRej(Ynew, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString()), int.Parse(Math.Truncate(ModuloPublico.buenas[0, 1]).ToString())) - Ymin;
                                posX = maxtope * 10000 / (FuncionesMatematicas.log10(Xmax) - FuncionesMatematicas.log10(Xmin));
                                posY = alcx * 10000 / (Ymax - Ymin);
                                p = Renueva(p, new Pen(Color.Red, 18));
                                g.DrawEllipse(p, 1000 + float.Parse(posX.ToString()), 11000 - float.Parse(posY.ToString()), 20, 20);
                            }

                            diff = diff + paso;
                        }
                        alc = caudal;
                        maxtope = FuncionesMatematicas.log10(alc) - FuncionesMatematicas.log10(Xmin);
                        double quantity = ModuloPublico.ruidRej(alc, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString()), int.Parse(Math.Truncate(ModuloPublico.buenas[0, 1]).ToString())) - Ymin;

                        // The olive cross-hair is drawn only when the noise at the current airflow
                        // is at least 15 and not below Ymin, and the airflow is not below Xmin.
                        if (!(quantity + Ymin < 15 || quantity < 0 || maxtope < 0))
                        {
                            posX = maxtope * 10000 / (FuncionesMatematicas.log10(Xmax) - FuncionesMatematicas.log10(Xmin));
                            posY = quantity * 10000 / (Ymax - Ymin);
                            p = Renueva(p, new Pen(Color.Olive, 10));
                            g.DrawLine(p, 1000, 11000 - float.Parse(posY.ToString()), 1000 + float.Parse(posX.ToString()), 11000 - float.Parse(posY.ToString()));
                            g.DrawLine(p, 1000 + float.Parse(posX.ToString()), 11000, 1000 + float.Parse(posX.ToString()), 11000 - float.Parse(posY.ToString()));
                        }
                        break;
                    case 1:
                    case 2:
                        Ymin = 0;
                        Ymax = 50;
                        // Same layout using caudMaxDif and ruiDif with only the buenas[0,0] index;
                        // the labels use a 280-point font from here on.
                        Xmin = ModuloPublico.caudMaxDif(Ymin, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString()));
                        Xmax = ModuloPublico.caudMaxDif(Ymax, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString()));

                        g.ScaleTransform(0.045f, 0.02f);

                        Ynew = Xmin;
                        maxtope = FuncionesMatematicas.log10(Ynew) - FuncionesMatematicas.log10(Xmin);
                        posX = maxtope * 10000 / (FuncionesMatematicas.log10(Xmax) - FuncionesMatematicas.log10(Xmin));
                        posY = 10500;

                        p = Renueva(p, new Pen(Color.Black, 15));
                        g.DrawLine(p, 1000 + float.Parse(posX.ToString()), 11000, 1000 + float.Parse(posX.ToString()), 11000 - float.Parse(posY.ToString()));

                        alc = posX - 100;

                        if (Xa == -500)
                            Xa = -100;
                        else
                            Xa = -500;

                        alcy = Xa;

                        txtPosX = new Point(700 + int.Parse(Math.Truncate(alc).ToString()), 11000 - int.Parse(Math.Truncate(alcy).ToString()));
                        f = Renueva(f, new Font("Arial", 280));
                        g.DrawString(String.Format("{0:0}", Ynew), f, b, txtPosX);

                        Ynew = 0.000001;
                        while (Ynew < Xmin) Ynew = Ynew * 10;
                        Ynew = Ynew / 10;

                        for (int k = 2; Ynew * k < Xmax && k < 10; k++)
                        {
                            if (Ynew * k > Xmin)
                            {
                                maxtope = FuncionesMatematicas.log10(Ynew * k) - FuncionesMatematicas.log10(Xmin);
                                posX = maxtope * 10000 / (FuncionesMatematicas.log10(Xmax) - FuncionesMatematicas.log10(Xmin));
                                posY = 10500;
                                p = Renueva(p, new Pen(Color.LightBlue, 10));
                                g.DrawLine(p, 1000 + float.Parse(posX.ToString()), 11000, 1000 + float.Parse(posX.ToString()), 11000 - float.Parse(posY.ToString()));

                                alc = posX - 100;

                                if (Xa == -500)
                                    Xa = -100;
                                else
                                    Xa = -500;

                                alcy = Xa;

                                txtPosX = new Point(700 + int.Parse(Math.Truncate(alc).ToString()), 11000 - int.Parse(Math.Truncate(alcy).ToString()));
                                g.DrawString(String.Format("{0:0}", Ynew * k), f, b, txtPosX);
                            }
                        }


                        Ynew = Ynew * 10;
                        while (Ynew < Xmax)
                        {
                            maxtope = FuncionesMatematicas.log10(Ynew) - FuncionesMatematicas.log10(Xmin);
                            posX = maxtope * 10000 / (FuncionesMatematicas.log10(Xmax) - FuncionesMatematicas.log10(Xmin));
                            posY = 10500;
                            p = Renueva(p, new Pen(Color.Black, 15));
                            g.DrawLine(p, 1000 + float.Parse(posX.ToString()), 11000, 1000 + float.Parse(posX.ToString()), 11000 - float.Parse(posY.ToString()));

                            alc = posX - 100;

                            if (Xa == -500)
                                Xa = -100;
                            else
                                Xa = -500;

                            alcy = Xa;

                            txtPosX = new Point(700 + int.Parse(Math.Truncate(alc).ToString()), 11000 - int.Parse(Math.Truncate(alcy).ToString()));
                            g.DrawString(String.Format("{0:###0}", Ynew), f, b, txtPosX);

                            for (int k = 2; Ynew * k < Xmax && k < 10; k++)
                            {
                                maxtope = FuncionesMatematicas.log10(Ynew * k) - FuncionesMatematicas.log10(Xmin);
                                posX = maxtope * 10000 / (FuncionesMatematicas.log10(Xmax) - FuncionesMatematicas.log10(Xmin));
                                posY = 10500;
                                p = Renueva(p, new Pen(Color.LightBlue, 10));
                                g.DrawLine(p, 1000 + float.Parse(posX.ToString()), 11000, 1000 + float.Parse(posX.ToString()), 11000 - float.Parse(posY.ToString()));

                                alc = posX - 100;

                                if (Xa == -500)
                                    Xa = -100;
                                else
                                    Xa = -500;

                                alcy = Xa;

                                txtPosX = new Point(700 + int.Parse(Math.Truncate(alc).ToString()), 11000 - int.Parse(Math.Truncate(alcy).ToString()));
                                g.DrawString(String.Format("{0:0}", Ynew * k), f, b, txtPosX);
                            }

                            Ynew = Ynew * 10;
                        }

                        Ynew = Ymin;
                        while (Ynew <= Ymax)
                        {
                            alcx = Ynew - Ymin;
                            posX = 10500;
                            posY = alcx * 10000 / (Ymax - Ymin);
                            p = Renueva(p, new Pen(Color.LightBlue, 10));
                            g.DrawLine(p, 1000, 11000 - float.Parse(posY.ToString()), 1000 + float.Parse(posX.ToString()), 11000 - float.Parse(posY.ToString()));
                            alc = -800;
                            alcy = posY + 250;

                            txtPosX = new Point(1000 + int.Parse(Math.Truncate(alc).ToString()), 11000 - int.Parse(Math.Truncate(alcy).ToString()));
                            g.DrawString(String.Format("{0:##}", Ynew), f, b, txtPosX);


                            for (int k = 2; Ynew * k < Ymax && k < 10; k++)
                            {
                                alcx = (Ynew * k) - Ymin;
                                posX = 10500;
                                posY = alcx * 10000 / (Ymax - Ymin);
                                p = Renueva(p, new Pen(Color.LightBlue, 10));
                                g.DrawLine(p, 1000, 11000 - float.Parse(posY.ToString()), 1000 + float.Parse(posX.ToString()), 11000 - float.Parse(posY.ToString()));
                            }

                            Ynew = Ynew + 10;
                        }

                        p = Renueva(p, new Pen(Color.Black, 15));
                        g.DrawRectangle(p, 1000, 500, 10500, 10500);

                        paso = (FuncionesMatematicas.log10(Xmax) - FuncionesMatematicas.log10(Xmin)) / numpunt;
                        diff = FuncionesMatematicas.log10(Xmin);

                        while (diff <= FuncionesMatematicas.log10(Xmax))
                        {
                            Ynew = System.Math.Pow(10, diff);

                            // Dots are drawn only where the noise reaches 15,
                            // matching the "<15" shown in the table.
                            if (ModuloPublico.ruiDif(Ynew, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString())) >= 15)
                            {
                                maxtope = FuncionesMatematicas.log10(Ynew) - FuncionesMatematicas.log10(Xmin);
                                alcx = ModuloPublico.ruiDif(Ynew, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString())) - Ymin;
                                posX = maxtope * 10000 / (FuncionesMatematicas.log10(Xmax) - FuncionesMatematicas.log10(Xmin));
                                posY = alcx * 10000 / (Ymax - Ymin);
                                p = Renueva(p, new Pen(Color.Red, 18));
                                g.DrawEllipse(p, 1000 + float.Parse(posX.ToString()), 11000 - float.Parse(posY.ToString()), 20, 20);
                            }

                            diff = diff + paso;
                        }

                        alc = caudal;
                        maxtope = FuncionesMatematicas.log10(alc) - FuncionesMatematicas.log10(Xmin);

                        double valQuantity = ModuloPublico.ruiDif(alc, int.Parse(Math.Truncate(ModuloPublico.buenas[0, 0]).ToString())) - Ymin;

                        // Same marker rule as the case above: noise at least 15, not below Ymin,
                        // and the airflow not below Xmin.
                        if (!(valQuantity + Ymin < 15) && !(valQuantity < 0) && !(maxtope < 0))
                        {
                            posX = maxtope * 10000 / (FuncionesMatematicas.log10(Xmax) - FuncionesMatematicas.log10(Xmin));
                            posY = valQuantity * 10000 / (Ymax - Ymin);
                            p = Renueva(p, new Pen(Color.Olive, 10));
                            g.DrawLine(p, 1000, 11000 - float.Parse(posY.ToString()), 1000 + float.Parse(posX.ToString()), 11000 - float.Parse(posY.ToString()));
                            p = Renueva(p, new Pen(Color.Olive, 10));
                            g.DrawLine(p, 1000 + float.Parse(posX.ToString()), 11000, 1000 + float.Parse(posX.ToString()), 11000 - float.Parse(posY.ToString()));
                        }

                        break;
                }
                p.Dispose();
                f.Dispose();
                b.Dispose();
                g.Dispose();

                // Sets rejordif back to 1 for queelem 101–103, as in the other chart handlers.
                if (ModuloPublico.queelem == 102 || ModuloPublico.queelem == 101 || ModuloPublico.queelem == 103) ModuloPublico.rejordif = 1;
                Cursor = Cursors.Default;
            }

        }

        private void btnMenu_Click(object sender, EventArgs e)
        {

        }

        private void btnProducto_Click(object sender, EventArgs e)
        {

        }


        private void btnOtro_Click(object sender, EventArgs e)
        {

        }
        #endregion
        private void rbPresion_CheckedChanged(object sender, EventArgs e) { }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            // The print form receives the airflow text, the grid and all three picture boxes, so
            // it shows whatever each box holds at that moment. In the legacy path, Prepare's
            // clicks have already drawn all of them.
            ImprimeCaracteristicas impresion = new ImprimeCaracteristicas(caudal.ToString(), gridDatos, pbGrafico1, pbGrafico2, pbGrafico3);
            impresion.Show();
        }
    }
}
