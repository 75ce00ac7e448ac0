/*
 * Looks up a value in a table of one, two or three variables by linear interpolation. Each
 * llegir_taula method finds, on each axis, the first grid index whose value is greater than the
 * query point. It then collects the table corners on both sides of that index and hands them to
 * the matching Interpolar method. Interpolar3 calls Interpolar2 twice, and Interpolar2 calls
 * Interpolar1 three times, so every lookup ends in straight-line interpolation. Points outside the
 * table use the first or last interval, so they are extrapolated along that end segment.
 */
namespace Tortavel
{
    /// <summary>
    /// Holds only static methods and no state, so lookups can run in any order. Each call builds
    /// its own small corner arrays and shares nothing with other calls.
    /// </summary>
    class FuncionesConsulta
    {
        /// <summary>
        /// Retorna el valor de la funcio a partir dels valors de la taula amb 1 variable independent.
        /// </summary>
        /// <param name="px">Punt x</param>
        /// <param name="X">Vector que conte els valors x de la taula</param>
        /// <param name="dades">Vector amb els valors y de la taula</param>
        public static float llegir_taula_1(float px, float[] X, float[] dades)
        {
            // Each point is a pair laid out as [0] = x and [1] = table value, the shape
            // Interpolar1 expects.
            float[] p1 = new float[2], p2 = new float[2];
            int N, N1;
            // - Busquem l'entorn del valor a la taula
            N1 = 0;
            // N is the last valid index. X needs at least two entries, because both N1 - 1 and N1
            // are read below. The X values must rise from each entry to the next.
            N = X.Length - 1;
            // - Definim la posicio del punt dins el vector X per poder interpolar
            if (px < X[0]) N1 = 1;
            else if (px >= X[0] && px <= X[N]) {
                // The loop has an empty body and stops at the first X greater than px, so X[N1 -
                // 1] <= px < X[N1]. For example X = {0, 10, 20} and px = 12 stop at N1 = 2, which
                // selects the interval 10 to 20.
                for (; N1 <= N && X[N1] <= px; N1 += 1) ;
                // When px equals the last grid value, the loop runs past the end. Clamping back to
                // N reuses the last interval, where the result equals dades[N] up to float
                // rounding.
                if (N1 > N) N1 = N;
            }
            else if (px > X[N]) N1 = N;
            // - Definim els punts del rang on es troba el punt a valorar
            p1[0] = X[N1 - 1];
            p1[1] = dades[N1 - 1];
            p2[0] = X[N1];
            p2[1] = dades[N1];
            // Tracing px = 12 with dades = {1, 3, 7}: p1 = (10, 3) and p2 = (20, 7). The slope 0.4
            // over the 2 units past 10 gives 3.8.
            return Interpolar1(p1, p2, px);
        }

        /// <summary>
        /// Versio de la subrutina amb 2 variables independents.
        /// </summary>
        public static float llegir_taula_2(float px, float py, float[] X, float[] Y, float[,] dades)
        {
            // Corners are triples [0] = x, [1] = y, [2] = value. p1 and p2 share the lower y, p3
            // and p4 share the upper y, and p1 and p3 sit at the lower x, the order Interpolar2
            // relies on.
            float[] p1 = new float[3], p2 = new float[3], p3 = new float[3], p4 = new float[3];
            int NX, NY, NX1, NY1;
            // - Busquem l'entorn del valor de la taula per la variable independent X
            NX1 = 0;
            NY1 = 0;
            NX = X.Length - 1;
            NY = Y.Length - 1;
            // Each axis is bracketed on its own with the rule from llegir_taula_1, so either axis
            // may extrapolate independently. dades is indexed [x index, y index], and Y also needs
            // at least two rising values.
            if (px < X[0]) NX1 = 1;
            else if (px >= X[0] && px <= X[NX]) {
                for (; NX1 <= NX && X[NX1] <= px; NX1 += 1) ;
                if (NX1 > NX) NX1 = NX;
            }
            else if (px > X[NX]) NX1 = NX;
            // - Busquem l'entorn del valor de Y a la taula de dades
            if (py < Y[0]) NY1 = 1;
            else if (py >= Y[0] && py <= Y[NY]) {
                for (; NY1 <= NY && Y[NY1] <= py; NY1 += 1) ;
                if (NY1 > NY) NY1 = NY;
            }
            else if (py > Y[NY]) NY1 = NY;
            // - Definim els punts del rang on es troba el punt a valorar
            p1[0] = X[NX1 - 1];
            p1[1] = Y[NY1 - 1];
            p1[2] = dades[NX1 - 1, NY1 - 1];
            p2[0] = X[NX1];
            p2[1] = Y[NY1 - 1];
            p2[2] = dades[NX1, NY1 - 1];
            p3[0] = X[NX1 - 1];
            p3[1] = Y[NY1];
            p3[2] = dades[NX1 - 1, NY1];
            p4[0] = X[NX1];
            p4[1] = Y[NY1];
            p4[2] = dades[NX1, NY1];
            // Interpolar2 pairs p1 with p2 and p3 with p4 along X, so swapping corners in the
            // assignments above changes which values are blended.
            return Interpolar2(p1, p2, p3, p4, px, py);
        }

