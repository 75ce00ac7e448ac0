/*
 * Static storage that any code can read or change without an instance; DK is fixed at 7 by 13, so
 * its indexes run 0–6 and 0–12.
 */
namespace Tortavel
{
    class Modulo7
    {
        public static double[,] DK = new double[7, 13];
        public static double altura;
        public static int lim;
        public static int tac;
        public static string proj1;
        public static int obrxarxa;
        public static float p_estatica_vent;
        public static float p_estatica_dif;
        public static int opc;
        public static double radidi;
    }
}
