/*
 * Holds static arrays and values shared with other code, instance fields for layout work, and a
 * helper that turns two end points into a direction angle in radians based on Constantes.pi.
 */
using System;
using static Tortavel.Funciones_IO_v10;

namespace Tortavel
{
    class Modulo4
    {
        public static int borra;
        public static double widthanterior;
        public static double widthinicial;
        public static double relacion;
        /// <summary>
        /// Fixed at 51 entries, so valid indexes run from 0 to 50.
        /// </summary>
        public static double[] p22 = new double[51];
        public static tram[] v_tram2;
        public static fit[] v_fit;
        private int n_trams;
        private double dis;
        private int ultim;
        private int tactual;
        private int c_a;
        private int ttamany;
        private int ftamany;
        private double angulo;
        private double eltax;
        private double deltay;
        private double xi;
        private double yi;
        private double xf;
        private double yf;
        private double xm;
        private double ym;
        private int colze;
        private double xf2;
        private double yf2;
        private double angulo2;
        private int tipo_d;
        private string done;
        private int color;
        private double angulo_sicolze;
        private int cactual;
        private int pas;
        private string numeracio;
        private string re_enumerar;
        private string n_difusors;
        /// <summary>
        /// Gives the direction from (lxi, lyi) to (lxf, lyf). A vertical segment returns plus or
        /// minus Constantes.pi / 2 without further normalising, and two equal points fall into the
        /// minus case.
        /// </summary>
        public double anguloFun(double lxi, double lyi, double lxf, double lyf)
        {
            double functionReturnValue = 0;
            if (lxf == lxi)
            {
                if (lyf > lyi)
                {
                    functionReturnValue = Constantes.pi / 2;
                }
                // puntos horizontales a la derecha
                else
                {
                    functionReturnValue = -Constantes.pi / 2;
                } // puntos horizontales a la izquierda
            }
            else
            {
                // Math.Atan only returns values between minus and plus half of pi, so the two
                // checks below move the result into the correct half-plane: for (0,0) to (-1,1),
                // Atan(-1) = -π/4 becomes 3π/4.
                functionReturnValue = Math.Atan((lyf - lyi) / (lxf - lxi));
                if (functionReturnValue < 0 && lyf > lyi)
                {
                    functionReturnValue = functionReturnValue + Constantes.pi;
                }
                // dos puntos encaja mal el angulo
                if (functionReturnValue > 0 && lyf < lyi)
                {
                    functionReturnValue = functionReturnValue - Constantes.pi;
                } // dos puntosencaja mal el angulo
                if (lyf == lyi && lxf < lxi)
                {
                    functionReturnValue = Constantes.pi;
                }
                // The loop runs at least once. It leaves a positive angle unchanged (2π is
                // subtracted, then added back) but raises a negative one by 2π, so non-vertical
                // results end in [0, 2π): for (0,0) to (1,-1), -π/4 becomes 7π/4.
                do
                {
                    if (functionReturnValue > 0)
                    {
                        functionReturnValue -= 2 * Constantes.pi;
                    }
                    if (functionReturnValue < 0)
                    {
                        functionReturnValue += 2 * Constantes.pi;
                    }
                }
                while (System.Math.Abs(functionReturnValue) > 2 * Constantes.pi);
                // para que el angulo no sea mayor a -360º y 360º
            }

            return functionReturnValue;
        }
        public void arreglarAngulo(ref double angulo)
        {
            do
            {
                if (angulo > 0)
                {
                    angulo -= 2 * Constantes.pi;
                }
                if (angulo < 0)
                {
                    angulo += 2 * Constantes.pi;
                }
            }
            while (Math.Abs(angulo) > 2 * Constantes.pi);
            // para que el angulo no sea mayor a -360º y 360º
            if (angulo < 0 && angulo < -Constantes.pi) //para que el angulo no sea mayor de 180º
            {
                angulo += 2 * Constantes.pi;
            }
            if (angulo > 0 && angulo > Constantes.pi)//para que el angulo no sea mayor de 180º
            {
                angulo -= 2 * Constantes.pi;
            }
        }
    }
}