        /// <summary>
        /// Versio de la subrutina amb 3 variables independents.
        /// </summary>
        public static float llegir_taula_3(float px, float py, float pz, float[] X, float[] Y, float[] z, float[,,] dades)
        {
            // Corners are quadruples [0] = x, [1] = y, [2] = z, [3] = value. p1 to p4 lie on the
            // lower z plane and p5 to p8 on the upper one, each group ordered as in
            // llegir_taula_2.
            float[] p1 = new float[4], p2 = new float[4], p3 = new float[4], p4 = new float[4], p5 = new float[4], p6 = new float[4], p7 = new float[4], p8 = new float[4];
            int NX, NY, NZ, NX1, NY1, NZ1;
            // - Busquem l'entorn del valor de la taula per la variable independent X
            NX1 = 0;
            NY1 = 0;
            NZ1 = 0;
            NX = X.Length - 1;
            NY = Y.Length - 1;
            NZ = z.Length - 1;
            // Same bracketing as llegir_taula_1, done once per axis. dades is indexed [x, y, z],
            // and every axis array needs at least two rising values.
            if (px < X[0]) NX1 = 1;
            else if (px >= X[0] && px <= X[NX]) {
                for (; NX1 <= NX && X[NX1] <= px; NX1 += 1) ;
                if (NX1 > NX) NX1 = NX;
            }
            else if (px > X[NX]) NX1 = NX;
            // - Busquem l'entorn del valor de Y a la taula de dades
            if (py < Y[0]) NY1 = 1;
            else if (py >= Y[0] && py <= Y[NY]) {
                for (; NY1 <= NY && Y[NY1] <= py; NY1 += 1) ;
                if (NY1 > NY) NY1 = NY;
            }
            else if (py > Y[NY]) NY1 = NY;
            // - Busquem l'entorn del valor de Z a la taula de dades
            if (pz < z[0]) NZ1 = 1;
            else if (pz >= z[0] && pz <= z[NZ]) {
                for (; NZ1 <= NZ && z[NZ1] <= pz; NZ1 += 1) ;
                if (NZ1 > NZ) NZ1 = NZ;
            }
            else if (pz > z[NZ]) NZ1 = NZ;
            // - Definim els punts del rang on es troba el punt a valorar
            p1[0] = X[NX1 - 1];
            p1[1] = Y[NY1 - 1];
            p1[2] = z[NZ1 - 1];
            p1[3] = dades[NX1 - 1, NY1 - 1, NZ1 - 1];
            p2[0] = X[NX1];
            p2[1] = Y[NY1 - 1];
            p2[2] = z[NZ1 - 1];
            p2[3] = dades[NX1, NY1 - 1, NZ1 - 1];
            p3[0] = X[NX1 - 1];
            p3[1] = Y[NY1];
            p3[2] = z[NZ1 - 1];
            p3[3] = dades[NX1 - 1, NY1, NZ1 - 1];
            p4[0] = X[NX1];
            p4[1] = Y[NY1];
            p4[2] = z[NZ1 - 1];
            p4[3] = dades[NX1, NY1, NZ1 - 1];
            p5[0] = X[NX1 - 1];
            p5[1] = Y[NY1 - 1];
            p5[2] = z[NZ1];
            p5[3] = dades[NX1 - 1, NY1 - 1, NZ1];
            p6[0] = X[NX1];
            p6[1] = Y[NY1 - 1];
            p6[2] = z[NZ1];
            p6[3] = dades[NX1, NY1 - 1, NZ1];
            p7[0] = X[NX1 - 1];
            p7[1] = Y[NY1];
            p7[2] = z[NZ1];
            p7[3] = dades[NX1 - 1, NY1, NZ1];
            p8[0] = X[NX1];
            p8[1] = Y[NY1];
            p8[2] = z[NZ1];
            p8[3] = dades[NX1, NY1, NZ1];
            // Interpolar3 takes the two z levels from p1 and p5, so those corners must stay on the
            // lower and upper z planes respectively.
            return Interpolar3(p1, p2, p3, p4, p5, p6, p7, p8, px, py, pz);
        }

