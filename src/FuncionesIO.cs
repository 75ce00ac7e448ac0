/*
 * Opciones de cálculo por defecto y ficheros de la red de conductos. Obrir_Opcions_Predeterminades
 * vuelve a poner en Constantes las opciones de una red nueva. Guardar_Xarxa y Obrir_Xarxa escriben
 * y leen en XML todo lo que el dibujo y el cálculo necesitan: la tabla de tramos (miTabla), el
 * resumen, la tabla de difusores, la posición del ventilador, las opciones de cálculo y los datos
 * del proyecto y del cliente. Guardar o abrir deja la red sin cambios pendientes (Hi_ha_canvis).
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Tortavel
{
    /// <summary>
    /// Contenido de un fichero de red de conductos.
    /// </summary>
    public class XarxaDeConductos
    {
        public FuncionesGraficos.tablaDeTramos miTabla;
        public FuncionesGraficos.resumenTramos[] resumen;
        public FuncionesGraficos.datosDifusor[] tablaDifusores;
        public int posicionVentilador;
        public double v_ini, H_max, Q_optim, ConvertirAUnitatActual, gruix_material, rug;
        public int Conductes, Metode_de_Calcul, CoefSingAUtilitzar, Arrodonit, Cabal_optim, MateixCabalTotsElsDifussors, VeurePerduaCarregaDifussors, Unitats;
        public string material_actual, Proj, Descripcion_project;
        public Cliente miCliente;
    }

    public static class FuncionesIO
    {
        /// <summary>
        /// Fichero de la red actual; vacío mientras no se ha guardado ni abierto ninguno.
        /// </summary>
        public static string nomFitxer = "";

        /// <summary>
        /// Opciones de cálculo de una red nueva: sin velocidad inicial ni altura máxima, conductos
        /// rectangulares, pérdida de carga constante con pérdidas singulares, sin redondeo, sin
        /// material y presiones en Pa.
        /// </summary>
        public static void Obrir_Opcions_Predeterminades(MDIform1 mdiform1)
        {
            Constantes.v_ini = 0;
            Constantes.H_max = 0;
            Constantes.Conductes = 1;
            Constantes.Metode_de_Calcul = 1;
            Constantes.CoefSingAUtilitzar = 2;
            Constantes.Arrodonit = 0;
            Constantes.Cabal_optim = 0;
            Constantes.Q_optim = 0;
            Constantes.VeurePerduaCarregaDifussors = 0;
            Constantes.Unitats = 1;
            Constantes.ConvertirAUnitatActual = 1;
            Constantes.material_actual = "";
            Constantes.gruix_material = 0;
            Constantes.rug = 0.09;
            nomFitxer = "";
            //sin altura máxima el menú vuelve a su texto inicial (Resultats lo cambia)
            mdiform1.definirAlturaMáximaDeLosConductosRectangularesToolStripMenuItem.Text = "Definir altura máxima de los conductos rectangulares";
        }

        public static void Guardar_Xarxa(string fitxer)
        {
            XarxaDeConductos xarxa = new XarxaDeConductos();
            xarxa.miTabla = FuncionesGraficos.miTabla;
            xarxa.resumen = FuncionesGraficos.resumen;
            xarxa.tablaDifusores = FuncionesGraficos.tablaDifusores;
            xarxa.posicionVentilador = FuncionesGraficos.posicionVentilador;
            xarxa.v_ini = Constantes.v_ini;
            xarxa.H_max = Constantes.H_max;
            xarxa.Q_optim = Constantes.Q_optim;
            xarxa.ConvertirAUnitatActual = Constantes.ConvertirAUnitatActual;
            xarxa.gruix_material = Constantes.gruix_material;
            xarxa.rug = Constantes.rug;
            xarxa.Conductes = Constantes.Conductes;
            xarxa.Metode_de_Calcul = Constantes.Metode_de_Calcul;
            xarxa.CoefSingAUtilitzar = Constantes.CoefSingAUtilitzar;
            xarxa.Arrodonit = Constantes.Arrodonit;
            xarxa.Cabal_optim = Constantes.Cabal_optim;
            xarxa.MateixCabalTotsElsDifussors = Constantes.MateixCabalTotsElsDifussors;
            xarxa.VeurePerduaCarregaDifussors = Constantes.VeurePerduaCarregaDifussors;
            xarxa.Unitats = Constantes.Unitats;
            xarxa.material_actual = Constantes.material_actual;
            xarxa.Proj = Constantes.Proj;
            xarxa.Descripcion_project = Constantes.Descripcion_project;
            xarxa.miCliente = Constantes.miCliente;

            using (StreamWriter sw = new StreamWriter(fitxer))
            {
                new XmlSerializer(typeof(XarxaDeConductos)).Serialize(sw, xarxa);
            }
            nomFitxer = fitxer;
            Constantes.Hi_ha_canvis = false;
        }

        /// <summary>
        /// Carga la red del fichero y la dibuja en el PictureBox (borrando lo que hubiera).
        /// </summary>
        public static void Obrir_Xarxa(string fitxer, PictureBox dibujo)
        {
            XarxaDeConductos xarxa;
            using (StreamReader sr = new StreamReader(fitxer))
            {
                xarxa = (XarxaDeConductos)new XmlSerializer(typeof(XarxaDeConductos)).Deserialize(sr);
            }
            FuncionesGraficos.miTabla = xarxa.miTabla;
            FuncionesGraficos.resumen = xarxa.resumen;
            FuncionesGraficos.tablaDifusores = xarxa.tablaDifusores;
            FuncionesGraficos.posicionVentilador = xarxa.posicionVentilador;
            Constantes.v_ini = xarxa.v_ini;
            Constantes.H_max = xarxa.H_max;
            Constantes.Q_optim = xarxa.Q_optim;
            Constantes.ConvertirAUnitatActual = xarxa.ConvertirAUnitatActual;
            Constantes.gruix_material = xarxa.gruix_material;
            Constantes.rug = xarxa.rug;
            Constantes.Conductes = xarxa.Conductes;
            Constantes.Metode_de_Calcul = xarxa.Metode_de_Calcul;
            Constantes.CoefSingAUtilitzar = xarxa.CoefSingAUtilitzar;
            Constantes.Arrodonit = xarxa.Arrodonit;
            Constantes.Cabal_optim = xarxa.Cabal_optim;
            Constantes.MateixCabalTotsElsDifussors = xarxa.MateixCabalTotsElsDifussors;
            Constantes.VeurePerduaCarregaDifussors = xarxa.VeurePerduaCarregaDifussors;
            Constantes.Unitats = xarxa.Unitats;
            Constantes.material_actual = xarxa.material_actual;
            Constantes.Proj = xarxa.Proj;
            Constantes.Descripcion_project = xarxa.Descripcion_project;
            Constantes.miCliente = xarxa.miCliente;

            Graphics grafico = Graphics.FromImage(dibujo.Image);
            grafico.Clear(Color.White);
            FuncionesGraficos.dibujarTablaDeTramos(0, dibujo, 0, 0, grafico);
            nomFitxer = fitxer;
            Constantes.Hi_ha_canvis = false;
        }
    }
}
