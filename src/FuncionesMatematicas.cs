/*
 * Math helpers with angles in degrees: trigonometry, base-10 logarithm, wrapping of angles and the
 * distance between two points.
 */
using System;

namespace Tortavel
{
    public static class FuncionesMatematicas
    {
        public static double log10(double x) { return Math.Log10(x); }

        public static double cosD(double grados) { return Math.Cos(grados * Math.PI / 180); }

        public static double sinD(double grados) { return Math.Sin(grados * Math.PI / 180); }

        /// <summary>Ángulo equivalente en [0, 360).</summary>
        public static double vueltaEntera(double grados)
        {
            grados %= 360;
            return grados < 0 ? grados + 360 : grados;
        }

        /// <summary>Un ángulo negativo pasa a su equivalente positivo.</summary>
        public static double anguloPositivo(double grados) { return vueltaEntera(grados); }

        /// <summary>Un ángulo de más de 180 pasa a su equivalente negativo: (-180, 180].</summary>
        public static double anguloNegativo(double grados)
        {
            grados = vueltaEntera(grados);
            return grados > 180 ? grados - 360 : grados;
        }

        public static double modulo(double x1, double y1, double x2, double y2)
        {
            return Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
        }
    }
}