        /// <summary>
        /// Interpola linealment entre p1 i p2 i retorna el valor de Y corresponent a X.
        /// </summary>
        public static float Interpolar1(float[] p1, float[] p2, float X)
        {
            // Evaluates the straight line through p1 and p2 at X. Callers reuse it for the Y and z
            // passes, where [0] holds y or z. If p1 and p2 have equal [0] values, the float
            // division gives infinity or NaN instead of throwing.
            return ((p2[1] - p1[1]) / (p2[0] - p1[0]) * (X - p1[0]) + p1[1]);
        }

        /// <summary>
        /// Interpola entre quatre punts de la taula amb 2 variables.
        /// </summary>
        public static float Interpolar2(float[] p1, float[] p2, float[] p3, float[] p4, float X, float Y)
        {
            // Bilinear step: it interpolates along X on the lower and upper y rows, then
            // interpolates along Y between those two results.
            float[] X1 = new float[2], X2 = new float[2], p11 = new float[2], p12 = new float[2], p21 = new float[2], p22 = new float[2];
            // * Definim els punts de la taula a interpolar
            p11[0] = p1[0];
            p11[1] = p1[2];
            p12[0] = p2[0];
            p12[1] = p2[2];
            p21[0] = p3[0];
            p21[1] = p3[2];
            p22[0] = p4[0];
            p22[1] = p4[2];
            // * Interpolem respecte a la primera variable independent (X)
            X1[0] = p1[1];
            X1[1] = Interpolar1(p11, p12, X);
            X2[0] = p3[1];
            X2[1] = Interpolar1(p21, p22, X);
            // * Interpolem respecte a la segona variable independent (Y)
            return Interpolar1(X1, X2, Y);
        }

        /// <summary>
        /// Interpola entre vuit punts de la taula amb 3 variables.
        /// </summary>
        public static float Interpolar3(float[] p1, float[] p2, float[] p3, float[] p4, float[] p5, float[] p6, float[] p7, float[] p8, float X, float Y, float z)
        {
            // Trilinear step: Interpolar2 is applied on each z plane, and one Interpolar1 blends
            // the two results along z.
            float[] p0a = new float[2], p0b = new float[2];
            float[] p1a = new float[3], p1b = new float[3], p2a = new float[3], p2b = new float[3], p3a = new float[3], p3b = new float[3], p4a = new float[3], p4b = new float[3];
            // - Definim els punts de la taula a interpolar
            p1a[0] = p1[0];
            p1a[1] = p1[1];
            p1a[2] = p1[3];
            p2a[0] = p2[0];
            p2a[1] = p2[1];
            p2a[2] = p2[3];
            p3a[0] = p3[0];
            p3a[1] = p3[1];
            p3a[2] = p3[3];
            p4a[0] = p4[0];
            p4a[1] = p4[1];
            p4a[2] = p4[3];
            p1b[0] = p5[0];
            p1b[1] = p5[1];
            p1b[2] = p5[3];
            p2b[0] = p6[0];
            p2b[1] = p6[1];
            p2b[2] = p6[3];
            p3b[0] = p7[0];
            p3b[1] = p7[1];
            p3b[2] = p7[3];
            p4b[0] = p8[0];
            p4b[1] = p8[1];
            p4b[2] = p8[3];
            // * Interpolem entre els punts P1 a P4 i P5 a P8 amb la funcio de doble entrada
            p0a[0] = p1[2];
            p0a[1] = Interpolar2(p1a, p2a, p3a, p4a, X, Y);
            p0b[0] = p5[2];
            p0b[1] = Interpolar2(p1b, p2b, p3b, p4b, X, Y);
            // * Interpolem la variable independent z amb la funcio de primer ordre
            return Interpolar1(p0a, p0b, z);
        }
    }
}
