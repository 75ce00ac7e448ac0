/*
 * Shared constants and the state that the duct network, its calculation and the printouts read.
 * Physical values are in SI units (density kg/m³, viscosity kg/(m·s)); roughness, heights and
 * thicknesses are in mm, as the duct formulas expect. Paths are folders beside the program unless
 * the user setting MainPath names another root.
 */
using System;
using System.Drawing;
using System.IO;

namespace Tortavel
{
    /// <summary>
    /// Datos del cliente que se imprimen en los informes.
    /// </summary>
    public struct Cliente
    {
        public string nom;
        public string Direcció;
        public string Població;
        public string Cp;
        public string Telefon;
        public string Fax;
        public string Referent;
    }

    public static class Constantes
    {
        // Límites de la red: tramos por red y elementos por tramo.
        public const int MAX_TRAMOS = 50;
        public const int MAX_ELEMENTOS = 20;

        // Propiedades del aire y de los conductos.
        public static double pi = Math.PI;
        public static double dens = 1.2;
        public static double visc = 1.8e-5;
        public static double rug = 0.09;
        public static double frp = 0.75;
        public static double precisio = 0.1;
        public static double FactorConversioMMCA = 9.80665;

        public static double mmca2Pascal(double mmca) { return mmca * FactorConversioMMCA; }

        // Opciones de cálculo (FuncionesIO.Obrir_Opcions_Predeterminades y los diálogos las cambian).
        public static double v_ini = 0;
        public static double H_max = 0;
        public static int Conductes = 1;
        public static int Metode_de_Calcul = 1;
        public static int CoefSingAUtilitzar = 2;
        public static int Arrodonit = 0;
        public static int Cabal_optim = 0;
        public static double Q_optim = 0;
        public static int MateixCabalTotsElsDifussors = 0;
        public static int VeurePerduaCarregaDifussors = 0;
        public static int Unitats = 1;
        public static double ConvertirAUnitatActual = 1;
        public static string material_actual = "";
        public static double gruix_material = 0;

        // Dibujo.
        public static float LongitudDelVentilador = 1; // autoescalado: ventilador a 100 px del borde
        public static int Marge_dibuix = 10;
        public static float EscalaInicialX = 1000;
        public static float EscalaInicialY = 800;
        public static Color Color_Malla = Color.White;
        public static Color Color_Optim = Color.LightGreen;
        public static Color Color_Error = Color.LightCoral;

        // Estado del proyecto y de las ventanas.
        public static bool Hi_ha_canvis = false;
        public static bool Xarxa_carregat = false;
        public static bool Resultats_carregat = false;
        public static bool Modif_cell = false;
        public static Resultats resultats;
        public static System.Windows.Forms.Form rectan;
        public static string Proj = "";
        public static string Descripcion_project = "";
        public static double Perdua_dif_actual = 0;
        public static Cliente miCliente;

        // Ruido por debajo del umbral (dB(A)): se muestra como "< umbral".
        public static double UmbralRuido = 20;

        public static string RuidoToStr(double ruido)
        {
            return ruido < UmbralRuido ? "< " + UmbralRuido : string.Format("{0:#0.0}", ruido);
        }

        // Rutas.
        public static string MainPath = Properties.Settings.Default.MainPath != "" ? Properties.Settings.Default.MainPath : AppDomain.CurrentDomain.BaseDirectory;
        public static string PathImages = Path.Combine(MainPath, "Imagenes") + Path.DirectorySeparatorChar;
        public static string PathDirectoryPrint = Path.Combine(MainPath, "Impresion");
        public static string PathFilePrint = Path.Combine(PathDirectoryPrint, "Impresion.pdf");
    }
}
