/*
 * Keeps the whole duct network in the static table miTabla, and both edits that table and paints
 * it onto a Graphics tied to a PictureBox. Drawing calls append elements to the current section
 * (tramoActual), open new sibling sections at propera_deriv and move tramoActual. These calls are
 * dibujarTramoConducto, dibujarColze, the three branch builders and dibujarDifusor. buscarTramo
 * then walks to the next open section, and once none is left llenarResumen condenses the table
 * into resumen. eliminarUltimoElemento and modificarRed undo or remove parts, renumbering sections
 * and rewiring parent links, while the fitting and panning methods move every stored coordinate
 * and repaint through dibujarTablaDeTramos. inicializarTabla must run first, because every other
 * method indexes the arrays it allocates.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace Tortavel
{
    public  class FuncionesGraficos
    {
        /// <summary>
        /// One section of the network: a chain of elements that starts at X,Y, which is either the
        /// fan anchor (section 1) or the branch point on its parent. Until it gets its first
        /// element, the section is shown as a stub of length L pointing along angulo_abs.
        /// </summary>
        public struct tramoDeConducto
        {
            /// <summary>
            /// Tram_ant is the parent section index, and it is 0 only for section 1. Sibling
            /// sections made by one branching element sit at consecutive indices, and each stores
            /// in ult_deriv the index of the last of them, so "index &lt; ult_deriv" means a
            /// further sibling follows. cerrado becomes 1 once the section ends in a branch or
            /// diffuser, and goes back to 0 when that element is removed.
            /// </summary>
            public int Tram_ant, ult_deriv, cerrado,  X,  Y;
            public double angulo_abs, L;
            /// <summary>
            /// Count of used elements. They live at elm[1]..elm[num_elm], and elm[0] stays blank,
            /// so reading elm[num_elm] of an empty section yields an element with an empty tipo and
            /// zero values.
            /// </summary>
            public int num_elm;
            /// <summary>
            /// Given Constantes.MAX_ELEMENTOS slots by inicializarTabla, so num_elm has to stay
            /// below that size.
            /// </summary>
            public elementoDeTramo[] elm;
        };

        /// <summary>
        /// One element of a section, told apart by tipo: "tub", "colze", "T", "ds", "dd" or
        /// "difussor", or empty for an unused slot.
        /// </summary>
        public struct elementoDeTramo
        {
            /// <summary>
            /// Start point of the element in drawing coordinates. A "tub" runs from here for
            /// Magnitud along angle_abs. The other kinds are placed at the end point of the element
            /// before them, computed from that element's start, Magnitud and angle.
            /// </summary>
            public int X, Y;
            /// <summary>
            /// Magnitud is a length for "tub" and "colze", and a flow for the branch kinds and
            /// "difussor"; añadirElemento rounds it to a whole number. Magnitud2 holds radioGiro
            /// for "colze" and the loss for "difussor" (cambiarCaudal later writes a pressure
            /// there). It is 0 for new branches.
            /// </summary>
            public float Magnitud, Magnitud2;
            /// <summary>
            /// angle_abs is the direction used to project the element; for "colze" it is already
            /// the new direction after the turn. angle_rel is the turn for "colze" and the branch
            /// angle for "T" (90), "ds" and "dd". For "difussor" it holds the value of ultimo,
            /// where 0 marks that a continuation section was opened.
            /// </summary>
            public double angle_rel, angle_abs;
            public string tipo;
        };

        /// <summary>
        /// The network state that every method shares through the static miTabla.
        /// </summary>
        public struct tablaDeTramos
        {
            /// <summary>
            /// Section that receives new elements. numTramos is the highest section index in use,
            /// num_difussors counts diffuser elements, and propera_deriv is the index where the
            /// next sibling group will be written.
            /// </summary>
            public int tramoActual;
            public tramoDeConducto[] tramo;
            public int numTramos, num_difussors, propera_deriv;
            /// <summary>
            /// Kind of the last thing drawn. It holds an element tipo, "" before the first element,
            /// or "ultim" once every section is closed; several methods treat the drawing as still
            /// in progress only while it is not "ultim".
            /// </summary>
            public string ultim_dibuixat;
            /// <summary>
            /// Q_total grows with each diffuser flow only while
            /// Constantes.MateixCabalTotsElsDifussors is 0. When that flag is 1, Q_total is a set
            /// total that repartirCaudalDifusor shares out evenly.
            /// </summary>
            public double Q_total, L_total;
        }; //tabla quer recoje la descomposición en elementos de la red de conductos, donde cada tramo es un elemento de la tabla que recoge la descomposición en elementos

        /// <summary>
        /// One row per section index, rebuilt by llenarResumen from miTabla and used by the flow
        /// and pressure calculation.
        /// </summary>
        public struct resumenTramos
        {
            public string ultimoElemento;
            /// <summary>
            /// anterior is the parent index. c_izquierda, c_centro and c_derecha each hold the
            /// child section found on that side of a branch, or -1 when there is none.
            /// </summary>
            public int anterior, c_izquierda, c_centro, c_derecha;
            /// <summary>
            /// L is the summed "tub" length divided by 50, and orientacion is the section angle
            /// plus its "colze" turns. Qm is the diffuser flow gathered from everything downstream.
            /// Qo is the flow given on the closing branch element, or Qm capped at
            /// Constantes.Q_optim when that flow is not positive.
            /// </summary>
            public double L, orientacion, Qm, Qo;
        };

        /// <summary>
        /// Per-diffuser data, indexed by section number and filled from the grid in cambiarCaudal.
        /// </summary>
        public struct datosDifusor
        {
            public double caudalDifusor, presionDifusor;
            public string modeloDifusor;
            /// <summary>
            /// Four values, reset to zeros by inicializarTabla and set to 1,0,0,0 for a model of
            /// "NO DEF".
            /// </summary>
            public double[] regulDifusor;
            public double regADifusor, regBDifusor, perdida;
        };

        /// <summary>
        /// Indexed by section number like miTabla.tramo. Row 0 ends up holding the flow passed up
        /// from section 1.
        /// </summary>
        public static resumenTramos[] resumen = new resumenTramos[Constantes.MAX_TRAMOS];  //tabla con un resumen de los datos necesarios para el cálculo de la red

        /// <summary>
        /// Indexed by the section that ends in the diffuser; inicializarTabla resets every entry
        /// with model "NO DEF".
        /// </summary>
        public static datosDifusor[] tablaDifusores = new datosDifusor[Constantes.MAX_TRAMOS];

        /// <summary>
        /// Because it is static, one network is shared by every caller. Slot 0 of its tramo array
        /// is never a real section and acts as the blank parent of section 1.
        /// </summary>
        public static FuncionesGraficos.tablaDeTramos miTabla=new tablaDeTramos(); //se trata de un elemento "global" que contiene informacion general de red
                                                    //cuyo componente principal se trata de un array dimensionado (cada tramo es un elemento del array)
        private FuncionesControl funcionesControl = new FuncionesControl(); //funciones de control

        /// <summary>
        /// Set by dibujarVentilador; with a zero origin they equal the anchor point it was given.
        /// </summary>
        public static float dibujox, dibujoy;
        /// <summary>
        /// Values 0 to 3 pick one of four rectangle layouts in dibujarVentilador; any other value
        /// draws no fan body.
        /// </summary>
        public static int posicionVentilador=0; //posición de la flecha que se desea representar

        public FuncionesGraficos()
        {            
        }

        /// <summary>
        /// Resets the network to just the fan, and resets the diffuser table to model "NO DEF" with
        /// zero values. Section 1 is anchored at 10% of the picture width plus 1 and at half its
        /// height, pointing along angle 0. propera_deriv is set to 2, so the first sibling group
        /// starts right after it. For a 1000 by 601 picture the anchor is (101, 300), since the
        /// height is halved with integer division.
        /// </summary>
        public static void inicializarTabla(PictureBox dibujo)
        {
            miTabla.numTramos = 0;
            miTabla.num_difussors = 0;
            miTabla.propera_deriv = 0;
            miTabla.tramoActual = 0;
            miTabla.ultim_dibuixat = "";
            miTabla.tramo = new tramoDeConducto[Constantes.MAX_TRAMOS];
            miTabla.L_total = 0;
            miTabla.Q_total = 0;
            //Poner a 0 los valores de la tabla
            for (int i = 0; i < Constantes.MAX_TRAMOS; i++)
            {
                miTabla.tramo[i].num_elm = 0;
                miTabla.tramo[i].cerrado = 0;
                miTabla.tramo[i].Tram_ant = 0;
                miTabla.tramo[i].ult_deriv = 0;
                // Every section, slot 0 included, gets a fresh element array up front, so later
                // code can index any section and slot without null checks.
                miTabla.tramo[i].elm = new elementoDeTramo[Constantes.MAX_ELEMENTOS];
                miTabla.tramo[i].X = 0;
                miTabla.tramo[i].Y = 0;
                miTabla.tramo[i].angulo_abs = 0;
                miTabla.tramo[i].L = 0;
                for (int j = 0; j < Constantes.MAX_ELEMENTOS; j++)
                {
                    miTabla.tramo[i].elm[j].angle_abs = 0;
                    miTabla.tramo[i].elm[j].angle_rel = 0;
                    miTabla.tramo[i].elm[j].Magnitud = 0;
                    miTabla.tramo[i].elm[j].Magnitud2 = 0;
                    miTabla.tramo[i].elm[j].tipo = "";
                    miTabla.tramo[i].elm[j].X = 0;
                    miTabla.tramo[i].elm[j].Y = 0;
                }
            }
            //poner a 0 valores de la tabla temporal
            for (int i = 0; i < Constantes.MAX_TRAMOS; i++)
            {
                tablaDifusores[i].caudalDifusor = 0;
                tablaDifusores[i].modeloDifusor = "NO DEF";
                tablaDifusores[i].presionDifusor = 0;
                // Each entry gets its own new four-slot array, so entries never share regulation
                // values.
                tablaDifusores[i].regulDifusor = new double[4] { 0, 0, 0, 0 };
                tablaDifusores[i].regADifusor = 0;
                tablaDifusores[i].regBDifusor = 0;
                tablaDifusores[i].perdida = 0;
            }
            //se registra el ventilador
            miTabla.numTramos = 1;
            // Section 1 is the only section at the start. Its ult_deriv stays 0 until the first
            // "tub" sets it to 1 in dibujarTramoConducto.
            miTabla.tramoActual = 1;
            miTabla.propera_deriv = 2;
            miTabla.tramo[1].X = Convert.ToInt32((dibujo.Width * 0.1)+1);   //Se considera dibujada una línea con dirección en el eje X positivo desde el ventilador al punto 1
            miTabla.tramo[1].Y = dibujo.Height / 2;
            miTabla.tramo[1].angulo_abs = 0;
            miTabla.tramo[1].num_elm = 0;
            miTabla.tramo[1].Tram_ant = 0;
            miTabla.tramo[1].ult_deriv = 0;
        }

        /// <summary>
        /// Starts a new drawing: refreshes the PictureBox, clears the Graphics to white, resets the
        /// table and draws the fan with a zero origin. The table must be reset before the fan is
        /// drawn, because the fan's position and angle are read from section 1.
        /// </summary>
        public static void nuevoDibujo(PictureBox dibujo, Graphics miGrafico)
        {
            //se refresca la pantalla
            dibujo.Refresh();
            //se borra el gráfico
            miGrafico.Clear(Color.White);
            //se vacía la tabla
            inicializarTabla(dibujo);
            //dibuja el ventilador
            dibujarVentilador(miTabla.tramo[1].X, miTabla.tramo[1].Y, Convert.ToSingle(miTabla.tramo[1].angulo_abs), dibujo, 0, 0, miGrafico);
        }
        
        public string ajustarDibujoIvy(PictureBox dibujo, float origentx, float origeny, Graphics miGrafico)
        {
            return "";
        }

        /// <summary>
        /// Fits the drawing to the picture in three steps. buscarFactorAmpliador measures the
        /// bounding box relative to the fan, deformarDibujo re-lays every element from the fan
        /// using the inverse factor, and desplazarDibujo shifts everything so the box is centred
        /// horizontally in Variables.scaleWidth. Because minLong never rises above 0, adding its
        /// absolute value puts the box's left edge at (scaleWidth - width) / 2. Example: with
        /// scaleWidth 1000, a box from -100 to 400 and the fan at 300, the shift is 250 + 100 - 300
        /// = 50, leaving the box between 250 and 750. Returns deformarDibujo's scale text.
        /// </summary>
        public static string ajustarDibujo(PictureBox dibujo, float origenx, float origeny, Graphics miGrafico)
        {
            float maxLong = 0, minLong = 0, maxAlt = 0, minAlt = 0; //Las variables adS.Q_totales almacenarán los valores máximos 
            float factorAmpliador; //variable para almacenar el factor de ampliación
            //Se busca el factor de ampliación que se debe aplicar para que entre en pantalla sin sobrepasar los límites (sin rebasarse)
            factorAmpliador = FuncionesGraficos.buscarFactorAmpliador(ref maxLong, ref minLong, ref maxAlt, ref minAlt, dibujo.Width, dibujo.Height, Constantes.Marge_dibuix);
            //Se deforma el dibujo para que entre dentro del pictureBox
            string resolucion=FuncionesGraficos.deformarDibujo(1/factorAmpliador, dibujo, origenx, origeny, miGrafico);
            //Se desplaza el dibujo para que esté a la izquierda de la "hoja" y centrado verticalmente
            FuncionesGraficos.desplazarDibujo((Variables.scaleWidth - (maxLong - minLong)) / 2 + Math.Abs(minLong) - FuncionesGraficos.miTabla.tramo[1].X, (Variables.scaleHeight - (maxAlt - minAlt)) / 2 + Math.Abs(minAlt) - FuncionesGraficos.miTabla.tramo[1].Y, dibujo, origenx, origeny, miGrafico);
            return resolucion;
        }

        /// <summary>
        /// Does the same measuring and re-layout as ajustarDibujo. It then pans so the fan sits at
        /// horizontal position Constantes.LongitudDelVentilador * 100 and at half the picture
        /// height, repainting with a zero origin. Returns the scale text from deformarDibujo.
        /// </summary>
        public static string ajustarDibujoAlVentilador(PictureBox dibujo, float origenx, float origeny, Graphics miGrafico)
        {
            float maxLong = 0, minLong = 0, maxAlt = 0, minAlt = 0; //Las variables adS.Q_totales almacenarán los valores máximos 
            float factorAmpliador; //variable para almacenar el factor de ampliación
            //Se busca el factor de ampliación que se debe aplicar para que entre en pantalla sin sobrepasar los límites (sin rebasarse)
            factorAmpliador = FuncionesGraficos.buscarFactorAmpliador(ref maxLong, ref minLong, ref maxAlt, ref minAlt, dibujo.Width, dibujo.Height, Constantes.Marge_dibuix);

            //Se deforma el dibujo para que entre dentro del pictureBox
            string resolucion = FuncionesGraficos.deformarDibujo(1 / factorAmpliador, dibujo, origenx, origeny, miGrafico);

            //Se desplaza el dibujo para que esté a la izquierda de la "hoja" y centrado verticalmente
            FuncionesGraficos.desplazarDibujo(-miTabla.tramo[1].X + Constantes.LongitudDelVentilador*100, -miTabla.tramo[1].Y + (dibujo.Height / 2), dibujo, 0, 0, miGrafico);

            return resolucion;
        }
        /// <summary>
        /// Crops the current image horizontally: the new bitmap shows the old one from half the
        /// fan's X onward, so all content moves left by that amount. pbDibujo.Image must be set.
        /// Example: with the fan at X 101, integer division gives 50, so everything shifts 50
        /// pixels left and the right-hand strip of that width gets no content.
        /// </summary>
        public static void centrarDibujo(PictureBox pbDibujo)
        {
            Image img = pbDibujo.Image;
            //Crear datos de visión de vuelo
            Rectangle flyDes = new Rectangle(0, 0, pbDibujo.Width, pbDibujo.Height);
            Rectangle flySrc = new Rectangle(miTabla.tramo[1].X/2, 0, pbDibujo.Width, pbDibujo.Height);

            // The new bitmap takes the control's size, not the old image's size.
            Bitmap bm_ShortCut = new Bitmap(pbDibujo.Width, pbDibujo.Height);
            Graphics gp = Graphics.FromImage(bm_ShortCut);
            gp.DrawImage(img, flyDes, flySrc, GraphicsUnit.Pixel);
            gp.Dispose();
            // Disposed only after DrawImage has read from it, and before the PictureBox is given
            // the new bitmap.
            pbDibujo.Image.Dispose();
            pbDibujo.Image = bm_ShortCut;
        }

        /// <summary>
        /// Computes the same bounding box, the same Variables.largo and Variables.alto values and
        /// the same returned factor as buscarFactorAmpliador, whose comments describe the steps.
        /// </summary>
        public static float factorAmpliadorFin(ref float maxLong, ref float minLong, 
            ref float maxAlt, ref float minAlt, float width, float height, int marge)
        {
            maxLong = 0f; maxAlt = 0f; minLong = 0f; minAlt = 0f;
            float escalax, escalay, factorEscala;
            int tramo;
            float longAux, altAux;

            //se busca la longitud máx y min y la altura máx y min para ajustar el dibujo
            for (int i = 1; i <= miTabla.numTramos; i++)
            {
                tramo = i;
                longAux = 0; altAux = 0;
            }
            //luego ya se va tramo a tramo buscando las longitudes máximas y miníamas
            for (int i = 1; i <= miTabla.numTramos; i++)
            {
                tramo = i;
                longAux = 0; altAux = 0;
                //primero hacia atrás mediante la lista enlazada de tramos
                tramo = miTabla.tramo[tramo].Tram_ant;
                while (tramo > 0)
                {
                    for (int h = 1; h <= miTabla.tramo[tramo].num_elm; h++)
                    {
                        if (miTabla.tramo[tramo].elm[h].tipo == "tub")
                        {
                            longAux = Convert.ToSingle(longAux + (miTabla.tramo[tramo].elm[h].Magnitud * FuncionesMatematicas.cosD(miTabla.tramo[tramo].elm[h].angle_abs)));
                            altAux = Convert.ToSingle(altAux + (miTabla.tramo[tramo].elm[h].Magnitud * FuncionesMatematicas.sinD(miTabla.tramo[tramo].elm[h].angle_abs)));
                        }
                    }
                    tramo = miTabla.tramo[tramo].Tram_ant;
                }
                //luego todos los elementos navegando hacia delante en el propio tramo
                tramo = i;
                for (int h = 1; h <= miTabla.tramo[tramo].num_elm; h++)
                {
                    if (miTabla.tramo[tramo].elm[h].tipo == "tub")
                    {
                        longAux = Convert.ToSingle(longAux + (miTabla.tramo[tramo].elm[h].Magnitud * FuncionesMatematicas.cosD(miTabla.tramo[tramo].elm[h].angle_abs)));
                        altAux = Convert.ToSingle(altAux + (miTabla.tramo[tramo].elm[h].Magnitud * FuncionesMatematicas.sinD(miTabla.tramo[tramo].elm[h].angle_abs)));
                        //se guardan los valores máximos
                        if (maxLong < longAux)
                        {
                            maxLong = longAux;
                        }
                        if (maxAlt < altAux)
                        {
                            maxAlt = altAux;
                        }
                        if (minLong > longAux)
                        {
                            minLong = longAux;
                        }
                        if (minAlt > altAux)
                        {
                            minAlt = altAux;
                        }
                    }
                }
            }
            //se consideran ahora los límites de los valores máx y min debidos a la componente de la resultante del ventilador
            longAux = Convert.ToSingle(Constantes.LongitudDelVentilador * FuncionesMatematicas.cosD(FuncionesGraficos.miTabla.tramo[1].angulo_abs));
            altAux = Convert.ToSingle(Constantes.LongitudDelVentilador * FuncionesMatematicas.sinD(FuncionesGraficos.miTabla.tramo[1].angulo_abs));
            if (maxLong < longAux)
            {
                maxLong = longAux;
            }
            if (maxAlt < altAux)
            {
                maxAlt = altAux;
            }
            if (minLong > longAux)
            {
                minLong = longAux;
            }
            if (minAlt > altAux)
            {
                minAlt = altAux;
            }
            //una componente
            longAux = Convert.ToSingle(Constantes.LongitudDelVentilador / 6 * FuncionesMatematicas.sinD(FuncionesGraficos.miTabla.tramo[1].angulo_abs));
            altAux = Convert.ToSingle(Constantes.LongitudDelVentilador / 6 * FuncionesMatematicas.cosD(FuncionesGraficos.miTabla.tramo[1].angulo_abs));
            if (maxLong < longAux)
            {
                maxLong = longAux;
            }
            if (maxAlt < altAux)
            {
                maxAlt = altAux;
            }
            if (minLong > longAux)
            {
                minLong = longAux;
            }
            if (minAlt > altAux)
            {
                minAlt = altAux;
            }
            //y la otra
            longAux = Convert.ToSingle(Constantes.LongitudDelVentilador / 2 * FuncionesMatematicas.sinD(FuncionesGraficos.miTabla.tramo[1].angulo_abs));
            altAux = Convert.ToSingle(Constantes.LongitudDelVentilador / 2 * FuncionesMatematicas.cosD(FuncionesGraficos.miTabla.tramo[1].angulo_abs));
            if (maxLong < longAux)
            {
                maxLong = longAux;
            }
            if (maxAlt < altAux)
            {
                maxAlt = altAux;
            }
            if (minLong > longAux)
            {
                minLong = longAux;
            }
            if (minAlt > altAux)
            {
                minAlt = altAux;
            }

            // Like buscarFactorAmpliador, this overwrites the shared Variables.largo and
            // Variables.alto.
            Variables.largo = Convert.ToInt32(maxLong);
            Variables.alto = Convert.ToInt32(maxAlt);
            //Se agrega el margen porque los factores se usan en función de las longitudes de los tramos
            factorEscala = 1 + (Convert.ToSingle(marge) / 100);
            escalax = (maxLong - minLong) * factorEscala;
            escalay = (maxAlt - minAlt) * factorEscala;
            if (escalay == 0) { escalay = 1; };
            if (escalax == 0) { escalax = 1; };
            FuncionesGraficos.ajustarEscala(escalax, escalay, width, height);
            return (width / escalax + height / escalay) / 2;
        }

        /// <summary>
        /// Measures the network outward from the fan and returns a zoom factor. For each section it
        /// first sums the tubs of all its ancestors to find the section's start relative to the
        /// fan. It then adds the section's own tubs one by one and widens the min/max box with each
        /// running end point; "colze" elements and stubs are not measured. Next it folds in the
        /// fan's own extent and pads the box by marge percent. The factor is the mean of the
        /// picture width and height divided by the padded sizes. The min/max outputs start at 0, so
        /// the fan point always lies inside the box.
        /// </summary>
        public static float buscarFactorAmpliador(ref float maxLong, ref float minLong, 
            ref float maxAlt, ref float minAlt, float width, float height, int marge)
        {
            maxLong = 0f; maxAlt = 0f; minLong = 0f; minAlt = 0f;
            float escalax, escalay, factorEscala;
            int tramo,h;
            float longAux, altAux;

            //se busca la longitud máx y min y la altura máx y min para ajustar el dibujo
            //se va tramo a tramo buscando las longitudes máximas y miníamas
            for (int i = 1; i <= miTabla.numTramos; i++)
            {
                tramo = i;
                // Offsets are measured from the fan anchor, which is why they restart at 0 for
                // every section.
                longAux = 0; altAux = 0;
                //primero hacia atrás mediante la lista enlazada de tramos
                tramo = miTabla.tramo[tramo].Tram_ant;
                // The walk stops after section 1, whose Tram_ant is 0.
                while (tramo > 0)
                {
                    for (h = 1; h <= miTabla.tramo[tramo].num_elm; h++)
                    {
                        if (miTabla.tramo[tramo].elm[h].tipo == "tub")
                        {
                            // cosD and sinD project the length onto X and Y; on the picture Y
                            // grows downward, as usual in GDI+.
                            longAux = Convert.ToSingle(longAux + (miTabla.tramo[tramo].elm[h].Magnitud * FuncionesMatematicas.cosD(miTabla.tramo[tramo].elm[h].angle_abs)));
                            altAux = Convert.ToSingle(altAux + (miTabla.tramo[tramo].elm[h].Magnitud * FuncionesMatematicas.sinD(miTabla.tramo[tramo].elm[h].angle_abs)));
                        }
                    }
                    tramo = miTabla.tramo[tramo].Tram_ant;
                }
                //luego todos los elementos navegando hacia delante
                tramo = i;
                // Own tubs are added in order, so every intermediate end point is tested, not only
                // the last.
                for (h= 1; h <= miTabla.tramo[tramo].num_elm; h++)
                {
                    if (miTabla.tramo[tramo].elm[h].tipo == "tub")
                    {
                        longAux = Convert.ToSingle(longAux + (miTabla.tramo[tramo].elm[h].Magnitud * FuncionesMatematicas.cosD(miTabla.tramo[tramo].elm[h].angle_abs)));
                        altAux = Convert.ToSingle(altAux + (miTabla.tramo[tramo].elm[h].Magnitud * FuncionesMatematicas.sinD(miTabla.tramo[tramo].elm[h].angle_abs)));
                        //se guardan los valores máximos
                        if (maxLong < longAux)
                        {
                            // Example: a tub of 200 along X followed by a tub of 100 back along X
                            // gives ends at 200 and 100, so maxLong stays 200.
                            maxLong = longAux;
                        }
                        if (maxAlt < altAux)
                        {
                            maxAlt = altAux;
                        }
                        if (minLong > longAux)
                        {
                            minLong = longAux;
                        }
                        if (minAlt > altAux)
                        {
                            minAlt = altAux;
                        }
                    }
                }
            }
            //se consideran ahora los límites de los valores máx y min debidos a la componente de la resultante del ventilador
            longAux = Convert.ToSingle(Constantes.LongitudDelVentilador * FuncionesMatematicas.cosD(miTabla.tramo[1].angulo_abs));
            // Fan extent: first the full fan length along its angle, then, in the next two blocks,
            // one sixth and one half of it across that angle. Each is tested as a single point
            // measured from the anchor.
            altAux = Convert.ToSingle(Constantes.LongitudDelVentilador * FuncionesMatematicas.sinD(miTabla.tramo[1].angulo_abs));
            if (maxLong < longAux)
            {
                maxLong = longAux;
            }
            if (maxAlt < altAux)
            {
                maxAlt = altAux;
            }
            if (minLong > longAux)
            {
                minLong = longAux;
            }
            if (minAlt > altAux)
            {
                minAlt = altAux;
            }
            //una componente
            longAux = Convert.ToSingle(Constantes.LongitudDelVentilador / 6 * FuncionesMatematicas.sinD(miTabla.tramo[1].angulo_abs));
            // Cross component at one sixth of the fan length, tested on its own as a single point.
            altAux = Convert.ToSingle(Constantes.LongitudDelVentilador / 6 * FuncionesMatematicas.cosD(miTabla.tramo[1].angulo_abs));
            if (maxLong < longAux)
            {
                maxLong = longAux;
            }
            if (maxAlt < altAux)
            {
                maxAlt = altAux;
            }
            if (minLong > longAux)
            {
                minLong = longAux;
            }
            if (minAlt > altAux)
            {
                minAlt = altAux;
            }
            //y la otra
            longAux = Convert.ToSingle(Constantes.LongitudDelVentilador / 2 * FuncionesMatematicas.sinD(miTabla.tramo[1].angulo_abs));
            altAux = Convert.ToSingle(Constantes.LongitudDelVentilador / 2 * FuncionesMatematicas.cosD(miTabla.tramo[1].angulo_abs));
            if (maxLong < longAux)
            {
                maxLong = longAux;
            }
            if (maxAlt < altAux)
            {
                maxAlt = altAux;
            }
            if (minLong > longAux)
            {
                minLong = longAux;
            }
            if (minAlt > altAux)
            {
                minAlt = altAux;
            }

            // Whole-number extents kept for desplazarDibujoCentrar, which pans by half of them.
            Variables.largo = Convert.ToInt32(maxLong);
            Variables.alto = Convert.ToInt32(maxAlt);
            //Se agrega el margen porque los factores se usan en función de las longitudes de los tramos
            factorEscala = 1 + (Convert.ToSingle(marge) / 100);
            // With marge 10 the padding factor is 1.1, so a 500 by 200 box becomes 550 by 220.
            escalax = (maxLong - minLong) * factorEscala;
            escalay = (maxAlt - minAlt) * factorEscala;
            // A purely horizontal or purely vertical network has zero height or width; using 1
            // avoids dividing by zero below.
            if (escalay == 0) { escalay = 1; };
            if (escalax == 0) { escalax = 1; };
            FuncionesGraficos.ajustarEscala(escalax, escalay, width, height);
            // Mean of the two axis ratios, so the result lies between them. Example: a 1000 by 600
            // picture with a padded 550 by 220 box gives (1.82 + 2.73) / 2, about 2.27.
            return (width / escalax + height / escalay) / 2;
        }

        /// <summary>
        /// Pans the stored network: adds the offsets to every section start and element point, then
        /// clears and repaints with the given origin. Coordinates are ints, so each new value is
        /// rounded with Convert.ToInt32, which sends half-way values to the even integer.
        /// Fractional offsets therefore do not add up exactly over repeated pans.
        /// </summary>
        public static void desplazarDibujo(float scrollx, float scrolly, PictureBox dibujo, float origenx, float origeny, Graphics miGrafico)
        {
            miGrafico.Clear(Color.White);
            //primero se desplazan todos los tramos
            for (int i = 1; i <= miTabla.numTramos; i++)
            {
                // Section starts must move too, because stubs and child sections are drawn from
                // them.
                miTabla.tramo[i].X = Convert.ToInt32(miTabla.tramo[i].X + scrollx);
                miTabla.tramo[i].Y = Convert.ToInt32(miTabla.tramo[i].Y + scrolly);
                // Only slots 1..num_elm are moved; slot 0 and unused slots keep their values.
                for (int j = 1; j <= miTabla.tramo[i].num_elm; j++)
                {
                    miTabla.tramo[i].elm[j].X = Convert.ToInt32(miTabla.tramo[i].elm[j].X + scrollx);
                    miTabla.tramo[i].elm[j].Y = Convert.ToInt32(miTabla.tramo[i].elm[j].Y + scrolly);
                }
            }
            // The repaint uses the caller's origin on top of the already moved stored points.
            FuncionesGraficos.dibujarTablaDeTramos(0, dibujo, origenx, origeny, miGrafico);
            //se actualiza el contenido del picturebox
            dibujo.Refresh();
        }

        /// <summary>
        /// Same pan as desplazarDibujo, but each offset is reduced by half of the last measured
        /// Variables.largo or Variables.alto. Example: with largo 400, alto 100 and zero offsets,
        /// every point moves by (-200, -50).
        /// </summary>
        public static void desplazarDibujoCentrar(float scrollx, float scrolly, PictureBox dibujo, float origenx, float origeny, Graphics miGrafico)
        {
            miGrafico.Clear(Color.White);
            //primero se desplazan todos los tramos
            for (int i = 1; i <= miTabla.numTramos; i++)
            {
                // Half the last measured extent is subtracted, which pulls the network back by
                // half its size.
                miTabla.tramo[i].X = Convert.ToInt32(miTabla.tramo[i].X + (scrollx- Variables.largo/2d));
                miTabla.tramo[i].Y = Convert.ToInt32(miTabla.tramo[i].Y +(scrolly  - Variables.alto/2d));
                for (int j = 1; j <= miTabla.tramo[i].num_elm; j++)
                {
                    miTabla.tramo[i].elm[j].X = Convert.ToInt32(miTabla.tramo[i].elm[j].X + (scrollx - Variables.largo / 2d));
                    miTabla.tramo[i].elm[j].Y = Convert.ToInt32(miTabla.tramo[i].elm[j].Y + (scrolly - Variables.alto / 2d));
                }
            }
            FuncionesGraficos.dibujarTablaDeTramos(0, dibujo, origenx, origeny, miGrafico);
            //se actualiza el contenido del picturebox
            dibujo.Refresh();
        }

        /// <summary>
        /// Picks one of six fixed zoom steps from a ratio of picture size to summed tub
        /// projections. It applies the step with ScaleTransform and pans by fixed amounts through
        /// desplazarDibujo. Graphics.ScaleTransform multiplies the transform already on the
        /// Graphics, so calling this again on the same Graphics compounds the zoom.
        /// </summary>
        public static void miAjustarDibujo(PictureBox dibujo, Graphics miGrafico, float origenx, float origeny)
        {   
            int maxLong = 0, maxAlt = 0;
            double factorEscala, escalax, escalay;
            int altPXB, longPXB;           

            //primero se pasa por los tramos y se detrona su orientación
            for (int i = 1; i <= miTabla.numTramos; i++)
            {
                for (int j = 0; j <= miTabla.tramo[i].num_elm; j++)
                {
                    if (miTabla.tramo[i].elm[j].tipo == "tub")
                    {
                        maxAlt = maxAlt + Convert.ToInt32(miTabla.tramo[i].elm[j].Magnitud * FuncionesMatematicas.cosD(miTabla.tramo[i].elm[j].angle_abs));
                        maxLong = maxLong + Convert.ToInt32(miTabla.tramo[i].elm[j].Magnitud * FuncionesMatematicas.sinD(miTabla.tramo[i].elm[j].angle_abs));
                    }
                }
            }

            //se calcula el factor de escala inicial y se ajusta el tamaño de esa escala
            altPXB = dibujo.Height;
            longPXB = dibujo.Width;
            // Zero sums are raised to 1 so the divisions below cannot divide by zero.
            if (maxLong == 0) { maxLong = 1; };
            if (maxAlt == 0) { maxAlt = 1; };
            escalax = Convert.ToDouble(altPXB) / maxLong;
            escalay = Convert.ToDouble(longPXB) / maxAlt;
            // The smaller of the two ratios decides the zoom step.
            factorEscala = Math.Min(escalay, escalax);
            // Steps: 5 or more zooms by 3; 3 up to 5 by 2; 1.3 up to 3 keeps the scale; 0.85 up to
            // 1.3 uses 0.75; above 0.5 up to 0.85 uses 0.45; below 0.5 uses 0.35. A ratio of
            // exactly 0.5 matches no branch, so it leaves both scale and position unchanged.
            if (factorEscala >= 5)
            {
                // The scale is applied before the pan, so the repaint inside desplazarDibujo is
                // already drawn at the new scale.
                miGrafico.ScaleTransform(3, 3);
                FuncionesGraficos.desplazarDibujo(80 - maxAlt / 2, -300 + maxLong / 2, dibujo, 0, 0, miGrafico);
            }
            else
            {
                if (factorEscala >= 3 && factorEscala < 5)
                {
                    miGrafico.ScaleTransform(2, 2);
                    FuncionesGraficos.desplazarDibujo(-250 - maxAlt / 2, -250 + maxLong / 2, dibujo, 0, 0, miGrafico);
                }
                else
                {
                    if (factorEscala < 3 && factorEscala >= 1.3)
                    {
                        // Middle step: the drawing is panned only, not scaled.
                        FuncionesGraficos.desplazarDibujo(500 - maxAlt / 2, maxLong / 2, dibujo, 0, 0, miGrafico);
                    }
                    else
                    {
                        if (factorEscala < 1.3 && factorEscala >= 0.85)
                        {
                            miGrafico.ScaleTransform(0.75f, 0.75f);
                            FuncionesGraficos.desplazarDibujo(900 - maxAlt / 2, maxLong / 2, dibujo, 0, 0, miGrafico);
                        }
                        else
                        {
                            if (factorEscala < 0.85 && factorEscala > 0.5)
                            {
                                miGrafico.ScaleTransform(0.45f, 0.45f);
                                FuncionesGraficos.desplazarDibujo(250 - maxAlt / 2, -250 - maxLong / 2, dibujo, 0, 0, miGrafico);
                            }
                            else if (factorEscala < 0.5)
                            {
                                miGrafico.ScaleTransform(0.35f, 0.35f);
                                FuncionesGraficos.desplazarDibujo(250 - maxAlt / 2, -250 - maxLong / 2, dibujo, 0, 0, miGrafico);
                            }
                        }
                    }
                }
            }
            //se actualiza el contenido del picturebox
            dibujo.Refresh();
        }

        /// <summary>
        /// Scales the Graphics so the summed tub projections plus a margin of 100 on each axis fit
        /// the picture, then recentres with desplazarDibujoCentrar. The factor is the smaller of
        /// width / (maxLong + 100) and height / (maxAlt + 100). Example: a 1000 by 600 picture with
        /// sums of 400 and 200 gives min(2.0, 2.0) = 2.
        /// </summary>
        public static void NuevoAjustarAutoescala(PictureBox dibujo, Graphics miGrafico, float origenx, float origeny)
        {
            int maxLong = 0, maxAlt = 0;
            int altPXB, longPXB, margenLong, margenAlt;
            double escalaAlt;
            float factorEscala;
            double desplazamientoX, desplazamientoY;

            //se suman las proyecciones de los elementos
            for (int i = 1; i <= miTabla.numTramos; i++)
            {
                for (int j = 0; j <= miTabla.tramo[i].num_elm; j++)
                {
                    if (miTabla.tramo[i].elm[j].tipo == "tub")
                    {
                        maxLong = maxLong + Convert.ToInt32(miTabla.tramo[i].elm[j].Magnitud * FuncionesMatematicas.cosD(miTabla.tramo[i].elm[j].angle_abs));
                        maxAlt = maxAlt + Convert.ToInt32(miTabla.tramo[i].elm[j].Magnitud * FuncionesMatematicas.sinD(miTabla.tramo[i].elm[j].angle_abs));
                    }
                }
            }

            altPXB = dibujo.Height;
            longPXB = dibujo.Width;
            // Zero sums are raised to 1, which keeps the margins from being the only size used.
            if (maxAlt == 0) { maxAlt = 1; };
            if (maxLong == 0) { maxLong = 1; };
            margenLong = 100;
            margenAlt = 100;
            //se calcula el factor de escala dejando un margen
            escalaAlt = Convert.ToDouble(altPXB) / (maxAlt + margenAlt);
            factorEscala = Convert.ToSingle(Math.Min(Convert.ToDouble(longPXB) / (maxLong + margenLong), escalaAlt));
            // Origin offsets that are 0 at factor 1 and change as the factor moves away from it.
            // At 0.5 they are 168 and 440; at 2 they are -84 and -220.
            desplazamientoX = -168f + 168f / factorEscala;
            desplazamientoY = -440f + 440f / factorEscala;
            // ScaleTransform compounds with any transform already on miGrafico.
            miGrafico.ScaleTransform(factorEscala, factorEscala);
            // With zero scroll, the move is only desplazarDibujoCentrar's half-extent correction;
            // the offsets above go in as the drawing origin.
            FuncionesGraficos.desplazarDibujoCentrar(0, 0, dibujo, Convert.ToSingle(desplazamientoX), Convert.ToSingle(desplazamientoY), miGrafico);
            dibujo.Refresh();
        }

        /// <summary>
        /// Scales the Graphics by the smaller of two size ratios. It also places the fan anchor at
        /// the picture size multiplied by that factor, then repaints through desplazarDibujo with
        /// zero offsets.
        /// </summary>
        public static void pruebaAjusteFactor(PictureBox dibujo, Graphics miGrafico, float origenx, float origeny)
        {
            int maxLong = 0, maxAlt = 0;
            float placex, placey;
            double factorEscala, escalax, escalay;
            float altPXB, longPXB;
            //primero se pasa por los tramos y se detrona su orientación
            for (int i = 1; i <= miTabla.numTramos; i++)
            {
                for (int j = 0; j <= miTabla.tramo[i].num_elm; j++)
                {
                    if (miTabla.tramo[i].elm[j].tipo == "tub")
                    {
                        maxAlt = maxAlt + Convert.ToInt32(miTabla.tramo[i].elm[j].Magnitud * FuncionesMatematicas.cosD(miTabla.tramo[i].elm[j].angle_abs));
                        maxLong = maxLong + Convert.ToInt32(miTabla.tramo[i].elm[j].Magnitud * FuncionesMatematicas.sinD(miTabla.tramo[i].elm[j].angle_abs));
                    }
                }
            }

            //se calcula el factor de escala inicial y se ajusta el tamaño de esa escala
            altPXB = dibujo.Height;
            longPXB = dibujo.Width;
            placex = Convert.ToSingle(longPXB / 2 - miTabla.tramo[1].X);
            placey = Convert.ToSingle(altPXB / 2 - miTabla.tramo[1].Y);
            if (maxLong == 0) { maxLong = 1; };
            if (maxAlt == 0) { maxAlt = 1; };
            escalax = Convert.ToDouble(altPXB) / maxLong;
            escalay = Convert.ToDouble(longPXB) / maxAlt;
            factorEscala = Math.Min(escalay, escalax);
            // The fan anchor is replaced, not shifted. Example: with a 1000 by 600 picture and
            // factor 0.5 it moves to (500, 300).
            altPXB = altPXB * Convert.ToSingle(factorEscala);
            longPXB = longPXB * Convert.ToSingle(factorEscala);
            miTabla.tramo[1].X = (int)longPXB;
            miTabla.tramo[1].Y = (int)altPXB;
            // ScaleTransform compounds with any transform already on miGrafico.
            miGrafico.ScaleTransform(Convert.ToSingle(factorEscala), Convert.ToSingle(factorEscala));
            FuncionesGraficos.desplazarDibujo(0, 0, dibujo, origenx, origeny, miGrafico);
            dibujo.Refresh();
        }

        /// <summary>
        /// Re-lays the network from the fan anchor and records the scaled working area.
        /// Variables.scaleWidth and scaleHeight become the picture size times factor, and the fan
        /// keeps its offset from the centre of that area. Every element is placed again from its
        /// section start; lengths are not scaled. If drawing is still in progress, the current
        /// drawing point is then panned to the centre of the scaled area. Returns a text with each
        /// picture dimension divided by 50.
        /// </summary>
        public static string deformarDibujo(float factor, PictureBox dibujo, float origenx, float origeny, Graphics miGrafico)
        {
            //se reposiciona el ventilador
            Variables.scaleWidth = dibujo.Width;
            Variables.scaleHeight = dibujo.Height;
            int tramo;
            float pX, pY;
            // Offset of the fan from the picture centre, kept so the fan sits at the same offset
            // from the centre of the scaled area. Example: a 1000-wide picture, fan at 101 and
            // factor 0.5 give pX = 399, scaleWidth = 500 and a new fan X of 250 - 399 = -149.
            pX = Convert.ToSingle(dibujo.ClientRectangle.Width / 2 - miTabla.tramo[1].X);
            pY = Convert.ToSingle(dibujo.ClientRectangle.Height / 2 - miTabla.tramo[1].Y);
            
            // The cast truncates: 601 times 0.5 is 300.5, which becomes 300.
            Variables.scaleWidth = (int)(Variables.scaleWidth * factor);
            Variables.scaleHeight = (int)(Variables.scaleHeight * factor);

            miGrafico.Clear(Color.White);
            miTabla.tramo[1].X = Convert.ToInt32(Variables.scaleWidth / 2 - pX);
            miTabla.tramo[1].Y = Convert.ToInt32(Variables.scaleHeight / 2 - pY);

            //se redimensiona la red de conductos
            tramo = 1;
            // Section 1 is re-laid from the moved fan anchor.
            if (miTabla.tramo[tramo].num_elm > 0)
            {
                // The first element always starts at the section start; the later ones follow the
                // chain.
                miTabla.tramo[tramo].elm[1].X = miTabla.tramo[tramo].X;
                miTabla.tramo[tramo].elm[1].Y = miTabla.tramo[tramo].Y;
                for (int e = 2; e <= miTabla.tramo[1].num_elm; e++)
                {
                    // Only a "tub" moves the point forward; every other kind takes the same point
                    // as the element before it.
                    if (miTabla.tramo[tramo].elm[e - 1].tipo == "tub")
                    {
                        miTabla.tramo[tramo].elm[e].X = Convert.ToInt32(miTabla.tramo[tramo].elm[e - 1].X + (miTabla.tramo[tramo].elm[e - 1].Magnitud * FuncionesMatematicas.cosD(miTabla.tramo[tramo].elm[e - 1].angle_abs)));
                        miTabla.tramo[tramo].elm[e].Y = Convert.ToInt32(miTabla.tramo[tramo].elm[e - 1].Y + (miTabla.tramo[tramo].elm[e - 1].Magnitud * FuncionesMatematicas.sinD(miTabla.tramo[tramo].elm[e - 1].angle_abs)));
                    }
                    else
                    {
                        miTabla.tramo[tramo].elm[e].X = miTabla.tramo[tramo].elm[e - 1].X;
                        miTabla.tramo[tramo].elm[e].Y = miTabla.tramo[tramo].elm[e - 1].Y;
                    }
                }
            }

            // Sections are processed in index order, and each reads its parent's last element. A
            // parent must therefore be repositioned before its children, which holds whenever
            // parents have lower indices.
            for (tramo = 2; tramo <= miTabla.numTramos; tramo++)
            {
                // The parent's last element is its branch or diffuser, whose re-laid X,Y is the
                // end of the tub before it, and that is where the child starts.
                miTabla.tramo[tramo].X = miTabla.tramo[miTabla.tramo[tramo].Tram_ant].elm[miTabla.tramo[miTabla.tramo[tramo].Tram_ant].num_elm].X;
                miTabla.tramo[tramo].Y = miTabla.tramo[miTabla.tramo[tramo].Tram_ant].elm[miTabla.tramo[miTabla.tramo[tramo].Tram_ant].num_elm].Y;
                if (miTabla.tramo[tramo].num_elm > 0)
                {
                    miTabla.tramo[tramo].elm[1].X = miTabla.tramo[tramo].X;
                    miTabla.tramo[tramo].elm[1].Y = miTabla.tramo[tramo].Y;
                    for (int e = 2; e <= miTabla.tramo[tramo].num_elm; e++)
                    {
                        if (miTabla.tramo[tramo].elm[e - 1].tipo == "tub")
                        {
                            miTabla.tramo[tramo].elm[e].X = Convert.ToInt32(miTabla.tramo[tramo].elm[e - 1].X + (miTabla.tramo[tramo].elm[e - 1].Magnitud * FuncionesMatematicas.cosD(miTabla.tramo[tramo].elm[e - 1].angle_abs)));
                            miTabla.tramo[tramo].elm[e].Y = Convert.ToInt32(miTabla.tramo[tramo].elm[e - 1].Y + (miTabla.tramo[tramo].elm[e - 1].Magnitud * FuncionesMatematicas.sinD(miTabla.tramo[tramo].elm[e - 1].angle_abs)));
                        }
                        else
                        {
                            miTabla.tramo[tramo].elm[e].X = miTabla.tramo[tramo].elm[e - 1].X;
                            miTabla.tramo[tramo].elm[e].Y = miTabla.tramo[tramo].elm[e - 1].Y;
                        }
                    }
                }
            }

            // Repainted once here; the centring pan below repaints again.
            FuncionesGraficos.dibujarTablaDeTramos(0, dibujo, origenx, origeny, miGrafico);
            //si se está dibujando en un punto que no es el último, ese punto debe centrarse
            if ((miTabla.ultim_dibuixat != "ultim") && (miTabla.ultim_dibuixat != ""))
            {
                // Centres on where the next element would attach. That is the end of a final
                // "tub", the point of any other final element, or the section start when the
                // section is still empty.
                if (miTabla.tramo[miTabla.tramoActual].num_elm > 0)
                {
                    if (miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].tipo == "tub")
                    {
                        FuncionesGraficos.desplazarDibujo(Convert.ToSingle(Variables.scaleWidth / 2 - (miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].X + miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].Magnitud * FuncionesMatematicas.cosD(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].angle_abs))), 
                                                                    Convert.ToSingle(Variables.scaleHeight / 2 - (miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].Y + miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].Magnitud * FuncionesMatematicas.sinD(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].angle_abs))),
                                                                     dibujo, origenx, origeny, miGrafico);
                    }
                    else
                    {
                        FuncionesGraficos.desplazarDibujo(Variables.scaleWidth / 2 - miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].X, Variables.scaleHeight / 2 - miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].Y, dibujo, origenx, origeny, miGrafico);
                    }
                }
                else
                {
                    FuncionesGraficos.desplazarDibujo(Variables.scaleWidth / 2 - miTabla.tramo[miTabla.tramoActual].X, Variables.scaleHeight / 2 - miTabla.tramo[miTabla.tramoActual].Y, dibujo, origenx, origeny, miGrafico);
                }
            }
            // Each dimension goes through FuncionesControl.decimals and is then integer-divided by
            // 50, so a width value of 1000 reads as 20.
            return ("Escala: " + Convert.ToString(Convert.ToInt32(FuncionesControl.decimals(Convert.ToDouble( dibujo.Width),0,0))/50) + "x" + Convert.ToString((Convert.ToInt32(FuncionesControl.decimals(Convert.ToDouble(dibujo.Height), 0, 0)) / 50)));
        }

        /// <summary>
        /// Returns the picture size as text, without the division by 50 that deformarDibujo
        /// applies.
        /// </summary>
        public static string cambiarEscala(float escalax, float escalay, PictureBox dibujo)
        {
            ajustarEscala(escalax, escalay, dibujo.Width, dibujo.Height);
            return ("Escala: " + FuncionesControl.decimals(double.Parse(dibujo.Width.ToString()), 0, 0) + "x" + FuncionesControl.decimals(double.Parse(dibujo.Height.ToString()), 0, 0));
        }

        public static void ajustarEscala(double escalax, double escalay, float escaleWidth, float escaleHeight)
        {
            float proporcio;
            proporcio = escaleWidth / escaleHeight;
            if (escalax == 0) { escalax = 1.0E-12; }
            if (escalay == 0) { escalay = 1.0E-12; }
            if (escalax / escalay > proporcio)
            {
                escalay = escalax / proporcio;
                return;
            }
            else if (escalax / escalay < proporcio)
            {
                escalax = escalay * proporcio;
            }
        }

        /// <summary>
        /// Switches the PictureBox to Zoom and resizes the control to 1.5 times the current image
        /// size, so the image is shown stretched while the bitmap itself keeps its size.
        /// dibujo.Image must be set. Example: an 800 by 600 image gives a 1200 by 900 control.
        /// </summary>
        public void acercar(PictureBox dibujo, Graphics miGrafico)
        {
            dibujo.SizeMode = PictureBoxSizeMode.Zoom;

            float imagenAncho = dibujo.Image.Width * 1.5f;
            float imagenAlto = dibujo.Image.Height * 1.5f;

            //Reajustar el tamaño del PictureBox
            dibujo.Height = Convert.ToInt32(imagenAlto);
            dibujo.Width = Convert.ToInt32(imagenAncho);

            dibujo.Refresh();
        }

        /// <summary>
        /// Repaints the whole network without clearing it first: the fan, the section numbers,
        /// every section, and finally the drawing point highlighted in blue. Sections with no
        /// elements appear as red stubs (colour 2), except when their parent ends in a diffuser,
        /// whose dot already marks that start. Callers clear the Graphics first when old strokes
        /// must disappear.
        /// </summary>
        public static void dibujarTablaDeTramos(int color, PictureBox dibujo, float origenx, float origeny, Graphics miGrafico)
        {
            FuncionesGraficos.dibujarVentilador(miTabla.tramo[1].X, miTabla.tramo[1].Y, Convert.ToSingle(miTabla.tramo[1].angulo_abs), dibujo, origenx, origeny, miGrafico);
            // Numbers are drawn first, so lines painted afterwards can cover parts of them.
            for (int i = 1; i <= miTabla.numTramos; i++)
            {
                // etiquetarTramo reads elm[1], so only sections that have elements get a number.
                if (miTabla.tramo[i].num_elm > 0)
                {
                    FuncionesGraficos.etiquetarTramo(i, 0, dibujo, origenx, origeny, miGrafico);
                }
            }
            for (int i = 1; i <= miTabla.numTramos; i++)
            {
                if (miTabla.tramo[i].num_elm == 0)
                {
                    // For section 1 the parent is the blank slot 0, whose empty kind is not
                    // "difussor", so its stub line is drawn.
                    if (miTabla.tramo[miTabla.tramo[i].Tram_ant].elm[miTabla.tramo[miTabla.tramo[i].Tram_ant].num_elm].tipo != "difussor")
                    {
                        FuncionesGraficos.dibujarLinea(miTabla.tramo[i].X, miTabla.tramo[i].Y, Convert.ToSingle(miTabla.tramo[i].L), Convert.ToSingle(miTabla.tramo[i].angulo_abs), 2, dibujo, origenx, origeny, miGrafico);
                    }
                }
                else
                {
                    FuncionesGraficos.dibujarTramoDeConducto(miTabla.tramo[i], color, dibujo, origenx, origeny, miGrafico);
                }
            }
            //Se dibuja el último tramo (por defecto es rojo)
            if (miTabla.ultim_dibuixat != "ultim")
            {
                // While drawing is in progress, the current point is shown in blue. For an empty
                // section this is the parent's diffuser dot or the section's stub. After a final
                // "colze" it is a line of its Magnitud in the new direction; otherwise it is the
                // last element itself.
                if (miTabla.tramo[miTabla.tramoActual].num_elm == 0)
                {
                    if (miTabla.tramo[miTabla.tramo[miTabla.tramoActual].Tram_ant].elm[miTabla.tramo[miTabla.tramo[miTabla.tramoActual].Tram_ant].num_elm].tipo == "difussor")
                    {
                        FuncionesGraficos.dibujarPunto(miTabla.tramo[miTabla.tramo[miTabla.tramoActual].Tram_ant].elm[miTabla.tramo[miTabla.tramo[miTabla.tramoActual].Tram_ant].num_elm].X, miTabla.tramo[miTabla.tramo[miTabla.tramoActual].Tram_ant].elm[miTabla.tramo[miTabla.tramo[miTabla.tramoActual].Tram_ant].num_elm].Y, 1, dibujo, origenx, origeny, miGrafico);
                    }
                    else
                    {
                        FuncionesGraficos.dibujarLinea(miTabla.tramo[miTabla.tramoActual].X, miTabla.tramo[miTabla.tramoActual].Y, Convert.ToSingle(miTabla.tramo[miTabla.tramoActual].L), Convert.ToSingle(miTabla.tramo[miTabla.tramoActual].angulo_abs), 1, dibujo, origenx, origeny, miGrafico);
                    }
                }
                else if (miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].tipo == "colze")
                {
                    // A "colze" is left out of the normal pass, so here it is drawn as a
                    // full-width line of its own Magnitud in its new direction.
                    FuncionesGraficos.dibujarLinea(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].X, miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].Y, miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].Magnitud, Convert.ToSingle(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].angle_abs), 1, dibujo, origenx, origeny, miGrafico);
                }
                else
                {
                    FuncionesGraficos.dibujarElementoDeTramo(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm], 1, dibujo, origenx, origeny, miGrafico);
                }
            }
            dibujo.Refresh();
        }

        /// <summary>
        /// Draws every element of one section in a single colour, leaving out "colze" elements,
        /// which full repaints show only as the highlight of a final element.
        /// </summary>
        public static void dibujarTramoDeConducto(tramoDeConducto miTramo, int color, PictureBox dibujo, float origenx, float origeny, Graphics miGrafico)
        {
            for (int i = 1; i <= miTramo.num_elm; i++)
            {
                if (miTramo.elm[i].tipo != "colze")
                {
                    FuncionesGraficos.dibujarElementoDeTramo(miTramo.elm[i], color, dibujo, origenx, origeny, miGrafico);
                }
            }
        }

        /// <summary>
        /// Draws one element: "tub" as a 3-wide line of its Magnitud, "colze" as a thin line,
        /// "difussor" as a dot. Branch kinds draw nothing here, because their child stubs show
        /// them. Colour codes follow colorElemento, so code 4 erases by painting in the PictureBox
        /// background.
        /// </summary>
        public static void dibujarElementoDeTramo(elementoDeTramo miElemento, int color, PictureBox dibujo, float origenx, float origeny, Graphics miGrafico)
        {
            switch (miElemento.tipo)
            {
                case "tub":
                   FuncionesGraficos.dibujarLinea(miElemento.X, miElemento.Y, miElemento.Magnitud, Convert.ToSingle(miElemento.angle_abs), color, dibujo, origenx, origeny, miGrafico);
                    break;
                // No origin is passed for "colze", so it is drawn at its stored point even when a
                // non-zero origin is given.
                case "colze":
                    FuncionesGraficos.dibujarColze(miElemento.X, miElemento.Y, miElemento.Magnitud, Convert.ToSingle(miElemento.angle_abs), color, dibujo, miGrafico);

                    break;
                case "difussor":
                    FuncionesGraficos.dibujarPunto(miElemento.X, miElemento.Y, color, dibujo, origenx, origeny, miGrafico);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Draws the current drawing point in the given colour. It makes the same choices as the
        /// end of dibujarTablaDeTramos, but always uses a zero origin.
        /// </summary>
        public static void dibujarUltimoElemento(int color, PictureBox dibujo, Graphics miGrafico)
        {

            if (FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].num_elm == 0)
            {
                if (miTabla.tramo[FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].Tram_ant].elm[FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].Tram_ant].num_elm].tipo == "difussor")
                {   //PUNTO
                    FuncionesGraficos.dibujarPunto(FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].Tram_ant].elm[FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].Tram_ant].num_elm].X, FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].Tram_ant].elm[FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].Tram_ant].num_elm].Y, color, dibujo, 0, 0, miGrafico);
                }
                else
                {           //LINEA
                    FuncionesGraficos.dibujarLinea(FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].X, FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].Y, Convert.ToSingle(FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].L), Convert.ToSingle(FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].angulo_abs), color, dibujo, 0, 0, miGrafico);
                }
            }
            else
            {
                if (miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].tipo == "colze")
                {
                    FuncionesGraficos.dibujarLinea(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].X, miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].Y, miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].Magnitud, Convert.ToSingle(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].angle_abs), color, dibujo, 0, 0, miGrafico);
                }
                else
                {
                    FuncionesGraficos.dibujarElementoDeTramo(miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].elm[FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].num_elm], color, dibujo, 0, 0, miGrafico);
                }
            }
        }

        /// <summary>
        /// Pans when the current drawing point leaves the picture. That point is the end of the
        /// stub for an empty section, and otherwise the end of the last element projected by its
        /// Magnitud. Each axis that is out of range gets an offset that brings the point back
        /// inside with a margin.
        /// </summary>
        public static void desplazarAreaVisibleATramoActual(int miTramo, PictureBox dibujo, Graphics miGrafico)
        {
            float scrollx = 0, scrolly = 0;
            // The margin is 10% of the picture height and is used on both axes, so a 600-high
            // picture gives 60 for both X and Y.
            float tolerancia = Convert.ToSingle(0.1 * dibujo.Height);
            //se comprueba un punto y si sobrepasa se plaza el tramo

            if (miTabla.tramo[miTramo].num_elm == 0)
            {
                //si se trata de x negativo o superior a width
                if (((miTabla.tramo[miTramo].X + (miTabla.tramo[miTramo].L * FuncionesMatematicas.cosD(miTabla.tramo[miTramo].angulo_abs)))) < 0)
                {
                    // Example: an end at x -30 with margin 60 gives +90, so the point lands at 60.
                    scrollx = Convert.ToSingle(Math.Abs(miTabla.tramo[miTramo].X + (miTabla.tramo[miTramo].L * FuncionesMatematicas.cosD(miTabla.tramo[miTramo].angulo_abs))) + tolerancia);
                }
                if ((miTabla.tramo[miTramo].X + (miTabla.tramo[miTramo].L * FuncionesMatematicas.cosD(miTabla.tramo[miTramo].angulo_abs))) > dibujo.Width)
                {
                    // Example: width 1000, an end at 1030 and margin 60 give -90, so the point
                    // lands at 940.
                    scrollx = Convert.ToSingle(-(miTabla.tramo[miTramo].X + (miTabla.tramo[miTramo].L * FuncionesMatematicas.cosD(miTabla.tramo[miTramo].angulo_abs)) - dibujo.Width + tolerancia));
                }
                //si se trata de y negativo o superior a height
                if ((miTabla.tramo[miTramo].Y + (miTabla.tramo[miTramo].L * FuncionesMatematicas.sinD(miTabla.tramo[miTramo].angulo_abs))) < 0)
                {
                    scrolly = Convert.ToSingle(Math.Abs(miTabla.tramo[miTramo].Y + (miTabla.tramo[miTramo].L * FuncionesMatematicas.sinD(miTabla.tramo[miTramo].angulo_abs))) + tolerancia);
                }
                if ((miTabla.tramo[miTramo].Y + (miTabla.tramo[miTramo].L * FuncionesMatematicas.sinD(miTabla.tramo[miTramo].angulo_abs))) > (dibujo.Height))
                {
                    scrolly = Convert.ToSingle(-((miTabla.tramo[miTramo].Y + (miTabla.tramo[miTramo].L * FuncionesMatematicas.sinD(miTabla.tramo[miTramo].angulo_abs))) - (dibujo.Height) + tolerancia));
                }
            }
            else
            {
                //si se trata de x negativo o superior a width
                if (((miTabla.tramo[miTramo].elm[miTabla.tramo[miTramo].num_elm].X + (miTabla.tramo[miTramo].elm[miTabla.tramo[miTramo].num_elm].Magnitud * FuncionesMatematicas.cosD(miTabla.tramo[miTramo].elm[miTabla.tramo[miTramo].num_elm].angle_abs)))) < 0)
                {
                    scrollx = Convert.ToSingle(Math.Abs((miTabla.tramo[miTramo].elm[miTabla.tramo[miTramo].num_elm].X + (miTabla.tramo[miTramo].elm[miTabla.tramo[miTramo].num_elm].Magnitud * FuncionesMatematicas.cosD(miTabla.tramo[miTramo].elm[miTabla.tramo[miTramo].num_elm].angle_abs)))) + tolerancia);
                }
                if ((miTabla.tramo[miTramo].elm[miTabla.tramo[miTramo].num_elm].X + (miTabla.tramo[miTramo].elm[miTabla.tramo[miTramo].num_elm].Magnitud * FuncionesMatematicas.cosD(miTabla.tramo[miTramo].elm[miTabla.tramo[miTramo].num_elm].angle_abs))) > (dibujo.Width))
                {
                    scrollx = Convert.ToSingle(-((miTabla.tramo[miTramo].elm[miTabla.tramo[miTramo].num_elm].X + (miTabla.tramo[miTramo].elm[miTabla.tramo[miTramo].num_elm].Magnitud * FuncionesMatematicas.cosD(miTabla.tramo[miTramo].elm[miTabla.tramo[miTramo].num_elm].angle_abs)) - dibujo.Width + tolerancia)));
                }
                //si se trata de y negativo o superior a height
                if ((miTabla.tramo[miTramo].elm[miTabla.tramo[miTramo].num_elm].Y + (miTabla.tramo[miTramo].elm[miTabla.tramo[miTramo].num_elm].Magnitud * FuncionesMatematicas.sinD(miTabla.tramo[miTramo].elm[miTabla.tramo[miTramo].num_elm].angle_abs))) < 0)
                {
                    scrolly = Convert.ToSingle(Math.Abs(miTabla.tramo[miTramo].elm[miTabla.tramo[miTramo].num_elm].Y + (miTabla.tramo[miTramo].elm[miTabla.tramo[miTramo].num_elm].Magnitud * FuncionesMatematicas.sinD(miTabla.tramo[miTramo].elm[miTabla.tramo[miTramo].num_elm].angle_abs))) + tolerancia);
                }
                if ((miTabla.tramo[miTramo].elm[miTabla.tramo[miTramo].num_elm].Y + (miTabla.tramo[miTramo].elm[miTabla.tramo[miTramo].num_elm].Magnitud * FuncionesMatematicas.sinD(miTabla.tramo[miTramo].elm[miTabla.tramo[miTramo].num_elm].angle_abs))) > (dibujo.Height))
                {
                    scrolly = Convert.ToSingle( -((miTabla.tramo[miTramo].elm[miTabla.tramo[miTramo].num_elm].Y + (miTabla.tramo[miTramo].elm[miTabla.tramo[miTramo].num_elm].Magnitud * FuncionesMatematicas.sinD(miTabla.tramo[miTramo].elm[miTabla.tramo[miTramo].num_elm].angle_abs)) - dibujo.Height + tolerancia)));
                }
            }
            // When both offsets are 0 the point is inside the picture and nothing is redrawn.
            if ((scrollx + scrolly) != 0)
            {
                FuncionesGraficos.desplazarDibujo(scrollx, scrolly, dibujo, 0, 0, miGrafico);
            }
        }

        /// <summary>
        /// Undoes the last drawing step; it does nothing before the first element has been drawn.
        /// If the current section is an empty stub, it first finds the section whose last element
        /// should go by scanning the current sibling group down from its last member and following
        /// into any group hanging from a sibling. If every sibling in the group is empty, it
        /// removes the whole group and returns to the parent. It then clears the last element of
        /// the chosen section and rolls back the section count, diffuser count, Q_total and cerrado
        /// to match that element's kind. Finally it resets ultim_dibuixat, repaints and sets the
        /// change flag.
        /// </summary>
        public static void eliminarUltimoElemento(PictureBox dibujo, Graphics miGrafico)
        {
            //se mira que esté dibujado el ventilador y algún elemento
            if (FuncionesGraficos.miTabla.numTramos > 0 && FuncionesGraficos.miTabla.ultim_dibuixat != "")
            {
                //se borra todo lo que haya en pantalla y se vuelve a dibujar de nuevo con lo eliminado modificado
                miGrafico.Clear(System.Drawing.Color.White);
                //se borra el último elemento
                if (!((FuncionesGraficos.miTabla.tramoActual == 1) && (FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].num_elm == 0)))
                {
                    //si es el primer elemento hay que navegar hacia atrás
                    if (miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].num_elm == 0)
                    {
                        int navegacion, topeNavegacion;
                        // The scan starts at the last sibling of the group, since siblings occupy
                        // consecutive indices that end at ult_deriv.
                        int tentativo = FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].ult_deriv;
                        navegacion = 0;
                        // Upper bound on siblings to scan. 3 is the largest group, made by "dd",
                        // and the bound is lowered below to the actual group size once the
                        // creating element is known.
                        topeNavegacion = 3;
                        // Steps down through empty siblings; the loop ends at the first sibling
                        // that has elements.
                        while (FuncionesGraficos.miTabla.tramo[tentativo - navegacion].num_elm == 0)
                        {
                            navegacion++;
                            // Reset on every step down, so the inner search runs again for the
                            // newly examined sibling.
                            int malasEstrellas = 1;
                            // The inner search stops once it finds no further group, or when the
                            // scan would go past the group size.
                            while (malasEstrellas != 0 && navegacion < topeNavegacion)
                            {
                                int k, encontrado = 0;
                                // Looks for the highest-index section whose parent is the sibling
                                // being examined, that is, a later group hanging from it.
                                for (k = 1; k <= FuncionesGraficos.miTabla.numTramos; k++)
                                {
                                    if (FuncionesGraficos.miTabla.tramo[k].Tram_ant == tentativo - navegacion)
                                    {
                                        if (k > encontrado)
                                        {
                                            encontrado = k;
                                        }
                                    }
                                }
                                // No group hangs from this sibling, so the group size is taken
                                // from the element that created the current group, which is the
                                // parent's last element.
                                if (encontrado == 0)
                                {
                                    malasEstrellas = 0;
                                    switch (miTabla.tramo[miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].Tram_ant].elm[miTabla.tramo[miTabla.tramo[miTabla.tramoActual].Tram_ant].num_elm].tipo)
                                    {
                                        case "dd":
                                            topeNavegacion = 3;
                                            break;
                                        case "ds":
                                            topeNavegacion = 2;
                                            break;
                                        case "T":
                                            topeNavegacion = 2;
                                            break;
                                        case "difussor":
                                            topeNavegacion = 1;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                else
                                {
                                    // A group hangs from this sibling, so the scan continues
                                    // inside that group, starting again from its last member.
                                    FuncionesGraficos.miTabla.tramoActual = encontrado;
                                    tentativo = FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].ult_deriv;
                                    navegacion = 0;
                                }
                            }
                        }
                        // Every sibling was empty, so the group is removed. Example: a "T" on
                        // section 1 made sections 2 and 3, both empty, with 2 current. The scan
                        // checks 3 and then 2 and sets topeNavegacion to 2. Sections 2 and 3 are
                        // wiped, propera_deriv drops by 2, and section 1 becomes current so its
                        // "T" is removed next.
                        if (navegacion >= topeNavegacion && navegacion != 0)
                        {
                            tentativo = miTabla.tramoActual;
                            miTabla.tramoActual = miTabla.tramo[miTabla.tramoActual].Tram_ant;
                            miTabla.propera_deriv = miTabla.propera_deriv - topeNavegacion;
                            navegacion = tentativo;
                            while (navegacion <= (tentativo + topeNavegacion - 1))
                            {
                                FuncionesGraficos.miTabla.tramo[navegacion].X = 0;
                                FuncionesGraficos.miTabla.tramo[navegacion].Y = 0;
                                FuncionesGraficos.miTabla.tramo[navegacion].L = 0;
                                FuncionesGraficos.miTabla.tramo[navegacion].angulo_abs = 0;
                                FuncionesGraficos.miTabla.tramo[navegacion].Tram_ant = 0;
                                FuncionesGraficos.miTabla.tramo[navegacion].ult_deriv = 0;
                                navegacion++;
                            }
                        }
                        else if (navegacion != 0)
                        {
                            // Some sibling has elements, so it becomes current and its last
                            // element is the one removed.
                            FuncionesGraficos.miTabla.tramoActual = tentativo - navegacion;
                        }
                    }
                    // The kind of the removed element decides what else is rolled back. A "dd"
                    // opened 3 sections and "ds" and "T" opened 2; a "difussor" opened 1 only when
                    // it was not final (angle_rel 0). The section count drops by that number and
                    // the section is reopened.
                    switch (FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].elm[FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].num_elm].tipo)
                    {
                        case "dd":
                            FuncionesGraficos.miTabla.numTramos = FuncionesGraficos.miTabla.numTramos - 3;
                            FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].cerrado = 0;
                            break;
                        case "ds":
                            FuncionesGraficos.miTabla.numTramos = FuncionesGraficos.miTabla.numTramos - 2;
                            FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].cerrado = 0;
                            break;
                        case "T":
                            FuncionesGraficos.miTabla.numTramos = FuncionesGraficos.miTabla.numTramos - 2;
                            FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].cerrado = 0;
                            break;
                        case "difussor":
                            if(FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].elm[FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].num_elm].angle_rel==0)
                            {
                                FuncionesGraficos.miTabla.numTramos = FuncionesGraficos.miTabla.numTramos - 1;}
                            // Each diffuser removed lowers the count that repartirCaudalDifusor
                            // divides by.
                            FuncionesGraficos.miTabla.num_difussors = FuncionesGraficos.miTabla.num_difussors - 1;
                            // Q_total holds per-diffuser flows only while this flag is 0, which
                            // matches how dibujarDifusor adds them.
                            if (Constantes.MateixCabalTotsElsDifussors == 0)
                            {
                                FuncionesGraficos.miTabla.Q_total = FuncionesGraficos.miTabla.Q_total - FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].elm[FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].num_elm].Magnitud;
                            }
                            FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].cerrado = 0;
                            break;
                    }
                    // The vacated slot is blanked, so slots above num_elm go on holding empty
                    // elements.
                    FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].elm[FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].num_elm].X = 0;
                    FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].elm[FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].num_elm].Y = 0;
                    FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].elm[FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].num_elm].Magnitud = 0;
                    FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].elm[FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].num_elm].Magnitud2 = 0;
                    FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].elm[FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].num_elm].angle_abs = 0;
                    FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].elm[FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].num_elm].angle_rel = 0;
                    FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].elm[FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].num_elm].tipo = "";
                    // num_elm drops last, after the switch above has read the element's kind.
                    FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].num_elm = FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].num_elm - 1;
                }
                else//son los ultimos elementos que definen la posición del ventilador
                {
                    // Only the fan remains: section 1 loses its parent and sibling markers and the
                    // drawing counts as not started.
                    FuncionesGraficos.miTabla.tramo[1].Tram_ant = 0;
                    FuncionesGraficos.miTabla.tramo[1].ult_deriv = 0;
                    FuncionesGraficos.miTabla.ultim_dibuixat = "";
                }
                // ultim_dibuixat is rebuilt from whatever is now last: the parent's last element
                // for an empty section, or otherwise the section's own last element. For section 1
                // with no elements this reads the blank slot and yields "".
                if (FuncionesGraficos.miTabla.tramoActual > 1)
                {
                    if (FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].num_elm < 1)
                    {
                        FuncionesGraficos.miTabla.ultim_dibuixat = FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].Tram_ant].elm[FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].Tram_ant].num_elm].tipo;
                    }
                    else
                    {
                        FuncionesGraficos.miTabla.ultim_dibuixat = FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].elm[FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].num_elm].tipo;
                    }
                }
                else
                {
                    FuncionesGraficos.miTabla.ultim_dibuixat = FuncionesGraficos.miTabla.tramo[1].elm[FuncionesGraficos.miTabla.tramo[1].num_elm].tipo;
                }
                FuncionesGraficos.dibujarTablaDeTramos(0, dibujo, 0, 0, miGrafico);
                // Sets the shared change flag after every actual removal.
                Constantes.Hi_ha_canvis = true;
            }
        }

        /// <summary>
        /// Draws the fan symbol for an anchor point and angle. The anchor is first moved back along
        /// the angle by twice dist and sideways by half dist, where dist is a third of
        /// Constantes.LongitudDelVentilador. posicionVentilador then chooses one of four sets of
        /// three rectangles around the moved point. dibujox and dibujoy step forward again by the
        /// same amounts, so with a zero origin they equal the anchor passed in.
        /// </summary>
        public static void dibujarVentilador(float x, float y, float angulo, PictureBox dibujo, float origenx, float origeny, Graphics miGrafico)
        {
            //las posiciones x e y se centran apuntando a la flecha en su punto central, como si fuera un punto
            double dist;
            // The double literal makes this a floating-point division even if the constant is an
            // integer.
            dist = Constantes.LongitudDelVentilador / 3d;
            x = Convert.ToSingle(origenx + x - 2 * dist * FuncionesMatematicas.cosD(angulo) - (dist / 2) * FuncionesMatematicas.sinD(angulo));
            y = Convert.ToSingle(origeny + y - 2 * dist * FuncionesMatematicas.sinD(angulo) + (dist / 2) * FuncionesMatematicas.cosD(angulo));

            Pen miPlm = new Pen(Color.Black, 3);
            float vx = x;
            float vy = y;
            float vwidth = Convert.ToSingle(dist + 25);
            float vheight = Convert.ToSingle(dist + 25);
            float vstartangle = Convert.ToSingle(FuncionesMatematicas.vueltaEntera(Math.Abs(FuncionesMatematicas.anguloNegativo(angulo))) + ((Constantes.pi / 2)));
            float vsweepangle = Convert.ToSingle(Math.Abs(FuncionesMatematicas.anguloNegativo(angulo)));
            float px1 = Convert.ToSingle(x + (dist * FuncionesMatematicas.sinD(angulo)));
            float py1 = Convert.ToSingle((y - 10) - (dist * FuncionesMatematicas.cosD(angulo)));
            float px2 = Convert.ToSingle(x + 20 * dist * FuncionesMatematicas.cosD(angulo) + dist * FuncionesMatematicas.sinD(angulo));
            float py2 = Convert.ToSingle((y - 10) - (dist * FuncionesMatematicas.cosD(angulo)) + 2 * dist * FuncionesMatematicas.sinD(angulo));
            float px3 = Convert.ToSingle(x + 20 * dist + FuncionesMatematicas.cosD(angulo) + dist * FuncionesMatematicas.sinD(angulo));
            float py3 = Convert.ToSingle((y - 10) - (dist * FuncionesMatematicas.cosD(angulo)) + 2 * dist * FuncionesMatematicas.sinD(angulo));
            float px4 = Convert.ToSingle(x + 20 * dist * FuncionesMatematicas.cosD(angulo));
            float py4 = Convert.ToSingle((y + 9) + 2 * dist * FuncionesMatematicas.sinD(angulo));
            float px5 = Convert.ToSingle(x + dist * FuncionesMatematicas.cosD(angulo));
            float py5 = Convert.ToSingle((y + 9) + 2 * dist * FuncionesMatematicas.sinD(angulo));
            float px6 = Convert.ToSingle(x + 20 * dist * FuncionesMatematicas.cosD(angulo));
            float py6 = Convert.ToSingle((y + 9) + 2 * dist * FuncionesMatematicas.sinD(angulo));

            // Layouts 0 and 2 put the two small blocks to the left and right of the body, and
            // layouts 1 and 3 put them above and below. All sizes come from dist plus fixed pixel
            // amounts.
            if (posicionVentilador == 0)
            {
                miGrafico.DrawRectangle(miPlm, Convert.ToSingle(x - 37), Convert.ToSingle(y - 14), Convert.ToInt32(dist + 32), Convert.ToInt32(dist + 35));
                miGrafico.DrawRectangle(miPlm, Convert.ToSingle(x - 41), Convert.ToSingle(y - 8), Convert.ToInt32(dist + 2), Convert.ToInt32(dist + 14));
                miGrafico.DrawRectangle(miPlm, Convert.ToSingle(x - 3), Convert.ToSingle(y - 8), Convert.ToInt32(dist + 2), Convert.ToInt32(dist + 14));
                dibujox = Convert.ToSingle(origenx + x + 2 * dist * FuncionesMatematicas.cosD(angulo) + (dist / 2) * FuncionesMatematicas.sinD(angulo));
                dibujoy = Convert.ToSingle(origeny + y + 2 * dist * FuncionesMatematicas.sinD(angulo) - (dist / 2) * FuncionesMatematicas.cosD(angulo));
            }
            else
            {
                if (FuncionesGraficos.posicionVentilador == 1)
                {
                    miGrafico.DrawRectangle(miPlm, Convert.ToSingle(x - 22), Convert.ToSingle(y - 36), Convert.ToInt32(dist + 35), Convert.ToInt32(dist + 32));
                    miGrafico.DrawRectangle(miPlm, Convert.ToSingle(x - 7), Convert.ToSingle(y - 40), Convert.ToInt32(dist + 14), Convert.ToInt32(dist + 2));
                    miGrafico.DrawRectangle(miPlm, Convert.ToSingle(x - 7), Convert.ToSingle(y - 2), Convert.ToInt32(dist + 14), Convert.ToInt32(dist + 2));
                    dibujox = Convert.ToSingle(origenx + x + 2 * dist * FuncionesMatematicas.cosD(angulo) + (dist / 2) * FuncionesMatematicas.sinD(angulo));
                    dibujoy = Convert.ToSingle(origeny + y + 2 * dist * FuncionesMatematicas.sinD(angulo) - (dist / 2) * FuncionesMatematicas.cosD(angulo));
                }
                else
                {
                    if (FuncionesGraficos.posicionVentilador == 2)
                    {
                        miGrafico.DrawRectangle(miPlm, Convert.ToSingle(x + 4), Convert.ToSingle(y - 22), Convert.ToInt32(dist + 32), Convert.ToInt32(dist + 35));
                        miGrafico.DrawRectangle(miPlm, Convert.ToSingle(x + 0), Convert.ToSingle(y - 8), Convert.ToInt32(dist + 2), Convert.ToInt32(dist + 14));
                        miGrafico.DrawRectangle(miPlm, Convert.ToSingle(x + 38), Convert.ToSingle(y - 8), Convert.ToInt32(dist + 2), Convert.ToInt32(dist + 14));
                        dibujox = Convert.ToSingle(origenx + x + 2 * dist * FuncionesMatematicas.cosD(angulo) + (dist / 2) * FuncionesMatematicas.sinD(angulo));
                        dibujoy = Convert.ToSingle(origeny + y + 2 * dist * FuncionesMatematicas.sinD(angulo) - (dist / 2) * FuncionesMatematicas.cosD(angulo));
                    }
                    else if (FuncionesGraficos.posicionVentilador == 3)
                    {
                        miGrafico.DrawRectangle(miPlm, Convert.ToSingle(x - 16), Convert.ToSingle(y + 4), Convert.ToInt32(dist + 35), Convert.ToInt32(dist + 32));
                        miGrafico.DrawRectangle(miPlm, Convert.ToSingle(x - 9), Convert.ToSingle(y - 0), Convert.ToInt32(dist + 14), Convert.ToInt32(dist + 2));
                        miGrafico.DrawRectangle(miPlm, Convert.ToSingle(x - 9), Convert.ToSingle(y + 38), Convert.ToInt32(dist + 14), Convert.ToInt32(dist + 2));
                        dibujox = Convert.ToSingle(origenx + x + 2 * dist * FuncionesMatematicas.cosD(angulo) + (dist / 2) * FuncionesMatematicas.sinD(angulo));
                        dibujoy = Convert.ToSingle(origeny + y + 2 * dist * FuncionesMatematicas.sinD(angulo) - (dist / 2) * FuncionesMatematicas.cosD(angulo));
                    }
                }
            }
            miPlm.Dispose();
            //Se actualiza de nuevo el contenido del PictureBox
            dibujo.Refresh();
        }

        /// <summary>
        /// Handles a straight duct length entered by the user. If the previous step was not a
        /// "tub", it appends a new "tub" to the current section, repaints the joint and the old
        /// highlights, and numbers the section. The new tub starts at the section start when the
        /// section is empty, at the point and direction of a final "colze", or otherwise at the end
        /// of the last element. If the previous step was already a "tub", that tub's length is
        /// extended instead, so consecutive entries merge into one element.
        /// </summary>
        public static void dibujarTramoConducto(float longitudTramo, PictureBox dibujo, Graphics miGrafico)
        {
            //si se está en un nuevo tramo, en un nuevo punto en concreto y si es el primero no se guarda el ultimo elemento
            if (miTabla.ultim_dibuixat != "tub")
            {
                miTabla.ultim_dibuixat = "tub";
                // The parent's branch or diffuser element was highlighted in blue while this
                // section was empty; it goes back to black now.
                if (miTabla.tramoActual > 1)
                {                    
                    FuncionesGraficos.dibujarElementoDeTramo(FuncionesGraficos.miTabla.tramo[miTabla.tramo[miTabla.tramoActual].Tram_ant].elm[miTabla.tramo[miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].Tram_ant].num_elm], 0, dibujo, 0, 0, miGrafico);
                }
                else
                {
                    // First "tub" of section 1: it becomes the last member of its own group, which
                    // later checks such as buscarUltimoTramoDibujado compare against.
                    FuncionesGraficos.miTabla.tramo[1].ult_deriv = 1;
                }
                //si el tramo es 0 no hay que hacer nada
                float pta_x, pta_y, angulo;
                // An empty section starts at its own start point and angle, which is the fan
                // anchor for section 1 and the branch point for the others.
                if (FuncionesGraficos.miTabla.tramo[miTabla.tramoActual].num_elm == 0)
                {
                    pta_x = FuncionesGraficos.miTabla.tramo[miTabla.tramoActual].X;
                    pta_y = FuncionesGraficos.miTabla.tramo[miTabla.tramoActual].Y;
                    angulo = Convert.ToSingle(FuncionesGraficos.miTabla.tramo[miTabla.tramoActual].angulo_abs);
                }
                else
                {
                    // A "colze" stores the corner point and the new direction, so the tube starts
                    // at that point and not at a projected end.
                    if (miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].tipo == "colze")
                    {
                        pta_x = miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].X;
                        pta_y = miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].Y;
                        angulo = Convert.ToSingle(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].angle_abs);
                    }
                    else
                    {
                        pta_x = Convert.ToSingle(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].X + (miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].Magnitud * FuncionesMatematicas.cosD(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].angle_abs)));
                        pta_y = Convert.ToSingle(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].Y + (miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].Magnitud * FuncionesMatematicas.sinD(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].angle_abs)));
                        angulo = Convert.ToSingle(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].angle_abs);
                    }
                }
                // num_elm is raised first because añadirElemento writes into slot num_elm.
                miTabla.tramo[miTabla.tramoActual].num_elm = miTabla.tramo[miTabla.tramoActual].num_elm + 1;
                // The length goes into Magnitud, rounded to a whole number; a tub has no turn, so
                // angle_rel is 0.
                FuncionesGraficos.añadirElemento(pta_x, pta_y, longitudTramo, 0, 0, angulo, "tub", miGrafico);
                if (miTabla.tramoActual > 1)
                {
                    // First element of a branch section: the stub drawn while the section was
                    // empty is erased by painting it in the background colour (4).
                    if (miTabla.tramo[miTabla.tramoActual].num_elm == 1)
                    {
                        //borra el punto de unión entre tramos
                        FuncionesGraficos.dibujarLinea(miTabla.tramo[miTabla.tramoActual].X, miTabla.tramo[miTabla.tramoActual].Y, Convert.ToSingle(miTabla.tramo[miTabla.tramoActual].L), Convert.ToSingle(miTabla.tramo[miTabla.tramoActual].angulo_abs), 4, dibujo, 0, 0, miGrafico);
                    }
                }
                // A preceding "colze" was highlighted in blue; it is painted over in the
                // background colour.
                if (miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm - 1].tipo == "colze")
                {
                    //borra el colze
                    FuncionesGraficos.dibujarElementoDeTramo(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm - 1], 4, dibujo, 0, 0, miGrafico);
                }
                //lo dibuja de azul
                FuncionesGraficos.dibujarElementoDeTramo(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm], 1, dibujo, 0, 0, miGrafico);
                //etiqueta el número de tramo
                FuncionesGraficos.etiquetarTramo(miTabla.tramoActual, 0, dibujo, 0, 0, miGrafico);
                //desplaza el área visible hacia los puntos dibujados recientemente
                FuncionesGraficos.desplazarAreaVisibleATramoActual(miTabla.tramoActual, dibujo, miGrafico);
                // lo redibuja de negro
                if (miTabla.tramo[miTabla.tramoActual].num_elm > 0 && miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm - 1].tipo != "colze")
                {
                    //lo dibuja de negro
                    FuncionesGraficos.dibujarElementoDeTramo(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm - 1], 0, dibujo, 0, 0, miGrafico);
                }
            }
            else
            {
                //si se están dando datos al último tramo dibujado lo índica en el campo magnitud
                miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].Magnitud = Convert.ToInt32(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].Magnitud + longitudTramo);
                // The line above has added longitudTramo to the last tub's Magnitud and rounded
                // the result, so 120 plus 35.6 becomes 156. The view then follows the new end.
                FuncionesGraficos.desplazarAreaVisibleATramoActual(miTabla.tramoActual, dibujo, miGrafico);
            }
        }

        /// <summary>
        /// Appends a "colze" to the current section after its last element, so the section must
        /// already hold an element. The colze sits at that element's end, and its Magnitud is 30%
        /// of that element's Magnitud (a 200 tub gives 60). Magnitud2 holds radioGiro, angle_rel
        /// holds the turn, and angle_abs comes from anguloNegativo(angle + turn). The colze is
        /// shown in blue, the view follows it, and the element before it goes back to black.
        /// </summary>
        public static void dibujarColze(float anguloColze, float radioGiro, PictureBox dibujo, Graphics miGrafico)
        {
            miTabla.ultim_dibuixat = "colze";
            //si hay elementos se dibuja un tubo de longitud el 30 % de la dimensión del último
            float _x, _y;
            // These values are read before num_elm is raised, so they describe the element being
            // turned from.
            float _long = Convert.ToSingle(0.3 * miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].Magnitud);   //longitud
            float px = Convert.ToSingle(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].X + (miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].Magnitud * FuncionesMatematicas.cosD(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].angle_abs)));
            _x = Convert.ToSingle(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].X + (miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].Magnitud * FuncionesMatematicas.cosD(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].angle_abs)));
            _y = Convert.ToSingle(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].Y + (miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].Magnitud * FuncionesMatematicas.sinD(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].angle_abs)));
            float angulo = Convert.ToSingle(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].angle_abs);
            // Raised before añadirElemento, which writes into slot num_elm.
            miTabla.tramo[miTabla.tramoActual].num_elm = miTabla.tramo[miTabla.tramoActual].num_elm + 1;
            //almacena el tubo en la tabla (dibuja de rojo)
            FuncionesGraficos.añadirElemento(px, _y, _long, radioGiro, anguloColze, Convert.ToSingle(FuncionesMatematicas.anguloNegativo(angulo + anguloColze)), "colze", miGrafico);
            // Blue highlight for the new turn.
            FuncionesGraficos.dibujarElementoDeTramo(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm], 1, dibujo, 0, 0, miGrafico);
            //  se actualiza si es necesario el área visible
            FuncionesGraficos.desplazarAreaVisibleATramoActual(miTabla.tramoActual, dibujo, miGrafico);
            //se vuelve a pintar de negro
            if (miTabla.tramo[miTabla.tramoActual].num_elm > 0)
            {
                FuncionesGraficos.dibujarElementoDeTramo(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm - 1], 0, dibujo, 0, 0, miGrafico);
            }
        }

        /// <summary>
        /// Closes the current section with a "T" carrying the flow Q_optim_tram and opens two child
        /// sections at +90 and -90 from the last element's direction. Both children start at the
        /// end of the last element with a stub 30% of that element's Magnitud. The first child
        /// becomes current, and propera_deriv moves past all sections.
        /// </summary>
        public static void dibujarDerivacionT(float Q_optim_tram, PictureBox dibujo, Graphics miGrafico)
        {
            //se comprueba si hay elementos y se dibuja tubo de longitud el 30% de la dimensión del último
            //se dibuja la derivación T
            miTabla.ultim_dibuixat = "T";
            float _x, _y, _long, angulo;
            float shift;
            shift = 90;
            
            //pintar la línea del 30% en rojo si hay algún elemento
            _long = Convert.ToSingle(0.3 * miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].Magnitud);
            // Read before num_elm is raised: the branch point is the end of the current last
            // element, projected by its Magnitud.
            _x = Convert.ToSingle(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].X + (miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].Magnitud * FuncionesMatematicas.cosD(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].angle_abs)));
            _y = Convert.ToSingle(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].Y + (miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].Magnitud * FuncionesMatematicas.sinD(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].angle_abs)));
            angulo = Convert.ToSingle(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].angle_abs);
            // The last element loses its blue highlight.
            if (miTabla.tramo[miTabla.tramoActual].num_elm > 0)
            {
                FuncionesGraficos.dibujarElementoDeTramo(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm], 0, dibujo, 0, 0, miGrafico);
            }
            miTabla.tramo[miTabla.tramoActual].num_elm = miTabla.tramo[miTabla.tramoActual].num_elm + 1;
            FuncionesGraficos.añadirElemento(_x, _y, Q_optim_tram, 0, shift, angulo, "T", miGrafico);
            miTabla.tramo[miTabla.tramoActual].cerrado = 1;
            // numTramos is raised before reordenarTablaDeTramos, whose move loop starts at
            // numTramos minus the group size and therefore needs the new count.
            miTabla.numTramos = miTabla.numTramos + 2;
            // If a later group already sits at higher indices, it is moved up by two and
            // propera_deriv is set to the freed slots. Otherwise propera_deriv already points past
            // the last section.
            FuncionesGraficos.reordenarTablaDeTramos(dibujo, miGrafico);
            for (int p = 0; p <= 1; p++)
            {
                miTabla.tramo[miTabla.propera_deriv + p].L = _long;
                miTabla.tramo[miTabla.propera_deriv + p].X = Convert.ToInt32(_x);
                miTabla.tramo[miTabla.propera_deriv + p].Y = Convert.ToInt32(_y);
                miTabla.tramo[miTabla.propera_deriv + p].Tram_ant = miTabla.tramoActual;
                // Every member of the group records the index of the last member.
                miTabla.tramo[miTabla.propera_deriv + p].ult_deriv = miTabla.propera_deriv + 1;
            }
            miTabla.tramo[miTabla.propera_deriv].angulo_abs = angulo + shift;
            // anguloPositivo is applied to the subtraction, which can go below zero.
            miTabla.tramo[miTabla.propera_deriv + 1].angulo_abs = FuncionesMatematicas.anguloPositivo(angulo - shift);
            // Drawing continues in the first child; buscarTramo visits the second one later.
            miTabla.tramoActual = miTabla.propera_deriv;
            miTabla.propera_deriv = miTabla.numTramos + 1;
            // Colour 1 for the current child's stub (blue) and colour 2 for the other (red).
            FuncionesGraficos.dibujarBifT(_x, _y, _long, shift, angulo, 1, 2, dibujo, miGrafico);
            FuncionesGraficos.desplazarAreaVisibleATramoActual(miTabla.tramoActual, dibujo, miGrafico);
        }

        /// <summary>
        /// Like dibujarDerivacionT, but the two children are a straight continuation in the same
        /// direction, which becomes current, and a branch turned by angDerivacion. The "ds" element
        /// stores the flow Q_optim_tram and stores angDerivacion as angle_rel.
        /// </summary>
        public static void dibujarDerivacionSimple(float angDerivacion, float Q_optim_tram, PictureBox dibujo, Graphics miGrafico)
        {
            //se dibuja una derivación (angulo_abs indica la orientación)
            miTabla.ultim_dibuixat = "ds";
            //si hay elementos se dibuja tubo de longitud el 30% de la dimensión del último
            float _x, _y, _long, angulo;
            _long = Convert.ToSingle(0.3 * miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].Magnitud);
            _x = Convert.ToSingle(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].X + (miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].Magnitud * FuncionesMatematicas.cosD(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].angle_abs)));
            _y = Convert.ToSingle(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].Y + (miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].Magnitud * FuncionesMatematicas.sinD(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].angle_abs)));
            angulo = Convert.ToSingle(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].angle_abs);
            if (miTabla.tramo[miTabla.tramoActual].num_elm > 0)
            {
                FuncionesGraficos.dibujarElementoDeTramo(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm], 0, dibujo, 0, 0, miGrafico);
            }
            miTabla.tramo[miTabla.tramoActual].num_elm = miTabla.tramo[miTabla.tramoActual].num_elm + 1;
            FuncionesGraficos.añadirElemento(_x, _y, Q_optim_tram, 0, angDerivacion, angulo, "ds", miGrafico);
            miTabla.tramo[miTabla.tramoActual].cerrado = 1;
            miTabla.numTramos = miTabla.numTramos + 2;
            FuncionesGraficos.reordenarTablaDeTramos(dibujo, miGrafico);  //Hay que reordenar los tramos siguientes   
            for (int k = 0; k <= 1; k++)
            {
                miTabla.tramo[miTabla.propera_deriv + k].L = _long;
                miTabla.tramo[miTabla.propera_deriv + k].X = Convert.ToInt32(_x);
                miTabla.tramo[miTabla.propera_deriv + k].Y = Convert.ToInt32(_y);
                miTabla.tramo[miTabla.propera_deriv + k].Tram_ant = miTabla.tramoActual;
                miTabla.tramo[miTabla.propera_deriv + k].ult_deriv = miTabla.propera_deriv + 1;
            }
            // The first child continues straight on; modificarRed treats the first member of a
            // "ds" group as the straight one.
            miTabla.tramo[miTabla.propera_deriv].angulo_abs = angulo;
            miTabla.tramo[miTabla.propera_deriv + 1].angulo_abs = FuncionesMatematicas.anguloPositivo(angulo + angDerivacion);
            miTabla.tramoActual = miTabla.propera_deriv;
            miTabla.propera_deriv = miTabla.numTramos + 1;
            // Straight stub in blue because it is current; branch stub in red.
            FuncionesGraficos.dibujarDerivacionSimple2(_x, _y, _long, angDerivacion, angulo, 1, 2, dibujo, miGrafico);
            FuncionesGraficos.desplazarAreaVisibleATramoActual(miTabla.tramoActual, dibujo, miGrafico);
        }

        /// <summary>
        /// Three-way version: the "dd" opens a straight child and two children at +angDerivacion
        /// and -angDerivacion. All three share ult_deriv = propera_deriv + 2, and the straight one
        /// becomes current.
        /// </summary>
        public static void dibujarDerivacionDoble(float angDerivacion, float Q_optim_tram, PictureBox dibujo, Graphics miGrafico)
        {
            miTabla.ultim_dibuixat = "dd";
            //si hay elementos se dibuja tubo de longitud el 30% de la dimensión del último
            float _x, _y, _long, angulo;
            _long = Convert.ToSingle(0.3 * miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].Magnitud);
            _x = Convert.ToSingle(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].X + (miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].Magnitud * FuncionesMatematicas.cosD(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].angle_abs)));
            _y = Convert.ToSingle(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].Y + (miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].Magnitud * FuncionesMatematicas.sinD(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].angle_abs)));
            angulo = Convert.ToSingle(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].angle_abs);
            if (miTabla.tramo[miTabla.tramoActual].num_elm > 0)
            {
                FuncionesGraficos.dibujarElementoDeTramo(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm], 0, dibujo, 0, 0, miGrafico);
            }
            miTabla.tramo[miTabla.tramoActual].num_elm = miTabla.tramo[miTabla.tramoActual].num_elm + 1;
            FuncionesGraficos.añadirElemento(_x, _y, Q_optim_tram, 0, angDerivacion, angulo, "dd", miGrafico);
            miTabla.tramo[miTabla.tramoActual].cerrado = 1;
            // Three new sections, so reordenarTablaDeTramos moves later groups up by 3.
            miTabla.numTramos = miTabla.numTramos + 3;
            FuncionesGraficos.reordenarTablaDeTramos(dibujo, miGrafico);
            for (int k = 0; k <= 2; k++)
            {
                miTabla.tramo[miTabla.propera_deriv + k].L = _long;
                miTabla.tramo[miTabla.propera_deriv + k].X = Convert.ToInt32(_x);
                miTabla.tramo[miTabla.propera_deriv + k].Y = Convert.ToInt32(_y);
                miTabla.tramo[miTabla.propera_deriv + k].Tram_ant = miTabla.tramoActual;
                miTabla.tramo[miTabla.propera_deriv + k].ult_deriv = miTabla.propera_deriv + 2;
            }
            miTabla.tramo[miTabla.propera_deriv].angulo_abs = angulo;
            miTabla.tramo[miTabla.propera_deriv + 1].angulo_abs = FuncionesMatematicas.anguloPositivo(angulo + angDerivacion);
            miTabla.tramo[miTabla.propera_deriv + 2].angulo_abs = FuncionesMatematicas.anguloPositivo(angulo - angDerivacion);
            miTabla.tramoActual = miTabla.propera_deriv;
            miTabla.propera_deriv = miTabla.numTramos + 1;
            FuncionesGraficos.dibujarDerivacionDoble2(_x, _y, _long, angDerivacion, angulo, 1, 2, dibujo, miGrafico);
            FuncionesGraficos.desplazarAreaVisibleATramoActual(miTabla.tramoActual, dibujo, miGrafico);
        }
        /// <summary>
        /// Closes the current section with a "difussor" of flow caudalDif and loss perdidaDif at
        /// the end of the last element. ultimo decides what follows and is also stored as angle_rel
        /// for later undo and reordering. 1 ends the branch, and buscarTramo moves on to the next
        /// open section or finishes the network. 0 opens one continuation section in the same
        /// direction, as the only member of its group, and makes it current. Any other value opens
        /// nothing.
        /// </summary>
        public static void dibujarDifusor(float caudalDif, float perdidaDif, int ultimo, PictureBox dibujo, Graphics miGrafico)
        {
            miTabla.ultim_dibuixat = "difussor";
            //si hay elementos se dibuja tubo de longitud el 30% de la dimensión del último
            float _x, _y, _long, angulo;
            _long = Convert.ToSingle(0.3 * miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].Magnitud);
            _x = Convert.ToSingle(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].X + (miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].Magnitud * FuncionesMatematicas.cosD(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].angle_abs)));
            _y = Convert.ToSingle(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].Y + (miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].Magnitud * FuncionesMatematicas.sinD(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].angle_abs)));
            angulo = Convert.ToSingle(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].angle_abs);
            miTabla.tramo[miTabla.tramoActual].num_elm = miTabla.tramo[miTabla.tramoActual].num_elm + 1;
            // num_difussors is the divisor that repartirCaudalDifusor uses.
            miTabla.num_difussors = miTabla.num_difussors + 1;
            FuncionesGraficos.añadirElemento(_x, _y, caudalDif, perdidaDif, ultimo, angulo, "difussor",miGrafico);
            // In equal-flow mode Q_total is a set total and is not built up from individual
            // diffusers.
            if (Constantes.MateixCabalTotsElsDifussors == 0)
            {
                miTabla.Q_total = miTabla.Q_total + caudalDif;
            }
            // The diffuser is shown in blue, then the element before it goes back to black.
            FuncionesGraficos.dibujarElementoDeTramo(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm], 1, dibujo, 0, 0, miGrafico);
            if (miTabla.tramo[miTabla.tramoActual].num_elm > 0)
            {
                FuncionesGraficos.dibujarElementoDeTramo(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm - 1], 0, dibujo, 0, 0, miGrafico);
            }
            // The section is closed in every case, so buscarTramo will not stop here again.
            miTabla.tramo[miTabla.tramoActual].cerrado = 1;
            if (ultimo == 1)
            {
                FuncionesGraficos.dibujarElementoDeTramo(miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm], 0, dibujo, 0, 0, miGrafico);
                // The dot goes back to black before buscarTramo moves elsewhere.
                FuncionesGraficos.buscarTramo(dibujo, miGrafico);
            }
            else
            {
                if (ultimo == 0)
                {
                    // One new section; reordenarTablaDeTramos uses a shift of 1 for a diffuser
                    // whose angle_rel is 0.
                    miTabla.numTramos = miTabla.numTramos + 1;
                    FuncionesGraficos.reordenarTablaDeTramos(dibujo, miGrafico);
                    miTabla.tramo[miTabla.propera_deriv].L = _long;
                    miTabla.tramo[miTabla.propera_deriv].X = Convert.ToInt32(_x);
                    miTabla.tramo[miTabla.propera_deriv].Y = Convert.ToInt32(_y);
                    miTabla.tramo[miTabla.propera_deriv].angulo_abs = angulo;
                    miTabla.tramo[miTabla.propera_deriv].Tram_ant = miTabla.tramoActual;
                    // A one-member group: the section is its own last sibling.
                    miTabla.tramo[miTabla.propera_deriv].ult_deriv = miTabla.propera_deriv;
                    // Drawing continues in the continuation section.
                    miTabla.tramoActual = miTabla.propera_deriv;
                    miTabla.propera_deriv = miTabla.numTramos + 1;
                }
            }
        }

        /// <summary>
        /// Writes one element into slot num_elm of the current section, so callers raise num_elm
        /// first. Both magnitudes and both coordinates are rounded to whole numbers with
        /// Convert.ToInt32, which rounds half-way values to even: 2.5 is stored as 2 and 3.5 as 4.
        /// Angles are stored as given.
        /// </summary>
        public static void añadirElemento(float e_x, float e_y, float e_magn, float e_magn2, float e_a_rel, float e_a_abs, string e_tipo, Graphics miGrafico)
        {
            miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].X = Convert.ToInt32(e_x);
            miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].Y = Convert.ToInt32(e_y);
            miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].Magnitud = Convert.ToInt32(e_magn);
            miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].Magnitud2 = Convert.ToInt32(e_magn2);
            miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].angle_rel = e_a_rel;
            miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].angle_abs = e_a_abs;
            miTabla.tramo[miTabla.tramoActual].elm[miTabla.tramo[miTabla.tramoActual].num_elm].tipo = e_tipo;
        }

        /// <summary>
        /// Moves tramoActual to the next section that still needs drawing, or finishes the network
        /// when none is left. It steps to the next sibling while one exists. An open sibling gets
        /// its stub highlighted, the view follows it, the Longitud_dg dialog is shown modally, and
        /// the method returns. A closed last sibling sends the walk up to its parent, and the loop
        /// ends on reaching section 1. On finishing, it marks the drawing "ultim", selects the last
        /// drawn section, shares out flows in equal-flow mode and rebuilds resumen.
        /// </summary>
        public static void buscarTramo(PictureBox dibujo, Graphics miGrafico)
        {
            do
            {
                // Example: a "T" on section 1 made sections 2 and 3. With 2 just closed, the walk
                // moves to 3 and stops there if 3 is still open.
                if (miTabla.tramoActual < miTabla.tramo[miTabla.tramoActual].ult_deriv)
                {
                    miTabla.tramoActual = miTabla.tramoActual + 1;
                }
                // An open sibling is where the user continues drawing.
                if (miTabla.tramo[miTabla.tramoActual].cerrado == 0)
                {
                    FuncionesGraficos.dibujarLinea(miTabla.tramo[miTabla.tramoActual].X, miTabla.tramo[miTabla.tramoActual].Y, Convert.ToSingle(miTabla.tramo[miTabla.tramoActual].L), Convert.ToSingle(miTabla.tramo[miTabla.tramoActual].angulo_abs), 1, dibujo, 0, 0, miGrafico);
                    FuncionesGraficos.desplazarAreaVisibleATramoActual(miTabla.tramoActual, dibujo, miGrafico);
                    Longitud_dg aux2 = new Longitud_dg(dibujo, miGrafico);
                    // ShowDialog blocks until the dialog closes, and the dialog is given the same
                    // PictureBox and Graphics.
                    aux2.ShowDialog();
                    aux2.Dispose();
                    return;
                }
                // Only the last sibling, once closed, hands the walk back to its parent. The
                // parent's own later siblings are then tried on the next pass.
                if (miTabla.tramoActual == miTabla.tramo[miTabla.tramoActual].ult_deriv && miTabla.tramo[miTabla.tramoActual].cerrado == 1)
                {
                    miTabla.tramoActual = miTabla.tramo[miTabla.tramoActual].Tram_ant;
                }
            } while (miTabla.tramo[miTabla.tramoActual].Tram_ant != 0);
            // Section 1 was reached with nothing left open, so the network is complete.
            miTabla.ultim_dibuixat = "ultim";
            //se busca el último tramo dibujado
            miTabla.tramoActual = FuncionesGraficos.buscarUltimoTramoDibujado();
            // Equal flows are assigned before the summary is built, so resumen sees them.
            if (Constantes.MateixCabalTotsElsDifussors == 1)
            {
                FuncionesGraficos.repartirCaudalDifusor();
            }
            FuncionesGraficos.llenarResumen();
        }

        /// <summary>
        /// Builds resumen from the finished network. Each section's row gets its tub length divided
        /// by 50, its start angle plus all "colze" turns, the kind of its last element, and that
        /// element's flow (as Qm for a diffuser, as Qo otherwise). A pass from the highest index
        /// down then adds each section's Qm into its parent's row, fills in missing Qo values, and
        /// records under each branching parent which child lies left, centre or right.
        /// </summary>
        public static void llenarResumen()
        {
            int i, j, k, anterior;
            // Every row up to MAX_TRAMOS is reset, not just those in use, so rows of removed
            // sections hold no old values. Reading section angles here relies on the arrays from
            // inicializarTabla.
            for (i = 0; i <= Tortavel.Constantes.MAX_TRAMOS - 1; i++)
            {
                FuncionesGraficos.resumen[i].ultimoElemento = "";
                FuncionesGraficos.resumen[i].anterior = 0;
                FuncionesGraficos.resumen[i].c_izquierda = -1;
                FuncionesGraficos.resumen[i].c_centro = -1;
                FuncionesGraficos.resumen[i].c_derecha = -1;
                FuncionesGraficos.resumen[i].L = 0;
                // Each row starts from the angle of its own section.
                FuncionesGraficos.resumen[i].orientacion = FuncionesGraficos.miTabla.tramo[i].angulo_abs;
                FuncionesGraficos.resumen[i].Qm = 0;
                FuncionesGraficos.resumen[i].Qo = 0;
            }
            for (i = 1; i <= miTabla.numTramos; i++)
            {
                for (j = 1; j <= FuncionesGraficos.miTabla.tramo[i].num_elm; j++)
                {
                    if (miTabla.tramo[i].elm[j].tipo == "tub")
                    {
                        // Example: tubs of 200 and 100 give L = 6.
                        FuncionesGraficos.resumen[i].L = FuncionesGraficos.resumen[i].L + miTabla.tramo[i].elm[j].Magnitud / 50d;
                    }
                    if (miTabla.tramo[i].elm[j].tipo == "colze")
                    {
                        // The angle_rel of a "colze" is its turn, so orientacion ends as the
                        // direction after the last turn, which the side test below compares
                        // against.
                        FuncionesGraficos.resumen[i].orientacion = FuncionesGraficos.resumen[i].orientacion + miTabla.tramo[i].elm[j].angle_rel;
                    }
                }
                // An empty section reads the blank slot 0, giving an empty kind and a flow of 0.
                FuncionesGraficos.resumen[i].ultimoElemento = FuncionesGraficos.miTabla.tramo[i].elm[FuncionesGraficos.miTabla.tramo[i].num_elm].tipo;
                if (FuncionesGraficos.resumen[i].ultimoElemento == "difussor")
                {
                    FuncionesGraficos.resumen[i].Qm = FuncionesGraficos.miTabla.tramo[i].elm[FuncionesGraficos.miTabla.tramo[i].num_elm].Magnitud;
                }
                else
                {
                    FuncionesGraficos.resumen[i].Qo = FuncionesGraficos.miTabla.tramo[i].elm[FuncionesGraficos.miTabla.tramo[i].num_elm].Magnitud;
                }
                FuncionesGraficos.resumen[i].anterior = FuncionesGraficos.miTabla.tramo[i].Tram_ant;
            }
            // Example: section 1 ends in a "T" to sections 2 and 3, whose diffusers carry 100 and
            // 150. k = 3 adds 150 to row 1, k = 2 adds 100 for a total of 250, and k = 1 passes
            // 250 on to row 0.
            for (k = miTabla.numTramos; k >= 1; k--)
            {
                anterior = FuncionesGraficos.resumen[k].anterior;
                resumen[anterior].Qm = resumen[anterior].Qm + resumen[k].Qm;
                // A section without a positive given flow takes its accumulated flow, capped at
                // Constantes.Q_optim when that is non-zero: Qm 900 with Q_optim 600 gives Qo 600.
                if (resumen[k].Qo <= 0)
                {
                    resumen[k].Qo = resumen[k].Qm;
                    if (resumen[k].Qo > Constantes.Q_optim && 0 != Constantes.Q_optim)
                    {
                        resumen[k].Qo = Constantes.Q_optim;
                    }
                }
                // Only children of "ds", "dd" or "T" are sorted into sides; the continuation after
                // a diffuser is not.
                if (miTabla.tramo[miTabla.tramo[k].Tram_ant].elm[miTabla.tramo[miTabla.tramo[k].Tram_ant].num_elm].tipo == "ds" || miTabla.tramo[miTabla.tramo[k].Tram_ant].elm[miTabla.tramo[miTabla.tramo[k].Tram_ant].num_elm].tipo == "dd" || miTabla.tramo[miTabla.tramo[k].Tram_ant].elm[miTabla.tramo[miTabla.tramo[k].Tram_ant].num_elm].tipo == "T")
                {
                    // The child's angle minus the parent's final orientation goes through
                    // anguloPositivo and vueltaEntera. A result above 180 counts as left, above 0
                    // up to 180 as right, and exactly 0 as centre, so 315 is left, 45 is right and
                    // 0 is centre.
                    if (FuncionesMatematicas.vueltaEntera(FuncionesMatematicas.anguloPositivo(miTabla.tramo[k].angulo_abs - resumen[miTabla.tramo[k].Tram_ant].orientacion)) > 180)
                    {
                        resumen[miTabla.tramo[k].Tram_ant].c_izquierda = k;
                    }
                    else if (FuncionesMatematicas.vueltaEntera(FuncionesMatematicas.anguloPositivo(miTabla.tramo[k].angulo_abs - resumen[miTabla.tramo[k].Tram_ant].orientacion)) > 0)
                    {
                        resumen[miTabla.tramo[k].Tram_ant].c_derecha = k;
                    }
                    else if (FuncionesMatematicas.vueltaEntera(FuncionesMatematicas.anguloPositivo(miTabla.tramo[k].angulo_abs - resumen[miTabla.tramo[k].Tram_ant].orientacion)) == 0)
                    {
                        resumen[miTabla.tramo[k].Tram_ant].c_centro = k;
                    }
                }
            }
        }

        /// <summary>
        /// Gives every diffuser element the same flow, Q_total divided by num_difussors and rounded
        /// to a whole number, so 1000 over 3 gives 333. The division only runs when a diffuser
        /// element is found.
        /// </summary>
        public static void repartirCaudalDifusor()
        {
            int i, j;
            for (i = 1; i <= miTabla.numTramos; i++)
            {
                for (j = 1; j <= miTabla.tramo[i].num_elm; j++)
                {
                    if (miTabla.tramo[i].elm[j].tipo == "difussor")
                    {
                        miTabla.tramo[i].elm[j].Magnitud = Convert.ToInt32(miTabla.Q_total / miTabla.num_difussors);
                    }
                }
            }
        }
                
        /// <summary>
        /// Draws a line of the given length from (x, y) along anguloAbs, with both ends shifted by
        /// the origin, using a 3-wide pen in the colorElemento colour. The PictureBox is refreshed
        /// after each line.
        /// </summary>
        public static void dibujarLinea(float x, float y, float longitud, float anguloAbs, int color, PictureBox dibujo, float origenx, float origeny, Graphics miGrafico)
        {
            Pen miPlm = new Pen(colorElemento(color, dibujo), 3);
            miGrafico.DrawLine(miPlm, origenx + x, origeny + y, Convert.ToSingle(origenx + x + longitud * FuncionesMatematicas.cosD(anguloAbs)), Convert.ToSingle(origeny + y + longitud * FuncionesMatematicas.sinD(anguloAbs)));
            miPlm.Dispose();
            dibujo.Refresh();
        }

        /// <summary>
        /// Draws a diffuser dot as an ellipse 0.4% of the picture width across, placed 5 units
        /// above y and drawn with a 10-wide pen; on a 1000-wide picture it is 4 across.
        /// </summary>
        public static void dibujarPunto(float x, float y, int color, PictureBox dibujo,float origenx,float origeny, Graphics miGrafico)
        {
            Pen miPlm = new Pen(colorElemento(color, dibujo), 10);
            miGrafico.DrawEllipse(miPlm, origenx+x, origeny+y - 5, Convert.ToSingle(dibujo.Width * 0.004), Convert.ToSingle(dibujo.Width * 0.004));
            miPlm.Dispose();
            dibujo.Refresh();
        }

        /// <summary>
        /// Thin (1-wide) line used for "colze" elements and branch stubs. Unlike dibujarLinea, it
        /// takes no origin.
        /// </summary>
        public static void dibujarColze(float x, float y, float longitud, float anguloAbs, int color, PictureBox dibujo, Graphics miGrafico)
        {
            Pen miPlm = new Pen(colorElemento(color, dibujo));
            miGrafico.DrawLine(miPlm, x, y, Convert.ToSingle(x + longitud * FuncionesMatematicas.cosD(anguloAbs)), y + Convert.ToSingle(longitud * FuncionesMatematicas.sinD(anguloAbs)));
            miPlm.Dispose();
            dibujo.Refresh();
        }

        /// <summary>
        /// Draws a straight stub along anguloAbs in color1 and a branch stub turned by anguloRel in
        /// color2, both from the same point.
        /// </summary>
        public static void dibujarDerivacionSimple2(float x, float y, float longitud, float anguloRel, float anguloAbs, int color1, int color2, PictureBox dibujo, Graphics miGrafico)
        {
            dibujarLinea(x, y, longitud, anguloAbs, color1, dibujo, 0, 0, miGrafico);
            dibujarColze(x, y, longitud, Convert.ToSingle(FuncionesMatematicas.anguloPositivo(anguloAbs + anguloRel)), color2, dibujo, miGrafico);
        }

        /// <summary>
        /// Draws a straight stub plus two thin stubs at +anguloRel and -anguloRel, all from the
        /// same point.
        /// </summary>
        public static void dibujarDerivacionDoble2(float x, float y, float longitud, float anguloRel, float anguloAbs, int color1, int color2, PictureBox dibujo, Graphics miGrafico)
        {
            dibujarLinea(x, y, longitud, anguloAbs, color1, dibujo, 0, 0, miGrafico);
            dibujarColze(x, y, longitud, Convert.ToSingle(FuncionesMatematicas.anguloPositivo(anguloAbs + anguloRel)), color2, dibujo, miGrafico);
            dibujarColze(x, y, longitud, Convert.ToSingle(FuncionesMatematicas.anguloPositivo(anguloAbs - anguloRel)), color2, dibujo, miGrafico);
        }

        /// <summary>
        /// Draws two thin stubs only, at +anguloRel in color1 and -anguloRel in color2, with no
        /// straight part.
        /// </summary>
        public static void dibujarBifT(float x, float y, float longitud, float anguloRel, float anguloAbs, int color1, int color2, PictureBox dibujo, Graphics miGrafico)
        {
            dibujarColze(x, y, longitud, Convert.ToSingle(FuncionesMatematicas.anguloPositivo(anguloAbs + anguloRel)), color1, dibujo, miGrafico);
            dibujarColze(x, y, longitud, Convert.ToSingle(FuncionesMatematicas.anguloPositivo(anguloAbs - anguloRel)), color2, dibujo, miGrafico);
        }

        /// <summary>
        /// Writes the section number near the middle of its first element, so the section must have
        /// at least one element. When that element's angle is a whole multiple of 90, the text is
        /// pulled back by half its size along the element so it is centred. Example: where cosD
        /// gives 1 and sinD 0, a 200 length and 20-wide text put x at start + 90, so the text spans
        /// start + 90 to start + 110. For other angles the text sits at the midpoint, moved left by
        /// its width when sine and cosine share a sign.
        /// </summary>
        public static void etiquetarTramo(int numTramo, int color, PictureBox dibujo, float origenx, float origeny, Graphics miGrafico)
        {
            float etiq_x, etiq_y, tam_x, tam_y;
            System.Drawing.Font miFuente;
            miFuente = new System.Drawing.Font("Arial", 18, FontStyle.Bold);
            // MeasureText gives the text size in pixels, which is used to centre or shift the
            // label.
            Size textSize = TextRenderer.MeasureText(numTramo.ToString(), miFuente);
            tam_y = textSize.Height;
            tam_x = textSize.Width;

            // A whole multiple of 90 leaves the quotient minus its truncation at exactly 0.
            if ((miTabla.tramo[numTramo].elm[1].angle_abs / 90) - (Math.Truncate(miTabla.tramo[numTramo].elm[1].angle_abs / 90)) == 0)
            {
                etiq_x = Convert.ToSingle(origenx + miTabla.tramo[numTramo].elm[1].X + (((miTabla.tramo[numTramo].elm[1].Magnitud) - (Math.Sign(FuncionesMatematicas.cosD(miTabla.tramo[numTramo].elm[1].angle_abs)) * tam_x)) / 2 * FuncionesMatematicas.cosD(miTabla.tramo[numTramo].elm[1].angle_abs)));
                etiq_y = Convert.ToSingle(origeny  + miTabla.tramo[numTramo].elm[1].Y + (((miTabla.tramo[numTramo].elm[1].Magnitud) - (Math.Sign(FuncionesMatematicas.sinD(miTabla.tramo[numTramo].elm[1].angle_abs)) * tam_y)) / 2 * FuncionesMatematicas.sinD(miTabla.tramo[numTramo].elm[1].angle_abs)));
            }
            else
            {
                etiq_x = Convert.ToSingle(origenx + miTabla.tramo[numTramo].elm[1].X + ((miTabla.tramo[numTramo].elm[1].Magnitud) / 2 * FuncionesMatematicas.cosD(miTabla.tramo[numTramo].elm[1].angle_abs)));
                etiq_y = Convert.ToSingle(origeny + miTabla.tramo[numTramo].elm[1].Y + ((miTabla.tramo[numTramo].elm[1].Magnitud) / 2 * FuncionesMatematicas.sinD(miTabla.tramo[numTramo].elm[1].angle_abs)));
                if ((FuncionesMatematicas.sinD(miTabla.tramo[numTramo].elm[1].angle_abs) * FuncionesMatematicas.cosD(miTabla.tramo[numTramo].elm[1].angle_abs)) > 0)
                {
                    etiq_x = etiq_x - tam_x;
                }
            }
            SolidBrush pincel = new SolidBrush(Color.Black);
            miGrafico.DrawString(Convert.ToString(numTramo), miFuente, pincel, etiq_x, etiq_y);
            pincel.Dispose();
            miFuente.Dispose();
            dibujo.Refresh();
        }

        /// <summary>
        /// Maps colour codes: 0 black, 1 blue, 2 red, 3 white, 4 the PictureBox background (used to
        /// erase). Any other code gives black.
        /// </summary>
        public static Color colorElemento(int color, PictureBox dibujo)
        {
            Color miColor = Color.Black;
            switch (color)
            {
                case 0:
                    miColor = Color.Black;
                    break;
                case 1:
                    miColor = Color.Blue;
                    break;
                case 2:
                    miColor = Color.Red;
                    break;
                case 3:
                    miColor = Color.White;
                    break;
                case 4://si es el mismo color que el fondo del PictureBox
                    miColor = dibujo.BackColor;
                    break;
                default:
                    break;
            }
            return miColor;
        }

        /// <summary>
        /// Returns the lowest-index section whose parent is tramoOrigen, or 0 when it has no child.
        /// Because siblings are consecutive, this is the first member of its child group.
        /// </summary>
        public static int buscarTramoSiguiente(int tramoOrigen)
        {
            int resultado, i;
            i = 1;
            resultado = 0;
            while (resultado == 0 && i <= miTabla.numTramos)
            {
                if (miTabla.tramo[i].Tram_ant == tramoOrigen)
                {
                    resultado = i;
                }
                else
                {
                    i++;
                }
            }
            return resultado;
        }

        /// <summary>
        /// Finds the first section of the next group after tramoOrigen's position. It moves through
        /// each following sibling and returns the first child group that hangs from one. After the
        /// last sibling it climbs to the parent and continues there, returning 0 once it passes
        /// section 1. Example: section 1 has children 2 and 3, and 3 has children 4 and 5; starting
        /// from 2 it checks 3 and returns 4.
        /// </summary>
        public static int buscarDerivacionSiguiente(int tramoOrigen)
        {
            int resultado;
            resultado = 0;
            while (tramoOrigen > 0 && resultado == 0)
            {
                if (tramoOrigen < miTabla.tramo[tramoOrigen].ult_deriv)
                {
                    tramoOrigen = tramoOrigen + 1;
                    resultado = buscarTramoSiguiente(tramoOrigen);
                }
                else
                {
                    tramoOrigen = miTabla.tramo[tramoOrigen].Tram_ant;
                }
            }
            return resultado;
        }

        /// <summary>
        /// Climbs from tramoOrigen until it reaches a parent that ends in "T", "ds" or "dd", and
        /// returns that parent; diffuser continuations are climbed through. Returns 0 once section
        /// 1 is passed, because slot 0's blank element matches none of those kinds.
        /// </summary>
        public static int buscarDerivacionAnterior(int tramoOrigen)
        {
            int resultado;
            string l = "";
            resultado = 0;
            while (tramoOrigen > 0 && resultado == 0)
            {
                l = miTabla.tramo[miTabla.tramo[tramoOrigen].Tram_ant].elm[miTabla.tramo[miTabla.tramo[tramoOrigen].Tram_ant].num_elm].tipo;
                if (l == "T" || l == "ds" || l == "dd")
                {
                    resultado = miTabla.tramo[tramoOrigen].Tram_ant;
                }
                else
                {
                    tramoOrigen = miTabla.tramo[tramoOrigen].Tram_ant;
                }
            }
            return resultado;
        }

        /// <summary>
        /// Finds the section where drawing ended, which becomes tramoActual once the network is
        /// complete. It starts from the nearest branching ancestor of the highest-index section and
        /// takes the last member of that branch's group. It climbs through groups whose last member
        /// it is already on, then follows first children down to a section without children.
        /// Example: with a "T" on section 1 to sections 2 and 3 and numTramos 3, the ancestor is 1
        /// and its group's last member is 3. The climb ends at 0, and 3 has no child, so 3 is
        /// returned.
        /// </summary>
        public static int buscarUltimoTramoDibujado()
        {
            int tentativo = FuncionesGraficos.miTabla.numTramos;
            int retorno, terminando;

            retorno = FuncionesGraficos.buscarDerivacionAnterior(tentativo);
            // The first child of that branch plus the group size minus one gives the last member:
            // +2 for "dd", +1 for "ds" and "T".
            terminando = buscarTramoSiguiente(retorno);
            switch (miTabla.tramo[retorno].elm[miTabla.tramo[retorno].num_elm].tipo)
            {
                case "dd":
                    terminando = terminando + 2;
                    break;
                case "ds":
                    terminando = terminando + 1;
                    break;
                case "T":
                    terminando = terminando + 1;
                    break;
                default:
                    break;
            }
            retorno = terminando;
            // A last member hands over to the next branching ancestor. Any other member jumps to
            // its group's last member, which is remembered.
            while (terminando > 0)
            {
                if (terminando == miTabla.tramo[terminando].ult_deriv)
                {
                    terminando = FuncionesGraficos.buscarDerivacionAnterior(terminando);
                }
                else
                {
                    terminando = miTabla.tramo[terminando].ult_deriv;
                    retorno = terminando;
                }
            }
            // Follows first children until none is left; tentativo keeps the last section reached.
            int malasEstrellas = 0;
            while (malasEstrellas == 0)
            {
                if (retorno != 0)
                {
                    tentativo = retorno;
                    retorno = FuncionesGraficos.buscarTramoSiguiente(retorno);
                }
                else
                {
                    malasEstrellas = 1;
                }
            }
            return tentativo;
        }

        /// <summary>
        /// Returns the highest index among the sections that descend from tramoOrigen, found by
        /// walking each section's parent chain, or 0 when none does.
        /// </summary>
        public static int buscarTramoMasAlto(int tramoOrigen)
        {
            int i, j;
            int retorno = 0;
            for (i = 1; i <= miTabla.numTramos; i++)
            {
                j = i;
                while (miTabla.tramo[j].Tram_ant > 0)
                {
                    if (miTabla.tramo[j].Tram_ant == tramoOrigen)
                    {
                        if (i > retorno)
                        {
                            retorno = i;
                        }
                        // Setting j to 1 ends the walk, because section 1 has parent 0.
                        j = 1;
                    }
                    else
                    {
                        j = miTabla.tramo[j].Tram_ant;
                    }
                }
            }
            return retorno;

        }

        /// <summary>
        /// Empties or removes section tramoAModificar and rewires the table. With incluido 0 the
        /// section keeps its place, loses all its elements, reopens and becomes current again. With
        /// incluido 1 it leaves the table: the parent's branching element is downgraded, later
        /// sections move down over the freed slots, indices are adjusted, the tail is wiped and the
        /// summary is rebuilt. A diffuser that ends the section is first subtracted from the
        /// counts. The picture is then repainted and the change flag set.
        /// </summary>
        public static void modificarRed(int tramoAModificar, int incluido, PictureBox dibujo, Graphics miGrafico)
        {
            int i, ultimo, x, eliminados = 0, suplemento_eliminados = 0, no_abandonados = 0, error_eliminados = 0, tramoSiguiente, getActiu, actu_actiu;

            tramoSiguiente = 0; getActiu = 0; error_eliminados = 0;

            // Last member of the removed section's group; the index tests below compare against
            // it.
            ultimo = FuncionesGraficos.miTabla.tramo[tramoAModificar].ult_deriv;
            // A diffuser leaving the network lowers the diffuser count and, outside equal-flow
            // mode, lowers Q_total by its flow.
            if (miTabla.tramo[tramoAModificar].elm[miTabla.tramo[tramoAModificar].num_elm].tipo == "difussor")
            {
                FuncionesGraficos.miTabla.num_difussors = FuncionesGraficos.miTabla.num_difussors - 1;
                if (Constantes.MateixCabalTotsElsDifussors == 0)
                {
                    FuncionesGraficos.miTabla.Q_total = FuncionesGraficos.miTabla.Q_total - FuncionesGraficos.miTabla.tramo[tramoAModificar].elm[FuncionesGraficos.miTabla.tramo[tramoAModificar].num_elm].Magnitud;
                }
            }
            tramoSiguiente = FuncionesGraficos.buscarTramoSiguiente(tramoAModificar);

            if (no_abandonados == 0)
            {
                // The handled range starts and ends at the section itself.
                no_abandonados = tramoAModificar; x = tramoAModificar;
            }
            else
            {
                x = FuncionesGraficos.buscarDerivacionSiguiente(tramoAModificar) - 1;
                if (x == -1)
                {
                    x = FuncionesGraficos.miTabla.numTramos;
                }
                for (i = no_abandonados; i <= x; i++)
                {
                    eliminados = eliminados + 1;
                    if (FuncionesGraficos.miTabla.tramo[i].elm[FuncionesGraficos.miTabla.tramo[i].num_elm].tipo == "difussor")
                    {
                        FuncionesGraficos.miTabla.num_difussors = FuncionesGraficos.miTabla.num_difussors - 1;
                        if (Constantes.MateixCabalTotsElsDifussors == 0)
                        {
                            FuncionesGraficos.miTabla.Q_total = FuncionesGraficos.miTabla.Q_total - FuncionesGraficos.miTabla.tramo[i].elm[FuncionesGraficos.miTabla.tramo[i].num_elm].Magnitud;
                        }
                    }
                }
            }
            switch (incluido)
            {
                // Empty in place: the section stays in the table and in its group.
                case 0:                            //No reincluir
                    tramoSiguiente = tramoAModificar;
                    getActiu = tramoAModificar - 1;
                    // Every slot from 0 to MAX_ELEMENTOS-1 is blanked, so the emptied section
                    // holds no stale data.
                    FuncionesGraficos.miTabla.tramo[tramoAModificar].num_elm = 0;
                    FuncionesGraficos.miTabla.tramo[tramoAModificar].cerrado = 0;
                    for (int j = 0; j < Constantes.MAX_ELEMENTOS; j++)
                    {
                        FuncionesGraficos.miTabla.tramo[tramoAModificar].elm[j].angle_abs = 0;
                        FuncionesGraficos.miTabla.tramo[tramoAModificar].elm[j].angle_rel = 0;
                        FuncionesGraficos.miTabla.tramo[tramoAModificar].elm[j].Magnitud = 0;
                        FuncionesGraficos.miTabla.tramo[tramoAModificar].elm[j].Magnitud2 = 0;
                        FuncionesGraficos.miTabla.tramo[tramoAModificar].elm[j].tipo = "";
                        FuncionesGraficos.miTabla.tramo[tramoAModificar].elm[j].X = 0;
                        FuncionesGraficos.miTabla.tramo[tramoAModificar].elm[j].Y = 0;
                    }

                    break;
                // Remove: the section leaves the table, and the parent's closing element is
                // adapted to the smaller group.
                case 1:                                       //Reincluir
                    tramoSiguiente = FuncionesGraficos.miTabla.tramo[tramoAModificar].ult_deriv + 1;
                    getActiu = no_abandonados - 1;
                    int anterior = FuncionesGraficos.miTabla.tramo[tramoAModificar].Tram_ant;
                    // The parent's last element is the branch or diffuser that created the group,
                    // and its kind decides how the group is reduced.
                    switch (FuncionesGraficos.miTabla.tramo[anterior].elm[FuncionesGraficos.miTabla.tramo[anterior].num_elm].tipo)
                    {
                        // A three-member group loses one member. Removing the last member leaves a
                        // "ds". Removing the middle one leaves a "ds" with its angle negated and
                        // moves the last member into the freed slot. Removing the first leaves a
                        // "T" and moves the other two down one slot.
                        case "dd":
                            suplemento_eliminados = 1;
                            eliminados = eliminados + suplemento_eliminados;
                            actu_actiu = 1;
                            actu_actiu = FuncionesGraficos.miTabla.tramo[tramoAModificar].ult_deriv;
                            int malaEstrella, quitarAdelante;
                            malaEstrella = FuncionesGraficos.miTabla.tramo[tramoAModificar].ult_deriv - 1;
                            quitarAdelante = FuncionesGraficos.miTabla.tramo[tramoAModificar].ult_deriv - 2;
                            if (tramoAModificar == actu_actiu)
                            {
                                FuncionesGraficos.miTabla.tramo[anterior].elm[FuncionesGraficos.miTabla.tramo[anterior].num_elm].tipo = "ds";
                            }
                            else
                            {
                                if (tramoAModificar == malaEstrella)
                                {
                                    FuncionesGraficos.miTabla.tramo[anterior].elm[FuncionesGraficos.miTabla.tramo[anterior].num_elm].tipo = "ds";
                                    FuncionesGraficos.miTabla.tramo[anterior].elm[FuncionesGraficos.miTabla.tramo[anterior].num_elm].angle_rel = -FuncionesGraficos.miTabla.tramo[anterior].elm[FuncionesGraficos.miTabla.tramo[anterior].num_elm].angle_rel;
                                    FuncionesGraficos.miTabla.tramo[tramoAModificar] = FuncionesGraficos.miTabla.tramo[tramoAModificar + 1];
                                    if (no_abandonados == tramoAModificar && no_abandonados < FuncionesGraficos.miTabla.tramo[tramoAModificar].ult_deriv)
                                    {
                                        error_eliminados = 1;
                                    }
                                }
                                else
                                {
                                    if (tramoAModificar == quitarAdelante)
                                    {
                                        FuncionesGraficos.miTabla.tramo[anterior].elm[FuncionesGraficos.miTabla.tramo[anterior].num_elm].tipo = "T";
                                        FuncionesGraficos.miTabla.tramo[tramoAModificar] = FuncionesGraficos.miTabla.tramo[tramoAModificar + 1];
                                        FuncionesGraficos.miTabla.tramo[tramoAModificar + 1] = FuncionesGraficos.miTabla.tramo[tramoAModificar + 2];
                                        if (no_abandonados == tramoAModificar && no_abandonados < FuncionesGraficos.miTabla.tramo[tramoAModificar].ult_deriv)
                                        {
                                            error_eliminados = 2;
                                        }
                                    }
                                }
                            }
                            // The three former members, ultimo-2 to ultimo, now point one slot
                            // lower for their last member.
                            for (i = ultimo - 2; i <= ultimo; i++)
                            {
                                FuncionesGraficos.miTabla.tramo[i].ult_deriv = FuncionesGraficos.miTabla.tramo[i].ult_deriv - suplemento_eliminados;
                            }
                            for (i = ultimo + 1; i <= FuncionesGraficos.miTabla.numTramos; i++)
                            {
                                if (FuncionesGraficos.miTabla.tramo[i].Tram_ant == ultimo || FuncionesGraficos.miTabla.tramo[i].Tram_ant == ultimo - 1 || FuncionesGraficos.miTabla.tramo[i].Tram_ant == ultimo - 2)
                                {
                                    // 3 + tramoAModificar - ultimo is 3 when the last member went,
                                    // so nothing changes. It is 1 when the first member went, so
                                    // every child group's parent index drops by one. It is 2 when
                                    // the middle member went, so only children of the old last
                                    // member, now one slot lower, are renumbered.
                                    switch (3 + tramoAModificar - ultimo)
                                    {
                                        case 3:
                                            break;
                                        case 1:
                                            FuncionesGraficos.miTabla.tramo[i].Tram_ant = FuncionesGraficos.miTabla.tramo[i].Tram_ant - 1;
                                            break;
                                        case 2:
                                            if ((3 + FuncionesGraficos.miTabla.tramo[i].Tram_ant - ultimo) == 3)
                                            {
                                                FuncionesGraficos.miTabla.tramo[i].Tram_ant = FuncionesGraficos.miTabla.tramo[i].Tram_ant - 1;
                                            }
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                            break;
                        // A two-member group collapses entirely into the parent.
                        case "ds":
                            suplemento_eliminados = 2;
                            eliminados = eliminados + suplemento_eliminados;
                            // The branch (the last member) went. The straight member's first
                            // element length is added to the parent's tube before the "ds", and
                            // the straight member's remaining elements overwrite the parent from
                            // the "ds" slot onward. Example: a parent with 3 elements ("ds" at 3)
                            // and a straight member with 4 ends with 3 + 4 - 2 = 5 elements: its
                            // own first two, then the member's elements 2 to 4.
                            if (tramoAModificar == FuncionesGraficos.miTabla.tramo[tramoAModificar].ult_deriv)
                            {
                                actu_actiu = tramoAModificar - 1;
                                FuncionesGraficos.miTabla.tramo[anterior].elm[FuncionesGraficos.miTabla.tramo[anterior].num_elm - 1].Magnitud = FuncionesGraficos.miTabla.tramo[anterior].elm[FuncionesGraficos.miTabla.tramo[anterior].num_elm - 1].Magnitud + FuncionesGraficos.miTabla.tramo[actu_actiu].elm[1].Magnitud;
                                for (i = 0; i <= (FuncionesGraficos.miTabla.tramo[actu_actiu].num_elm - 1); i++)
                                {
                                    FuncionesGraficos.miTabla.tramo[anterior].elm[FuncionesGraficos.miTabla.tramo[anterior].num_elm + i] = FuncionesGraficos.miTabla.tramo[actu_actiu].elm[2 + i];
                                }
                                FuncionesGraficos.miTabla.tramo[anterior].num_elm = FuncionesGraficos.miTabla.tramo[anterior].num_elm + FuncionesGraficos.miTabla.tramo[actu_actiu].num_elm - 2;
                            }
                            else
                            {
                                // The straight member went. The "ds" becomes a "colze" turned by
                                // the old branch angle, with a length of 30% of the element before
                                // it and Magnitud2 of 1.5. All of the branch member's elements are
                                // then appended after it.
                                actu_actiu = tramoAModificar + 1;
                                FuncionesGraficos.miTabla.tramo[anterior].elm[FuncionesGraficos.miTabla.tramo[anterior].num_elm].tipo = "colze";
                                FuncionesGraficos.miTabla.tramo[anterior].elm[FuncionesGraficos.miTabla.tramo[anterior].num_elm].angle_abs = FuncionesMatematicas.vueltaEntera(FuncionesGraficos.miTabla.tramo[anterior].elm[FuncionesGraficos.miTabla.tramo[anterior].num_elm - 1].angle_abs + FuncionesGraficos.miTabla.tramo[anterior].elm[FuncionesGraficos.miTabla.tramo[anterior].num_elm].angle_rel);
                                FuncionesGraficos.miTabla.tramo[anterior].elm[FuncionesGraficos.miTabla.tramo[anterior].num_elm].Magnitud = Convert.ToSingle(0.3 * FuncionesGraficos.miTabla.tramo[anterior].elm[FuncionesGraficos.miTabla.tramo[anterior].num_elm - 1].Magnitud);
                                FuncionesGraficos.miTabla.tramo[anterior].elm[FuncionesGraficos.miTabla.tramo[anterior].num_elm].Magnitud2 = 1.5f;
                                for (i = 1; i <= FuncionesGraficos.miTabla.tramo[actu_actiu].num_elm; i++)
                                {
                                    FuncionesGraficos.miTabla.tramo[anterior].elm[FuncionesGraficos.miTabla.tramo[anterior].num_elm + i] = FuncionesGraficos.miTabla.tramo[actu_actiu].elm[i];
                                }
                                FuncionesGraficos.miTabla.tramo[anterior].num_elm = FuncionesGraficos.miTabla.tramo[anterior].num_elm + FuncionesGraficos.miTabla.tramo[actu_actiu].num_elm;
                                if (no_abandonados == tramoAModificar && no_abandonados < FuncionesGraficos.miTabla.tramo[tramoAModificar].ult_deriv)
                                {
                                    error_eliminados = 1;
                                }
                            }
                            // Child groups of either member now hang from the parent that absorbed
                            // those members.
                            for (i = ultimo + 1; i <= FuncionesGraficos.miTabla.numTramos; i++)
                            {
                                if (FuncionesGraficos.miTabla.tramo[i].Tram_ant == ultimo || FuncionesGraficos.miTabla.tramo[i].Tram_ant == ultimo - 1)
                                {
                                    FuncionesGraficos.miTabla.tramo[i].Tram_ant = FuncionesGraficos.miTabla.tramo[ultimo].Tram_ant;
                                }
                            }
                            break;
                        // Same collapse for a "T": the surviving member's elements follow a new
                        // "colze". When the first member went, the angle is negated so the turn
                        // points toward the second member's side.
                        case "T":
                            suplemento_eliminados = 2;
                            eliminados = eliminados + suplemento_eliminados;
                            if (tramoAModificar == FuncionesGraficos.miTabla.tramo[tramoAModificar].ult_deriv)
                            {
                                actu_actiu = tramoAModificar - 1;
                            }
                            else
                            {
                                actu_actiu = tramoAModificar + 1;
                                FuncionesGraficos.miTabla.tramo[anterior].elm[FuncionesGraficos.miTabla.tramo[anterior].num_elm].angle_rel = -FuncionesGraficos.miTabla.tramo[anterior].elm[FuncionesGraficos.miTabla.tramo[anterior].num_elm].angle_rel;
                                if (no_abandonados == tramoAModificar && no_abandonados < FuncionesGraficos.miTabla.tramo[tramoAModificar].ult_deriv)
                                {
                                    error_eliminados = 1;
                                }
                            }
                            FuncionesGraficos.miTabla.tramo[anterior].elm[FuncionesGraficos.miTabla.tramo[anterior].num_elm].tipo = "colze";
                            FuncionesGraficos.miTabla.tramo[anterior].elm[FuncionesGraficos.miTabla.tramo[anterior].num_elm].angle_abs = FuncionesMatematicas.vueltaEntera(FuncionesGraficos.miTabla.tramo[anterior].elm[FuncionesGraficos.miTabla.tramo[anterior].num_elm - 1].angle_abs + FuncionesGraficos.miTabla.tramo[anterior].elm[FuncionesGraficos.miTabla.tramo[anterior].num_elm].angle_rel);
                            FuncionesGraficos.miTabla.tramo[anterior].elm[FuncionesGraficos.miTabla.tramo[anterior].num_elm].Magnitud = Convert.ToSingle(0.3 * FuncionesGraficos.miTabla.tramo[anterior].elm[FuncionesGraficos.miTabla.tramo[anterior].num_elm - 1].Magnitud);
                            FuncionesGraficos.miTabla.tramo[anterior].elm[FuncionesGraficos.miTabla.tramo[anterior].num_elm].Magnitud2 = 1.5f;
                            for (i = 1; i <= FuncionesGraficos.miTabla.tramo[actu_actiu].num_elm; i++)
                            {
                                FuncionesGraficos.miTabla.tramo[anterior].elm[miTabla.tramo[anterior].num_elm + i] = FuncionesGraficos.miTabla.tramo[actu_actiu].elm[i];
                            }
                            FuncionesGraficos.miTabla.tramo[anterior].num_elm = FuncionesGraficos.miTabla.tramo[anterior].num_elm + FuncionesGraficos.miTabla.tramo[actu_actiu].num_elm;
                            for (i = ultimo + 1; i <= FuncionesGraficos.miTabla.numTramos; i++)
                            {
                                if (FuncionesGraficos.miTabla.tramo[i].Tram_ant == ultimo || FuncionesGraficos.miTabla.tramo[i].Tram_ant == ultimo - 1)
                                {
                                    FuncionesGraficos.miTabla.tramo[i].Tram_ant = FuncionesGraficos.miTabla.tramo[ultimo].Tram_ant;
                                }
                            }
                            break;
                        case "difussor":
                            // A continuing diffuser becomes final: angle_rel 1 is the same mark
                            // dibujarDifusor stores for ultimo 1.
                            FuncionesGraficos.miTabla.tramo[anterior].elm[FuncionesGraficos.miTabla.tramo[anterior].num_elm].angle_rel = 1;
                            suplemento_eliminados = 1;
                            eliminados = eliminados + suplemento_eliminados;
                            break;
                        // Any other parent kind: only the section itself is removed.
                        default:
                            eliminados = eliminados + 1;
                            break;
                    }
                    for (i = tramoSiguiente; i <= x; i++)
                    {
                        if (FuncionesGraficos.miTabla.tramo[i].Tram_ant > ultimo)
                        {
                            FuncionesGraficos.miTabla.tramo[i].Tram_ant = FuncionesGraficos.miTabla.tramo[i].Tram_ant - suplemento_eliminados;
                        }
                        FuncionesGraficos.miTabla.tramo[i].ult_deriv = FuncionesGraficos.miTabla.tramo[i].ult_deriv - suplemento_eliminados;
                        FuncionesGraficos.miTabla.tramo[i - suplemento_eliminados] = FuncionesGraficos.miTabla.tramo[i];
                    }
                    // Sections after the handled range move down by eliminados, along with their
                    // sibling and parent indices. error_eliminados skips members that were already
                    // moved into place inside the group.
                    if (x + 1 + error_eliminados > getActiu)
                    {
                        for (i = x + 1 + error_eliminados; i <= FuncionesGraficos.miTabla.numTramos; i++)
                        {
                            if (FuncionesGraficos.miTabla.tramo[i].Tram_ant > ultimo)
                            {
                                FuncionesGraficos.miTabla.tramo[i].Tram_ant = FuncionesGraficos.miTabla.tramo[i].Tram_ant - eliminados;
                            }
                            FuncionesGraficos.miTabla.tramo[i].ult_deriv = FuncionesGraficos.miTabla.tramo[i].ult_deriv - eliminados;
                            FuncionesGraficos.miTabla.tramo[i - eliminados] = FuncionesGraficos.miTabla.tramo[i];
                        }
                    }
                    break;
                default:
                    break;
            }
            // The top slots that are no longer used are wiped, elements included.
            for (i = FuncionesGraficos.miTabla.numTramos - eliminados + 1; i <= miTabla.numTramos; i++)
            {
                FuncionesGraficos.miTabla.tramo[i].elm = new elementoDeTramo[Constantes.MAX_ELEMENTOS];
                FuncionesGraficos.miTabla.tramo[i].angulo_abs = 0;
                FuncionesGraficos.miTabla.tramo[i].L = 0;
                FuncionesGraficos.miTabla.tramo[i].num_elm = 0;
                FuncionesGraficos.miTabla.tramo[i].cerrado = 0;
                FuncionesGraficos.miTabla.tramo[i].Tram_ant = 0;
                FuncionesGraficos.miTabla.tramo[i].ult_deriv = 0;
                FuncionesGraficos.miTabla.tramo[i].X = 0;
                FuncionesGraficos.miTabla.tramo[i].Y = 0;
                for (int j = 0; j < Constantes.MAX_ELEMENTOS; j++)
                {
                    FuncionesGraficos.miTabla.tramo[i].elm[j].angle_abs = 0;
                    FuncionesGraficos.miTabla.tramo[i].elm[j].angle_rel = 0;
                    FuncionesGraficos.miTabla.tramo[i].elm[j].Magnitud = 0;
                    FuncionesGraficos.miTabla.tramo[i].elm[j].Magnitud2 = 0;
                    FuncionesGraficos.miTabla.tramo[i].elm[j].tipo = "";
                    FuncionesGraficos.miTabla.tramo[i].elm[j].X = 0;
                    FuncionesGraficos.miTabla.tramo[i].elm[j].Y = 0;
                }
            }
            FuncionesGraficos.miTabla.numTramos = FuncionesGraficos.miTabla.numTramos - eliminados;
            // The next group will go after the last remaining section.
            FuncionesGraficos.miTabla.propera_deriv = FuncionesGraficos.miTabla.numTramos + 1;

            switch (incluido)
            {
                case 0:
                    FuncionesGraficos.miTabla.tramoActual = tramoAModificar;
                    // The emptied section is current again, and its last-drawn kind is taken from
                    // its parent's closing element, as when its stub was first opened.
                    FuncionesGraficos.miTabla.ultim_dibuixat = FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].Tram_ant].elm[FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].Tram_ant].num_elm].tipo;
                    break;
                case 1:
                    // Removing section 1 leaves only the fan, re-anchored as in inicializarTabla.
                    if (tramoAModificar == 1)
                    {
                        FuncionesGraficos.miTabla.numTramos = 1;
                        FuncionesGraficos.miTabla.tramoActual = 1;
                        FuncionesGraficos.miTabla.propera_deriv = 2;
                        FuncionesGraficos.miTabla.tramo[1].X = Convert.ToInt16(dibujo.Width * 0.1 + 1);
                        FuncionesGraficos.miTabla.tramo[1].Y = dibujo.Height / 2;
                        FuncionesGraficos.miTabla.ultim_dibuixat = "";
                    }
                    else
                    {
                        // Otherwise the network counts as finished again, with the last drawn
                        // section selected.
                        FuncionesGraficos.miTabla.tramoActual = FuncionesGraficos.buscarUltimoTramoDibujado();
                        FuncionesGraficos.miTabla.ultim_dibuixat = "ultim";
                    }
                    if (Constantes.MateixCabalTotsElsDifussors == 1)
                    {
                        FuncionesGraficos.repartirCaudalDifusor();
                    }
                    FuncionesGraficos.llenarResumen();
                    break;
                default:
                    break;
            }
            // Cleared before the repaint so that removed sections disappear.
            miGrafico.Clear(Color.White);
            FuncionesGraficos.dibujarTablaDeTramos(0, dibujo, 0f, 0f, miGrafico);
            Constantes.Hi_ha_canvis = true;
        }
        /// <summary>
        /// Makes room for a sibling group just opened at the current section when another group
        /// already sits at propera_deriv. x, the first section of the next group, comes from
        /// buscarDerivacionSiguiente. Sections x to numTramos minus shift move up by shift,
        /// starting from the top. Their ult_deriv values, and any parent index beyond the current
        /// group, rise by shift. Slots x to x+shift-1 are wiped and propera_deriv becomes x.
        /// numTramos must already include the new sections. Example: x = 4, a new numTramos of 7
        /// and a "T" move sections 5 and 4 to 7 and 6, clear slots 4 and 5, and leave the new
        /// children to be written there.
        /// </summary>
        public static void reordenarTablaDeTramos(PictureBox dibujo, Graphics miGrafico)
        {
            /*Cuando se dibuja un difusor o una derivación después de algún tramo de conducto, la lista de derivaciones cambia
            ya que las del principio me han desplazar el espacio que ocupan (3 espacios en el caso de dos derivaciones, 
            dos en el caso de derivación doble o simple y 1 en el resto de casos)*/
            int i, x, shift;
            shift = 0;
            // 0 means no later group exists, so nothing has to move and propera_deriv is left as
            // it is.
            x = FuncionesGraficos.buscarDerivacionSiguiente(FuncionesGraficos.miTabla.tramoActual);
            if (x > 0)
            {
                switch (miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].elm[FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].num_elm].tipo)
                {
                    case "dd":
                        shift = 3;
                        break;
                    case "ds":
                        shift = 2;
                        break;
                    case "T":
                        shift = 2;
                        break;
                    // A final diffuser (angle_rel not 0) opens nothing, so shift stays 0.
                    case "difussor":
                        if (miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].elm[FuncionesGraficos.miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].num_elm].angle_rel == 0)
                        {
                            shift = 1;
                        }
                        break;
                    default:
                        shift = 0;
                        break;
                }
                for (i = FuncionesGraficos.miTabla.numTramos - shift; i >= x; i--)
                {
                    // Parent indices inside or before the current group keep their value; only
                    // indices beyond the group move.
                    if (miTabla.tramo[i].Tram_ant > miTabla.tramo[FuncionesGraficos.miTabla.tramoActual].ult_deriv)
                    {
                        miTabla.tramo[i].Tram_ant = FuncionesGraficos.miTabla.tramo[i].Tram_ant + shift;
                    }
                    FuncionesGraficos.miTabla.tramo[i].ult_deriv = FuncionesGraficos.miTabla.tramo[i].ult_deriv + shift;
                    // Moved from the top down, so each slot is copied before it is overwritten.
                    FuncionesGraficos.miTabla.tramo[i + shift] = FuncionesGraficos.miTabla.tramo[i];
                }
                for (i = x; i <= x + shift - 1; i++)
                {
                    FuncionesGraficos.miTabla.tramo[i].elm = new elementoDeTramo[Constantes.MAX_ELEMENTOS];
                    FuncionesGraficos.miTabla.tramo[i].angulo_abs = 0;
                    FuncionesGraficos.miTabla.tramo[i].L = 0;
                    FuncionesGraficos.miTabla.tramo[i].num_elm = 0;
                    FuncionesGraficos.miTabla.tramo[i].cerrado = 0;
                    FuncionesGraficos.miTabla.tramo[i].Tram_ant = 0;
                    FuncionesGraficos.miTabla.tramo[i].ult_deriv = 0;
                    FuncionesGraficos.miTabla.tramo[i].X = 0;
                    FuncionesGraficos.miTabla.tramo[i].Y = 0;
                    for (int j = 0; j < Constantes.MAX_ELEMENTOS; j++)
                    {
                        FuncionesGraficos.miTabla.tramo[i].elm[j].angle_abs = 0;
                        FuncionesGraficos.miTabla.tramo[i].elm[j].angle_rel = 0;
                        FuncionesGraficos.miTabla.tramo[i].elm[j].Magnitud = 0;
                        FuncionesGraficos.miTabla.tramo[i].elm[j].Magnitud2 = 0;
                        FuncionesGraficos.miTabla.tramo[i].elm[j].tipo = "";
                        FuncionesGraficos.miTabla.tramo[i].elm[j].X = 0;
                        FuncionesGraficos.miTabla.tramo[i].elm[j].Y = 0;
                    }
                }
                FuncionesGraficos.miTabla.propera_deriv = x;
                // The moved sections are repainted immediately.
                miGrafico.Clear(Color.White);
                FuncionesGraficos.dibujarTablaDeTramos(0, dibujo, 0f, 0f, miGrafico);
            }
        }

        /// <summary>
        /// Copies diffuser data edited in a grid into the table. Each row from 1 onward holds a
        /// section number, flow, pressure and model. The flow replaces the Magnitud of that
        /// section's last element, and the pressure, times a unit factor, replaces its Magnitud2;
        /// both also go into tablaDifusores. The unit factor is Constantes.FactorConversioMMCA for
        /// unidad 0 and 1 for any other value. Q_total is then set to nuevoCaudalTotal. If the
        /// network is finished, flows are shared out again in equal-flow mode and resumen is
        /// rebuilt.
        /// </summary>
        public static void cambiarCaudal(int unidad, float nuevoCaudalTotal,DataGridView unaTabla)
        {
            float factorConversioCabal = 1;
            switch (unidad)
            {
                case 0:
                    factorConversioCabal = Convert.ToSingle(Tortavel.Constantes.FactorConversioMMCA);
                    break;
                case 1:
                    factorConversioCabal = 1;
                    break;
                default:
                    break;
            }
            // Starts at row 1, so row 0 of the grid is never read.
            for (int i = 1; i <= unaTabla.RowCount - 1; i++)
            {
                // The section number in column 0 selects the entry in both tables, and that
                // section's last element is treated as its diffuser.
                DataGridViewCell miCelda = unaTabla[0, i];
                int numTram = Convert.ToInt32( miCelda.Value);
                miCelda = unaTabla[1, i];
                FuncionesGraficos.miTabla.tramo[numTram].elm[FuncionesGraficos.miTabla.tramo[numTram].num_elm].Magnitud = Convert.ToSingle(miCelda.Value);
                FuncionesGraficos.tablaDifusores[numTram].caudalDifusor = Convert.ToSingle(miCelda.Value);
                miCelda = unaTabla[2, i];
                FuncionesGraficos.miTabla.tramo[numTram].elm[FuncionesGraficos.miTabla.tramo[numTram].num_elm].Magnitud2 = Convert.ToSingle(miCelda.Value)*factorConversioCabal;
                FuncionesGraficos.tablaDifusores[numTram].presionDifusor = Convert.ToSingle(miCelda.Value)* factorConversioCabal;
                miCelda = unaTabla[3, i];
                // ToString is called on the cell value, so column 3 must hold a value.
                FuncionesGraficos.tablaDifusores[numTram].modeloDifusor = miCelda.Value.ToString();
                // An undefined model gets -1 for regADifusor and regBDifusor and regulation values
                // 1,0,0,0.
                if (FuncionesGraficos.tablaDifusores[numTram].modeloDifusor == "NO DEF")
                {
                    FuncionesGraficos.tablaDifusores[numTram].regADifusor = -1;
                    FuncionesGraficos.tablaDifusores[numTram].regBDifusor = -1;
                    FuncionesGraficos.tablaDifusores[numTram].regulDifusor[0] = 1;
                    FuncionesGraficos.tablaDifusores[numTram].regulDifusor[1] = 0;
                    FuncionesGraficos.tablaDifusores[numTram].regulDifusor[2] = 0;
                    FuncionesGraficos.tablaDifusores[numTram].regulDifusor[3] = 0;
                }
            }
            // Q_total is replaced outright by the value given, independent of the per-row flows.
            FuncionesGraficos.miTabla.Q_total = nuevoCaudalTotal;
            if (miTabla.ultim_dibuixat == "ultim")
            {
                if (Constantes.MateixCabalTotsElsDifussors == 1)
                {
                    FuncionesGraficos.repartirCaudalDifusor();
                }
                FuncionesGraficos.llenarResumen();
            }
        }
    }
}
