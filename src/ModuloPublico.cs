/*
 * Holds the current product type and its size tables as static fields, and from them works out the
 * pressure drop, throw, noise, velocity and maximum flow of each size. A grille size is an index
 * pair into alt (height) and lon (length); a diffuser size is a row of AREAS and nomprec. Every
 * calculation branches on queelem, rejordif, grados or alceq, so those fields and the matching
 * coefficients must be loaded before any call. When VL is set, the grille calculations call the
 * NewElemento given to SetElemento instead of the coefficient formulas. selecionDeRejilla and
 * SeleccionDeDifudores call the calculations for every size, write the chosen indices into buenas
 * or difBuenos ended by -1, and show an error box when nothing fits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Tortavel {
    /// <summary>
    /// All members are static, so the loaded type, its coefficients and the selection lists are
    /// shared by every caller, and loading another type replaces them for all later calls.
    /// </summary>
    public class ModuloPublico {
        /// <summary>
        /// RM and RM2 are taken off a size's length and height before the area is computed, and RA
        /// then scales that area. For example, RM = RM2 = 20 and RA = 0.7 turn a 200 x 400 grille
        /// into 180 x 380 mm, which is 0.0684 m², times 0.7 = 0.04788 m².
        /// </summary>
        public static double RM;
        public static double RM2;
        /// <summary>
        /// Throw factor that multiplies the velocity term in alcRej.
        /// </summary>
        public static double FK;
        /// <summary>
        /// k1 to k4 are the noise coefficients of the grille formulas in ruidRej and of their
        /// inverses in caudMaxRej; k4 weights the length term of types 102 and 103.
        /// </summary>
        public static double k1;
        public static double K2;
        public static double K3;
        public static double k4;
        /// <summary>
        /// R1 to R3 are the coefficients of the logarithmic noise form used by ruiDif, caudMaxDif
        /// and grille types 5 and 6.
        /// </summary>
        public static double R1;
        public static double R2;
        public static double R3;
        /// <summary>
        /// Reference area and reference flow: the noise formulas take log10(area / a0) and
        /// log10(flow / q0), so both must be non-zero.
        /// </summary>
        public static double a0;
        public static double q0;
        /// <summary>
        /// Constant added to the velocity-based pressure term in presRejInPascal and presDif.
        /// </summary>
        public static double Kpres;
        /// <summary>
        /// Constant added inside the throw formula of alcRej before efTecho scales it.
        /// </summary>
        public static double KAlc;
        /// <summary>
        /// Chooses how alcRej turns velocity into its throw term: 0 uses the velocity as is, 1 its
        /// square root, 2 gives zero, and any other value gives -1.
        /// </summary>
        public static int TERVEF;
        /// <summary>
        /// Multiplies the 1.2 · v² / 20 pressure term in the generic pressure formulas.
        /// </summary>
        public static double FP;
        public static double RA;
        /// <summary>
        /// Extra factor on the velocity term of the alcRej throw.
        /// </summary>
        public static double fc;
        public static string str1;
        public static string str2;
        public static string str3;
        public static string str4;
        public static string str5;
        public static string str6;
        public static string str7;
        public static string str8;
        public static string str9;
        public static string str10;
        public static string str11;
        public static string str12;
        public static string strDef;
        public static string tipo1;
        public static string tipo2;
        public static string tipo3;
        public static string tipo4;
        public static string tipo5;
        public static string tipo6;
        public static string tipo7;
        public static string tipo8;
        public static string tipo9;
        public static string tipo10;
        public static string tipo11;
        public static string tipo12;
        public static string tipoDef;
        public static int ind1;
        public static int ind2;
        public static int ind3;
        public static int ind4;
        public static int ind5;
        public static int ind6;
        public static int ind7;
        public static int ind8;
        public static int ind9;
        public static int ind10;
        public static int ind11;
        public static int ind12;
        public static int indDef;
        /// <summary>
        /// Angle read by the 611 to 614 branches. Only 0, 22.5 and 45 match a formula; any other
        /// value leaves the generic or default result (0 in velRej, -1 in ruidRej).
        /// </summary>
        public static double grados;
        /// <summary>
        /// Multiplies the throw results of alcRej, alcDif05 and alcDif02, except the 611 to 614
        /// throws, which overwrite the scaled value. Until a Seleccion sets it, 1 (no ceiling effect).
        /// </summary>
        public static double efTecho = 1;
        /// <summary>
        /// Set to true at the start of SeleccionDeDifudores and to false by selecionDeRejilla when
        /// no grille is found.
        /// </summary>
        public static bool correcto;
        /// <summary>
        /// Product type code. Nearly every formula switches on it, and a code without a branch
        /// falls through to a default such as -1 or 0.
        /// </summary>
        public static int queelem;
        public static int quetiene;
        public static string elemento;
        public static string nomfoto;
        public static string descripcion;
        /// <summary>
        /// Family switch. With 3, grilles get a fixed noise of 20 and a maximum flow taken at
        /// velocity 10. With 1 and 2, it decides how diffuser areas are read from AREAS. With 2,
        /// SeleccionDeDifudores adds 100 to queelem.
        /// </summary>
        public static int rejordif;
        public static int particular;
        public static int OPMP;
        /// <summary>
        /// Selects the throw formula of alcDif05 and alcDif02 when rejordif is 1.
        /// </summary>
        public static int alceq;
        /// <summary>
        /// Number of diffuser rows in use; the diffuser loops run from 0 to diams - 1.
        /// </summary>
        public static int diams;
        /// <summary>
        /// A1 to A3 are the coefficients of alcDif02; B1 to B3 are those of alcDif05.
        /// </summary>
        public static double A1;
        public static double A2;
        public static double A3;
        public static double B1;
        public static double B2;
        public static double B3;
        public static bool vengimp;

        /// <summary>
        /// Grille lengths and heights in millimetres, indexed by j and i. The selection loops stop
        /// at the first -1, so each list must end with -1 within its 31 slots.
        /// </summary>
        public static double[] lon = new double[31];
        /// <summary>
        /// Divisor for the throw of types 101 to 103, indexed by the height index i.
        /// </summary>
        public static double[] corr = new double[21];
        public static double[] alt = new double[31];
        public static double[] regul = new double[7];
        /// <summary>
        /// Diffuser names per row, compared with fixed product names to choose special formulas.
        /// </summary>
        public static string[] nomprec = new string[12];
        /// <summary>
        /// Diffuser areas per row. The column read, and whether the value is divided by 1000000
        /// (stored in mm²) or used as is, depend on rejordif and queelem. For example, presDif
        /// reads column 1 for type 5 and column 0 for most others.
        /// </summary>
        public static double[,] AREAS = new double[11, 11];
        /// <summary>
        /// Grille picks: column 0 holds the height index, column 1 the length index, and column 2
        /// the pressure or throw that won the pick. A row of -1 ends the list, and the 52 rows hold
        /// up to 50 picks plus that marker.
        /// </summary>
        public static double[,] buenas = new double[52, 3];
        /// <summary>
        /// Diffuser picks as row indices in column 0. SeleccionDeDifudores first fills rows 0 to
        /// diams with -1, so the first -1 ends the list.
        /// </summary>
        public static double[,] difBuenos = new double[53, 52];
        /// <summary>
        /// Count used by the BIM-PT throw formulas through its square root; at 0 those throws
        /// reduce to 0.3536 · efTecho.
        /// </summary>
        public static int toberas = 0;
        /// <summary>
        /// Prefix of every path built by VLGetImagePaths.
        /// </summary>
        public static string path = Constantes.PathImages;
        public static double pi = 3.14159265358979;

        /// <summary>
        /// Its IsDAMR flag makes presDif read column 0 of AREAS without dividing by 1000000.
        /// </summary>
        public static ProxyElemento ProxyElemento = new ProxyElemento(); // el caso es que hay que cambiarlo todo, hay demasiadas referencias a lo bestia
        /// <summary>
        /// At most one of NewElemento and OldElemento is set, because each SetElemento overload
        /// stores its argument and clears the other. With VL on, presRejInPascal, alcRej and
        /// ruidRej call NewElemento, so a NewElemento must be set before VL is switched on.
        /// </summary>
        public static Models.NewElemento NewElemento { get; protected set; }
        public static Models.OldAElemento OldElemento { get; protected set; }
        public static void SetElemento(Models.NewElemento elemento) {
            NewElemento = elemento;
            OldElemento = null;
        }
        public static void SetElemento(Models.OldAElemento elemento) {
            NewElemento = null;
            OldElemento = elemento;
        }
        /// <summary>
        /// Elementos y ProcesoSeleccion cargan un modelo antiguo por su familia (rejordif) y su
        /// código (queelem); el elemento de ese código en su familia es el que leen Seleccion,
        /// DatosSeleccion y DatosCaracteristicas. Se busca sin Preparar, que volvería a escribir
        /// los datos ya cargados, salvo los difusores sobre placa (DAMR, DROT): su Preparar llena
        /// los tamaños y las imágenes de sus botones de modelo. Los códigos se repiten entre
        /// familias (0 es MH, DHA-M y BIC) y dentro de una: el 3 de los caminos es CV, la lama
        /// curva CV1 (4), no MVH, y su 7 es DLA, la boca de largo alcance (33).
        /// </summary>
        public static void SetElementoPorCodigo() {
            VL = false;
            Models.OldAElemento.Ele = null;
            switch (rejordif) {
                case 0: Models.OldRejilla.GetRejilla(queelem == 3 ? 4 : queelem); break;
                case 1: if (queelem == 7) Models.OldBoca.GetBoca(33); else Models.OldDifusor.GetDifusor(queelem); break;
                case 2: Models.OldBoca.GetBoca(queelem); break;
                default: Models.OldCompuerta.GetCompuerta(queelem); break;
            }
            if (Models.OldAElemento.Ele is Models.OldDifusorSobrePlaca placa) placa.Preparar();
            SetElemento(Models.OldAElemento.Ele);
        }

        /// <summary>
        /// Switches the grille calculations to NewElemento and qporvel to its override-aware area;
        /// velRej throws while it is on.
        /// </summary>
        public static bool VL = false;
        /// <summary>
        /// The keys foto, esquema, impulsion and retorno are always added, without checking that
        /// the files exist. The extra photos foto2 to foto9 are added only while each file exists,
        /// so a missing -f3.jpg stops the scan even if -f4.jpg is present.
        /// </summary>
        public static Dictionary<string, string> VLGetImagePaths(Models.NewElemento elemento) {
            var result = new Dictionary<string, string>();
            // All keys share this base and differ only in their suffix.
            string basePath = $"{path}{elemento.TipoElementoStr}-{elemento.NomFoto}";
            /*
             * -f.jpg Foto con medidas si las tiene
             * -e.jpg Esquemas posicionales
             * -ei.jpg Esquema de impulsión
             * -er.jpg Esquema de retorno
             *-f2.jpg -f3.jpg Detalles
             */

            result.Add("foto", basePath + "-f.jpg");
            result.Add("esquema",  basePath + "-e.jpg");
            result.Add("impulsion",basePath + "-ei.jpg");
            result.Add("retorno",  basePath + "-er.jpg");

            for (int i = 2; i < 10; i++)
            {
                string FotoX = String.Format("{0}-f{1}.jpg", basePath, i);

                if (!System.IO.File.Exists(FotoX))
                {
                    break;
                }
                result.Add(String.Format("foto{0}", i), FotoX);
            }


            return result;
        }

        /// <summary>
        /// Returns a velocity by dividing 1000 · caudal by an effective-area polynomial of length
        /// and height. The polynomial is chosen by type (611 to 614) and by the angle in grados.
        /// Every other type, or an angle other than 0, 22.5 or 45, returns 0, and while VL is set
        /// the method throws instead of returning.
        /// </summary>
        [Obsolete()]
        public static double velRej(double caudal, int i, int j, int? _altura = null, int? _longitud = null) // i es para altura, j para longitud
        {
            double resultado = 0, f, longitud, altura;

            // Both overrides must be given to replace the alt[i] and lon[j] lookup; with only one
            // given, the indices are used. Table values are truncated to whole numbers.
            if (_altura != null && _longitud != null) {
                altura = (int)_altura.Value;
                longitud = (int)_longitud.Value;
            } else {
                altura = (int)alt[i];
                longitud = (int)lon[j];
            }

            switch (queelem) {
                case 611:
                case 612:
                    f = grados;
                    // For these two types, 0 and 22.5 share one polynomial.
                    if (f == 0)
                        resultado = 1000 * caudal / (3.33 * longitud * altura - 113.22 * longitud - 57.276 * altura + 1947);
                    else if (f == 22.5)
                        resultado = 1000 * caudal / (3.33 * longitud * altura - 113.22 * longitud - 57.276 * altura + 1947);
                    else if (f == 45)
                        resultado = 1000 * caudal / (2.088 * longitud * altura - 35.914 * longitud - 35.914 * altura + 617.714);
                    break;
                case 613:
                    f = grados;
                    if (f == 0) {
                        resultado = 1000 * caudal / (2.8008 * longitud * altura - 48.17376 * longitud);
                    } else if (f == 22.5)
                        resultado = 1000 * caudal / (2.52 * longitud * altura - 43.344 * longitud);
                    else if (f == 45)
                        resultado = 1000 * caudal / (1.9944 * longitud * altura - 34.30368 * longitud);
                    break;
                case 614:
                    f = grados;
                    if (f == 0)
                        resultado = 1000 * caudal / (1.4004 * longitud * altura - 24.08688 * longitud - 23.8068 * altura + 409.47696);
                    else if (f == 22.5)
                        resultado = 1000 * caudal / (1.26 * longitud * altura - 21.672 * longitud - 21.42 * altura + 368.424);
                    else if (f == 45)
                        resultado = 1000 * caudal / (0.9972 * longitud * altura - 17.15184 * longitud - 16.9524 * altura + 291.58128);
                    break;
            }
            if (VL)
                throw new Exception();
            return resultado;
        }
        /// <summary>
        /// Index overload: i picks the height from alt and j the length from lon.
        /// </summary>
        public static double presRejInPascal(double caudal, int i, int j) {
            return presRejInPascal(caudal, alt[i], lon[j]);
        }
        /// <summary>
        /// Pressure drop in pascal. The generic value is FP · 1.2 · v² / 20 + Kpres in mm water
        /// column, with v taken from the free area. Types 611 to 614 replace it with 60000 · q²
        /// over the square of an angle-specific polynomial. Both paths are converted once, by
        /// mmca2Pascal, at the end.
        /// </summary>
        public static double presRejInPascal(double caudal, double altura, double longitud) {
            if (VL)
                return NewElemento.Presion(caudal, (int)altura, (int)longitud, Models.Grados.None);

            double A, velr, f, d;
            // With the 0.04788 m² area from the RM example and caudal 500, velr = 500 / 0.04788 /
            // 3600 ≈ 2.90. With FP = 1 and Kpres = 0, d ≈ 1.2 · 8.41 / 20 ≈ 0.50 before
            // conversion.
            A = (altura - RM2) * (longitud - RM) / 1000000 * RA;            
            velr = caudal / A / 3600;
            d = FP * 1.2 * Math.Pow(velr, 2) / 20 + Kpres;

            switch (queelem) {
                case 611:
                case 612:
                    f = grados;
                    if (f == 0)
                        d = 60000 * Math.Pow(caudal, 2) / Math.Pow(((3.33 * altura * longitud - 113.22 * longitud - 57.276 * altura + 1947)), 2);
                    else if (f == 22.5)
                        d = 60000 * Math.Pow(caudal, 2) / Math.Pow(((3.33 * altura * longitud - 113.22 * longitud - 57.276 * altura + 1947)), 2);
                    else if (f == 45)
                        d = 60000 * Math.Pow(caudal, 2) / Math.Pow(((2.088 * altura * longitud - 35.914 * longitud - 35.914 * altura + 617.714)), 2);
                    break;
                case 613:
                    f = grados;
                    if (f == 0)
                        d = 60000 * Math.Pow(caudal, 2) / Math.Pow(((2.8008 * longitud * altura - 48.17376 * longitud)), 2);
                    else if (f == 22.5)
                        d = 60000 * Math.Pow(caudal, 2) / Math.Pow(((2.52 * longitud * altura - 43.344 * longitud)), 2);
                    else if (f == 45)
                        d = 60000 * Math.Pow(caudal, 2) / Math.Pow(((1.9944 * longitud * altura - 34.30368 * longitud)), 2);
                    break;
                case 614:
                    f = grados;
                    if (f == 0)
                        d = 60000 * Math.Pow(caudal, 2) / Math.Pow(((1.4004 * longitud * altura - 24.08688 * longitud - 23.8068 * altura + 409.47696)), 2);
                    else if (f == 22.5)
                        d = 60000 * Math.Pow(caudal, 2) / Math.Pow(((1.26 * longitud * altura - 21.672 * longitud - 21.42 * altura + 368.424)), 2);
                    else if (f == 45)
                        d = 60000 * Math.Pow(caudal, 2) / Math.Pow(((0.9972 * longitud * altura - 17.15184 * longitud - 16.9524 * altura + 291.58128)), 2);
                    break;
            }

            if (VL)
                throw new Exception();

            // Every branch yields mm water column, so the single conversion here covers them all.
            d = Constantes.mmca2Pascal(d);

            return d;
        }

        /// <summary>
        /// i indexes both alt and corr, so the throw correction follows the height row.
        /// </summary>
        public static double alcRej(double caudal, int i, int j)
        {
            return alcRej(caudal, alt[i], lon[j], corr[i]);
        }
        /// <summary>
        /// Throw. Types 101 to 103 use efTecho · FK · v / corr. Other types use efTecho · (FK ·
        /// term · √A · fc + KAlc), with the term set by TERVEF. Types 611 to 614 then overwrite
        /// that value with their own angle formulas, which efTecho does not scale.
        /// </summary>
        public static double alcRej(double caudal, double altura, double longitud, double corr)
        {
            if (VL) {
                return NewElemento.Alcance(caudal, (int)altura, (int)longitud, Models.Grados.None).Value;
            }
            double alcance, A, velr = -1, res, re, longitud2, f;

            if (queelem == 102 || queelem == 101 || queelem == 103) {
                // The velocity is the hourly flow over the RA-scaled free area in m², divided by
                // 3600. A corr of 0 makes the throw infinite.
                A = (altura - RM2) * (longitud - RM) / 1000000 * RA;
                velr = caudal / A / 3600;
                re = velr;
                res = efTecho * FK * re;
                if (queelem == 102 || queelem == 101)
                    res /= corr;
                else if (queelem == 103)
                    res /= corr;
                alcance = res;
            }
            else {
                A = (altura - RM2) * (longitud - RM) / 1000000 * RA;
                velr = caudal / A / 3600;
                // With v = 2.90, TERVEF 1 gives re ≈ 1.70. With A = 0.04788, √A ≈ 0.219, so FK =
                // 10, fc = 1, KAlc = 0 and efTecho = 1 give a throw of about 3.73.
                switch (TERVEF) {
                    case 0: re = velr; break;
                    case 1: re = Math.Pow(velr, 0.5); break;
                    case 2: re = 0; break;
                    default: re = -1; break;
                }
                // longitud2 is the side of a square of area A, not the grille length.
                longitud2 = Math.Pow(A, 0.5);
                res = efTecho * (FK * re * longitud2 * fc + KAlc);
                alcance = res;

                switch (queelem)
                {
                    case 611:
                    case 612:
                        f = grados;
                        if (f == 0)
                            alcance = caudal / (0.2973 * longitud * altura - 10.1089 * longitud - 5.1139 * altura + 173.8393) * Math.Sqrt(0.815 * longitud * altura - 14.018 * longitud - 14.018 * altura + 241.11);
                        else if (f == 22.5)
                            alcance = caudal / (0.3786 * longitud * altura - 12.8727 * longitud - 6.512 * altura + 221.3667) * Math.Sqrt(0.773 * longitud * altura - 13.2956 * longitud - 13.2956 * altura + 228.6843);
                        else if (f == 45)
                            alcance = caudal / (0.31018 * longitud * altura - 5.3351 * longitud - 5.351 * altura + 91.7627) * Math.Sqrt(0.58 * longitud * altura - 9.976 * longitud - 9.976 * altura + 171.5872);
                        break;
                    case 613:
                        f = grados;
                        if (f == 0)
                            alcance = caudal / (0.207898 * longitud * altura - 3.57584 * longitud) * Math.Sqrt(0.778 * longitud * altura - 13.3816 * longitud);
                        else if (f == 22.5)
                            alcance = caudal / (0.2382 * longitud * altura - 4.09696 * longitud) * Math.Sqrt(0.7 * longitud * altura - 12.04 * longitud);
                        else if (f == 45)
                            alcance = caudal / (0.246307 * longitud * altura - 4.236481 * longitud) * Math.Sqrt(0.554 * longitud * altura - 9.5288 * longitud);
                        break;
                    case 614:
                        f = grados;
                        if (f == 0)
                            alcance = caudal * Math.Sqrt(0.389 * longitud * altura - 6.6908 * longitud - 6.613 * altura + 113.7436) / (0.103949 * longitud * altura - 1.787922 * longitud - 1.767132 * altura + 30.394667);
                        else if (f == 22.5)
                            alcance = caudal * Math.Sqrt(0.5 * longitud * altura - 8.6 * longitud - 8.5 * altura + 146.2) / (0.142349 * longitud * altura - 2.4484 * longitud - 2.41993 * altura + 41.622795);
                        else if (f == 45)
                            alcance = caudal * Math.Sqrt(0.5 * longitud * altura - 8.6 * longitud - 8.5 * altura + 146.2) / (0.1654596 * longitud * altura - 2.845905 * longitud - 2.812813 * altura + 48.380383);
                        break;
                }
                if (VL)
                    throw new Exception();
            }
            
            return alcance;
        }

        /// <summary>
        /// Index overload: i picks the height from alt and j the length from lon.
        /// </summary>
        public static double ruidRej(double caudal, int i, int j) // i es para altura, j para longitud
        {
            return ruidRej(caudal, alt[i], lon[j]);
        }
        /// <summary>
        /// Noise level. When rejordif is 3 the result is always 20; otherwise the formula is chosen
        /// by queelem, and a type with no branch gives -1.
        /// </summary>
        public static double ruidRej(double caudal, double altura, double longitud) {
            if (VL) {
                return NewElemento.Ruido(caudal, (int)altura, (int)longitud, Models.Grados.None);
            }
            double resultado = -1, A, caud, f;
            if (rejordif != 3) {
                switch (queelem) {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 7:
                    case 8:
                    case 9:
                        // k-form: k1 + K2 · (log10 q)² + K3 · √(A · RA). For example, q = 500
                        // gives (log10 500)² ≈ 7.28 for K2 to scale.
                        A = (altura - RM2) * (longitud - RM) / 1000000;
                        caud = A * RA;
                        resultado = k1 + K2 * Math.Pow(Math.Log(caudal) / Math.Log(10), 2) + K3 * Math.Pow(caud, 0.5);
                        break;
                    case 5:
                    case 6:
                        // R-form on the RA-scaled area in m²: R1 - R2 · log10(A / a0) + R3 ·
                        // log10(q / q0).
                        A = (altura - RM2) * (longitud - RM) / 1000000;
                        caud = A * RA;
                        resultado = R1 - R2 * FuncionesMatematicas.log10(caud / a0) + R3 * Math.Log10(caudal / q0);
                        break;

                    case 10:
                    case 11:
                    case 12:
                    case 13:
                        // Here the area stays in mm² and RA is not applied, so for these types a0
                        // is compared with an area in mm².
                        A = (altura - RM2) * (longitud - RM);
                        resultado = k1 - K2 * Math.Log10(A / a0) + K3 * Math.Log10(caudal / q0);
                        break;
                    // The height is mapped to ((altura - 50) / 50 + 1) · 25 + 50 before the log,
                    // so 150 becomes 125. The length enters as -k4 · log10(longitud / 1000).
                    case 102:
                        resultado = k1 - K2 * FuncionesMatematicas.log10((((altura - 50) / 50 + 1) * 25 + 50) / a0) + K3 * FuncionesMatematicas.log10(caudal / q0) - k4 * FuncionesMatematicas.log10(longitud / 1000);
                        break;
                    // Same mapping centred on 75: a height of 175 becomes 150.
                    case 103:
                        resultado = k1 - K2 * FuncionesMatematicas.log10((((altura - 75) / 50 + 1) * 25 + 75) / a0) + K3 * FuncionesMatematicas.log10(caudal / q0) - k4 * FuncionesMatematicas.log10(longitud / 1000);
                        break;
                    // The area term is the length in metres times the height.
                    case 101:
                        resultado = k1 - K2 * FuncionesMatematicas.log10(longitud / 1000 * altura / a0) + K3 * FuncionesMatematicas.log10(caudal / q0);
                        break;
                    // These types use fixed coefficients instead of k1 to K3: -14.8 + 9 · (log10
                    // q)², minus a square-root area term chosen by grados.
                    case 611:
                    case 612:
                        f = grados;
                        if (f == 0)
                            resultado = -14.8 + 9 * Math.Pow(FuncionesMatematicas.log10(caudal), 2) - .139 * Math.Sqrt(.925 * longitud * altura - 31.45 * longitud - 15.91 * altura + 540.94);
                        else if (f == 22.5)
                            resultado = -14.8 + 9 * Math.Pow(FuncionesMatematicas.log10(caudal), 2) - .139 * Math.Sqrt(.925 * longitud * altura - 31.45 * longitud - 15.91 * altura + 540.94);
                        else if (f == 45)
                            resultado = -14.8 + 9 * Math.Pow(FuncionesMatematicas.log10(caudal), 2) - .139 * Math.Sqrt(.58 * longitud * altura - 9.976 * longitud - 9.976 * altura + 171.587);
                        break;
                    case 613:
                        f = grados;
                        if (f == 0)
                            resultado = -14.8 + 9 * Math.Pow(FuncionesMatematicas.log10(caudal), 2) - .139 * Math.Sqrt(0.778 * longitud * altura - 13.3816 * longitud);
                        else if (f == 22.5)
                            resultado = -14.8 + 9 * Math.Pow(FuncionesMatematicas.log10(caudal), 2) - .139 * Math.Sqrt(.7 * longitud * altura - 12.04 * longitud);
                        else if (f == 45)
                            resultado = -14.8 + 9 * Math.Pow(FuncionesMatematicas.log10(caudal), 2) - .139 * Math.Sqrt(.554 * longitud * altura - 9.5288 * longitud - 9.976 * altura);
                        break;
                    // Type 614 starts from -12.8, and its area-term weight changes with the angle.
                    case 614:
                        f = grados;
                        if (f == 0)
                            resultado = -12.8 + 9 * Math.Pow(FuncionesMatematicas.log10(caudal), 2) - 0.122604 * Math.Sqrt(.5 * longitud * altura - 8.6 * longitud - 8.5 * altura + 146.2);
                        else if (f == 22.5)
                            resultado = -12.8 + 9 * Math.Pow(FuncionesMatematicas.log10(caudal), 2) - 0.116296 * Math.Sqrt(.5 * longitud * altura - 8.6 * longitud - 8.5 * altura + 146.2);
                        else if (f == 45)
                            resultado = -12.8 + 9 * Math.Pow(FuncionesMatematicas.log10(caudal), 2) - 0.1034593 * Math.Sqrt(.5 * longitud * altura - 8.6 * longitud - 8.5 * altura + 146.2);
                        break;
                    default:
                        if (VL) {
                            throw new Exception();
                        }
                        break;
                }
            }
            else {
                resultado = 20;
            }
            return resultado;
        }

        /// <summary>
        /// Pressure drop of diffuser row i. The velocity comes from the flow and an AREAS value,
        /// and the result is FP · 1.2 · v² / 20 + Kpres; types 607 to 610 replace this with a term
        /// in q². The result is then multiplied by 10 and rounded to two decimals, midpoints away
        /// from zero.
        /// </summary>
        public static double presDif(double caudal, int i) {
            int num_ref_areaS = 0;
            double units = 0;

            // Chooses the AREAS column and the divisor: 1000000 when the stored area is in mm², 1
            // when it is used as is. Type 5 reads column 1; types 4, 7 and 16 and DAMR rows read
            // column 0 undivided.
            switch (rejordif) {
                case 1:
                    if (queelem == 5) { // bim
                        num_ref_areaS = 1;
                        units = 1;
                    }
                    else if (queelem == 4 || queelem == 7 || ProxyElemento.IsDAMR || queelem == 16) { // dlo ondulada 
                        num_ref_areaS = 0;
                        units = 1;
                    }
                    else {
                        num_ref_areaS = 0;
                        units = 1000000;
                    }
                    break;
                case 2:
                    num_ref_areaS = 0;
                    units = 1;
                    if (queelem == 2) // rejillas que son de techo
                        units = 1000000;
                    break;
            }
            // For example, 20000 in a row divided by 1000000 is 0.02 m², and 500 / 3600 / 0.02 ≈
            // 6.94.
            var velocidad = caudal / 3600 / ((AREAS[i, num_ref_areaS]) / units); 
            double resultado = FP * 1.2 * Math.Pow(velocidad, 2) / 20 + Kpres; // unidades mmce
            if (queelem == 610) {
                resultado = 0.0000025590600000000004 * Math.Pow(caudal, 2);
            }
            else if (queelem == 608) {
                // For type 608 at 500: 2.51609e-6 · 250000 ≈ 0.629, which becomes 6.29 after the
                // scaling below.
                resultado = 0.00000251609 * Math.Pow(caudal, 2);
            }
            else if (queelem == 607) {
                // Type 607 looks up the name of row i in nomprec. Each BIM-PT variant divides the
                // flow by the number in its name before squaring; an unlisted name keeps the
                // generic value.
                if (nomprec[i] == "BIM-PT 9") {
                    resultado = 0.00254 * Math.Pow(caudal / 9, 2);
                }
                else if (nomprec[i] == "BIM-PT 12") {
                    resultado = 0.00254 * Math.Pow(caudal / 12, 2);
                }
                else if (nomprec[i] == "BIM-PT 16") {
                    resultado = 0.00254 * Math.Pow(caudal / 16, 2);
                }
                else if (nomprec[i] == "BIM-PT 26") {
                    resultado = 0.00254 * Math.Pow(caudal / 26, 2);
                }
            }
            else if (queelem == 609) {
                resultado = 0.00000251609 * Math.Pow(caudal, 2);
            }
            resultado *= 10;

            resultado = Math.Round(resultado, 2, MidpointRounding.AwayFromZero);

            return resultado;
        }
        /// <summary>
        /// Throw of diffuser row i. With rejordif 1 the formula follows alceq: 1 to 3 use B1 to B3
        /// on the column-1 area converted from mm², 4 and 5/10 use a power form, and the named rows
        /// use fixed linear formulas. alceq 6 to 9 and unknown codes leave -1. rejordif 2 gives 10
        /// and any other value gives -1, and every result is then multiplied by efTecho.
        /// </summary>
        public static double alcDif05(double caudal, int i) {
            double resultado = -1;
            switch (rejordif) {
                case 1:
                    switch (alceq) {
                        case 1: // NO APAÑADO
                            resultado = (B1 + B2 * caudal + B3 * caudal / 3600 / (AREAS[i, 1] / 1000000));
                            break;
                        case 2: // NO APAÑADO
                            resultado = B1 * caudal / 3600 / (AREAS[i, 1] / 1000000);
                            break;
                        case 3: // NO APAÑADO                            
                            resultado = B1 * caudal / 3600 / (AREAS[i, 1] / 1000000) * Math.Pow(AREAS[i, 1] / 2 / 1000000, 0);
                            break;
                        case 4:
                            if (nomprec[i].Equals("DLO-PT")) {
                                // For example, DLO-PT at 300 gives 0.00267809 · 300 + 0.207 ≈
                                // 1.01.
                                resultado = 0.00267809 * caudal + 0.207;
                            }
                            else if (nomprec[i].Equals("DP-PT")) {
                                resultado = 0.00267809 * caudal + 0.207;
                            }
                            else {
                                // Power form B1 · (q / 3600 / A) · A^B2 + B3, applied to the raw
                                // column-0 value.
                                resultado = B1 * caudal / 3600 / AREAS[i, 0] * Math.Pow(AREAS[i, 0], B2) + B3;
                            }
                            break;
                        case 5:
                        case 10:
                            // For example, DAMR 700 at 400 gives 0.00295546 · 400 + 0.1 ≈ 1.28.
                            if (nomprec[i].Equals("DAMR 700")) {
                                resultado = 0.0029554560000000004 * caudal + 0.1;
                            }
                            else if (nomprec[i].Equals("DAMR-DS")) {
                                resultado = 0.0018128900000000002 * caudal + 0.07;
                            }
                            else {
                                // Other names use the same power form on the raw column-1 value.
                                resultado = B1 * caudal / 3600 / AREAS[i, 1] * Math.Pow(AREAS[i, 1], B2) + B3;
                            }
                            break;
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                            break;
                        case 610:
                            // alceq 610 uses the same line as the DAMR-DS row.
                            resultado = 0.0018128900000000002 * caudal + 0.07;
                            break;
                    }
                    break;
                case 2:
                    resultado = 10; //APAÑADO FORZADO
                    break;
            }
            // This also scales the -1 of an unmatched case, so a no-result value comes out as
            // -efTecho.
            resultado *= efTecho;
            return resultado;
        }
        /// <summary>
        /// Same structure as alcDif05, but using A1 to A3. alceq 4 and 10 share one named-product
        /// list, BIM-PT rows grow with √toberas, 607 has its own BIM-PT list, and rejordif 2 uses
        /// the column-0 power form instead of a fixed value.
        /// </summary>
        public static double alcDif02(double caudal, int i) {
            double resultado = -1;
            switch (rejordif) {
                case 1:
                    switch (alceq) {
                        case 1: // NO APAÑADO 
                            resultado = (A1 + A2 * caudal + A3 * caudal / 3600 / (AREAS[i, 1] / 1000000));
                            break;
                        case 2: // NO APAÑADO 
                            resultado = A1 * caudal / 3600 / (AREAS[i, 1] / 1000000);
                            break;
                        case 3: // NO APAÑADO 
                            resultado = A1 * caudal / 3600 / (AREAS[i, 1] / 1000000) * Math.Pow(AREAS[i, 1] / 2 / 1000000, 0);
                            break;
                        case 4: 
                        case 10:
                            if (nomprec[i] == "DAMR 700")
                                resultado = 0.0042220800000000005 * caudal + 0.1;
                            else if (nomprec[i] == "DAMR-DS")
                                resultado = 0.0025898500000000003 * caudal + 0.1;
                            else if (nomprec[i] == "DLO-PT") {
                                resultado = (0.00388129 * caudal + 0.3);
                            } else if (nomprec[i] == "BIM-PT 9") { //faltan tres campanas de extraccion
                                // For example, BIM-PT 9 at 300 with toberas 4 gives 0.005051 · 300
                                // · 2 + 0.3536 ≈ 3.38 before efTecho.
                                resultado = 0.005051 * caudal * Math.Sqrt(toberas) + .3536;
                            } else if (nomprec[i] == "BIM-PT 12") { //faltan tres campanas de extraccion
                                resultado = 0.003788 * caudal * Math.Sqrt(toberas) + .3536;
                            } else if (nomprec[i] == "BIM-PT 16") { //faltan tres campanas de extraccion
                                resultado = 0.002841 * caudal * Math.Sqrt(toberas) + .3536;
                            } else if (nomprec[i] == "BIM-PT 26") { //faltan tres campanas de extraccion
                                resultado = 0.001748 * caudal * Math.Sqrt(toberas) + .3536;
                            } else if (nomprec[i] == "DP-PT") {
                                resultado = 0.00388129 * caudal + 0.3;
                            }
                            else {
                                // Any name not listed falls back to the power form on column 0.
                                resultado = A1 * caudal / 3600 / AREAS[i, 0] * Math.Pow(AREAS[i, 0], A2) + A3;
                            }
                            break;
                        case 5: // NO APAÑADO
                            resultado = A1 * caudal / 3600 / AREAS[i, 1] * Math.Pow(AREAS[i, 1], A2) + A3;
                            break;
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                            break;
                        case 610:
                            resultado = 0.0025898500000000003 * caudal + 0.1;
                            break;
                        case 607:
                            if (nomprec[i] == "BIM-PT 9") { //faltan tres campanas de extraccion
                                resultado = 0.005051 * caudal * Math.Sqrt(toberas) + .3536;
                            }
                            else if (nomprec[i] == "BIM-PT 12") { //faltan tres campanas de extraccion
                                resultado = 0.003788 * caudal * Math.Sqrt(toberas) + .3536;
                            }
                            else if (nomprec[i] == "BIM-PT 16") { //faltan tres campanas de extraccion
                                resultado = 0.002841 * caudal * Math.Sqrt(toberas) + .3536;
                            }
                            else if (nomprec[i] == "BIM-PT 26") { //faltan tres campanas de extraccion
                                resultado = 0.001748 * caudal * Math.Sqrt(toberas) + .3536;
                            }
                            break;
                    }
                    break;
                case 2:
                    // With rejordif 2, the column-0 power form is used whatever alceq holds.
                    resultado = A1 * caudal / 3600 / AREAS[i, 0] * Math.Pow(AREAS[i, 0], A2) + A3;
                    break;
            }
            resultado *= efTecho;
            return resultado;
        }
        /// <summary>
        /// Noise of diffuser row i. Most rejordif 1 types use the R-form on column 1, type 5 on
        /// column 2 and type 0 on column 0. Types 607 to 610 use fixed logarithmic formulas, and
        /// unlisted types a squared-log form. rejordif 2 gives 14 for type 2 and the R-form
        /// otherwise; any other rejordif returns -1.
        /// </summary>
        public static double ruiDif(double caudal, int i) {
            double resultado = -1;
            switch (rejordif) {
                case 1:
                    switch (queelem) {
                        case 4:
                        case 6:
                        case 7:
                        case 16:
                        case 6001:
                        case 6002:
                            resultado = R1 - R2 * FuncionesMatematicas.log10(AREAS[i, 1] / a0) + R3 * FuncionesMatematicas.log10(caudal / q0);
                            break;
                        case 607:
                            // For example, BIM-PT 9 at 300 gives 39 - 60 · 0.954 + 70 · 0.477 ≈
                            // 15.2. A BIM-PT name not listed leaves -1.
                            if (nomprec[i] == "BIM-PT 9") {
                                resultado = 39 - 60 * FuncionesMatematicas.log10(9) + 70 * FuncionesMatematicas.log10(caudal / 100); // lia agua bim 9
                            }
                            else if (nomprec[i] == "BIM-PT 12") {
                                resultado = 39 - 60 * FuncionesMatematicas.log10(12) + 70 * FuncionesMatematicas.log10(caudal / 100); // lia agua bim 12
                            }
                            else if (nomprec[i] == "BIM-PT 16") {
                                resultado = 39 - 60 * FuncionesMatematicas.log10(16) + 70 * FuncionesMatematicas.log10(caudal / 100); // lia agua bim 16
                            }
                            else if (nomprec[i] == "BIM-PT 26") {
                                resultado = 39 - 60 * FuncionesMatematicas.log10(26) + 70 * FuncionesMatematicas.log10(caudal / 100); // lia agua bim 26
                            }
                            break;
                        case 608:
                            // For example, 500 gives -93.20 + 45.3 · 2.699 ≈ 29.1.
                            resultado = -93.195726 + 45.3 * FuncionesMatematicas.log10(caudal);
                            break;
                        case 609:
                            // Type 609 uses fixed formulas for two named rows and the R-form on
                            // column 1 for the rest.
                            if (nomprec[i].Equals("DAMR 700"))
                                resultado = -89.682064 + 45.3 * FuncionesMatematicas.log10(caudal);
                            else if (nomprec[i].Equals("DP-PT"))
                                resultado = -93.195726 + 45.3 * FuncionesMatematicas.log10(caudal);
                            else
                                resultado = R1 - R2 * FuncionesMatematicas.log10(AREAS[i, 1] / a0) + R3 * FuncionesMatematicas.log10(caudal / q0);
                            break;
                        case 610:
                            resultado = -100.379701 + 45.3 * FuncionesMatematicas.log10(caudal);
                            break;
                        case 5: // NO APAÑADO
                            // Type 5 reads its noise area from column 2.
                            resultado = R1 - R2 * FuncionesMatematicas.log10(AREAS[i, 2] / a0) + R3 * FuncionesMatematicas.log10(caudal / q0);
                            break;
                        case 0:
                            resultado = R1 - R2 * FuncionesMatematicas.log10(AREAS[i, 0] / a0) + R3 * FuncionesMatematicas.log10(caudal / q0);
                            break;
                        default:
                            resultado = R1 + R2 * Math.Pow(FuncionesMatematicas.log10(caudal / 2), 2) + R3 * Math.Pow(AREAS[i, 0] / 2 / 1000000, 0) - 2;
                            break;
                    }
                    break;
                case 2:
                    if (queelem == 2) {
                        resultado = 14; // APAÑADO RAPIDO
                    }
                    else {
                        resultado = R1 - R2 * FuncionesMatematicas.log10(AREAS[i, 1] / a0) + R3 * FuncionesMatematicas.log10(caudal / q0);
                    }
                    break;
            }
            return resultado;
        }
        /// <summary>
        /// Maximum flow of diffuser row i for a noise limit, found by solving the R-form for q: q =
        /// q0 · 10^((ruido - R1 + R2 · log10(A / a0)) / R3), so R3 must be non-zero. For example,
        /// ruido 40, R1 30, R2 0, R3 20 and q0 100 give 100 · 10^0.5 ≈ 316, and putting 316 back
        /// into the R-form gives 40 again.
        /// </summary>
        public static double caudMaxDif(double ruido, int i) {
            double resultado = -1;
            switch (rejordif) {
                case 1:
                    switch (queelem) {
                        case 4:
                        case 6:
                        case 7:
                        case 16:
                        case 607:
                        case 608:
                        case 609:
                        case 6001:
                        case 6002:
                            // Same area column per type as the R-form in ruiDif: column 1 here,
                            // column 2 for type 5 and column 0 for type 0.
                            resultado = q0 * Math.Pow(10, ((ruido - R1 + R2 * FuncionesMatematicas.log10(AREAS[i, 1] / a0)) / R3));
                            break;
                        case 5:
                            resultado = q0 * Math.Pow(10, ((ruido - R1 + R2 * FuncionesMatematicas.log10(AREAS[i, 2] / a0)) / R3));
                            break;
                        case 0:
                            resultado = q0 * Math.Pow(10, ((ruido - R1 + R2 * FuncionesMatematicas.log10(AREAS[i, 0] / a0)) / R3));
                            break;
                        default:
                            resultado = Math.Pow(10, Math.Pow((ruido - R1 - R3 * Math.Pow(AREAS[i, 0] / 2 / 1000000, 0) + 2) / R2, 0.5)) * 2;
                            break;
                    }
                    break;
                case 2:
                    // For rejordif 2 type 2, the flow is linear in the limit, so 40 gives 370.
                    if (queelem == 2)
                        resultado = ruido * 9 + 10;
                    else
                        resultado = q0 * Math.Pow(10, ((ruido - R1 + R2 * FuncionesMatematicas.log10(AREAS[i, 1] / a0)) / R3));
                    break;
            }
            return resultado;
        }
        // el caudal máximo de una rejilla no tiene sentido, tiene sentido si lo usáramos como una placa, pero no
        public static double caudMaxRej(double ruido, int i, int j) // i es para altura, j para longitud
        {
            double A, resultado = 0, caud;
            if (rejordif != 3) {
                switch (queelem) {
                    case 5:
                    case 6:
                        A = (alt[i] - RM2) * (lon[j] - RM) / 1000000;
                        caud = A * RA;
                        // Types 5 and 6 invert the R-form on the RA-scaled area in m².
                        resultado = q0 * Math.Pow(10, ((ruido - R1 + R2 * FuncionesMatematicas.log10(caud / a0)) / R3));
                        break;
                    case 10:
                    case 11:
                    case 12:
                    case 13:
                        A = (alt[i] - RM2) * (lon[j] - RM);
                        resultado = q0 * Math.Pow(10, ((ruido - k1 + K2 * FuncionesMatematicas.log10(A / a0)) / K3));
                        break;
                    case 102:
                        // Types 102 and 103 reuse the height mapping of ruidRej and add the k4
                        // length term back before dividing by K3.
                        resultado = q0 * Math.Pow(10, ((ruido - k1 + K2 * FuncionesMatematicas.log10((((alt[i] - 50) / 50 + 1) * 25 + 50) / a0) + k4 * FuncionesMatematicas.log10(lon[j] / 1000)) / K3));
                        break;
                    case 103:
                        resultado = q0 * Math.Pow(10, ((ruido - k1 + K2 * FuncionesMatematicas.log10((((alt[i] - 75) / 50 + 1) * 25 + 75) / a0) + k4 * FuncionesMatematicas.log10(lon[j] / 1000)) / K3));
                        break;
                    case 101:
                        resultado = q0 * Math.Pow(10, ((ruido - k1 + 3 + K2 * FuncionesMatematicas.log10(alt[i] * lon[j] / 1000 / a0)) / K3));
                        break;
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 7:
                    case 8:
                    case 9:
                    case 611:
                    case 612:
                    case 613:
                    case 614:
                    case 615:
                        A = ((alt[i] - RM2) * (lon[j] - RM)) / 1000000;
                        caud = A * RA;
                        // Solves k1 + K2 · (log10 q)² + K3 · √caud = ruido, giving q = 10^√((ruido
                        // - k1 - K3 · √caud) / K2). For example, k1 = 0, K3 = 0, K2 = 4 and ruido
                        // 36 give √9 = 3, so q = 1000. A negative bracket makes the square root,
                        // and so the result, NaN.
                        resultado = Math.Pow(10, Math.Pow((ruido - k1 - K3 * Math.Pow(caud, 0.5)) / K2, 0.5));
                        break;
                    default:
                        break;
                }
            } else {
                resultado = qporvel(10, i, j);
            }

            return resultado;
        }
        /// <summary>
        /// Flow a size passes at velocity vel: vel · area · 3600. The optional arguments replace
        /// the height, length, RM, RM2 and RA otherwise taken from alt[i], lon[j] and the fields,
        /// but only on the VL path; the rejordif 0 and 3 path takes only the height and length
        /// overrides.
        /// </summary>
        public static double qporvel(double vel, int i, int j, int? _altura = null, int? _longitud = null, float? _RM = null, float? _RM2 = null, double? _RA = null) {
            double A, resultado, units;

            // extraer default
            int altura_real = (_altura == null) ? (int)alt[i] : _altura.Value;
            // A negative j with no _longitud leaves longitud_real null. The VL and rejordif 0/3
            // paths then throw on .Value, while the diffuser paths never read it.
            int? longitud_real = (_longitud == null && j >= 0) ? (int)lon[j] : _longitud; // en general, qporvel solo usa junto a _altura y _longitud
            float _RM_real = (_RM == null) ? (float)RM : _RM.Value;
            float _RM2_real = (_RM2 == null) ? (float)RM2 : _RM2.Value;
            double _RA_real = (_RA == null) ? RA : _RA.Value;
            if (VL) {
                // For example, vel 10 on 0.04788 m² gives 10 · 0.04788 · 3600 ≈ 1724.
                A = (altura_real - _RM2_real) * (longitud_real.Value - _RM_real) / 1000000 * _RA_real;
                resultado = vel * A * 3600;
                return resultado;
            }

            // Outside VL, rejordif 0 and 3 use the grille free area, while 1 and 2 use a diffuser
            // row of AREAS indexed by i.
            switch (rejordif) {
                case 0:
                case 3:
                    A = (altura_real - RM2) * (longitud_real.Value - RM) / 1000000 * RA;
                    resultado = vel * A * 3600;
                    break;
                case 1:
                    // j is reused here as the AREAS column: 1 for type 5 and 0 otherwise. Values
                    // are divided by 1000000 except for types 4, 5, 6, 7 and 16.
                    switch (queelem) {
                        case 5:
                            j = 1;
                            units = 1;
                            break;
                        case 4:
                        case 7:
                        case 6:
                        case 16:
                            j = 0;
                            units = 1;
                            break;
                        default:
                            j = 0;
                            units = 1000000;
                            break;
                    }
                    resultado = (vel * 3600 * (AREAS[i, j] / units));
                    break;
                case 2:
                    j = 0;
                    units = 1;
                    if (queelem == 2)
                        units = 1000000;
                    resultado = vel * 3600 * (AREAS[i, j] / units);
                    break;
                // Any other rejordif returns -1.
                default:
                    resultado = -1;
                    break;
            }
            return resultado;
        }
        /// <summary>
        /// Rounds down to the largest value d · 10^k not above num, with d from 1 to 10 and k from
        /// -5 upward. For example, 2 gives 2, 2.4 gives 2, 37 gives 30 and 10 gives 10. Zero, a
        /// negative num, or one below 1e-5 gives 0.
        /// </summary>
        public static double numLogInf(double num) // me redondea en función de la lista de números de ábaco hacia estos números abajo: 0.25 0.32 0.40 0.50 0.63 0.80 1 1.25 1.60 2.00 2.50 3.15 4.00 5.00 6.30 8.00 10.00 12.50 16.00 20.00 25.00 31.50 40.00 50.00 63.00, por ejemplo, para 2 devuelve 2
        {
            int cua, i;
            double p10, p;
            double n = 0;

            // Lista de valores para menores y mayores de 1
            for (cua = -6, p10 = 0; p10 <= num; cua++, p10 = Math.Pow(10, cua)) {
                // Valores por cada grupo de cuatro
                for (i = 1, p = p10; p <= num && i <= 10; i++, p = p10 * i) {
                    n = p;
                }
            }
            return n;
        }
        /// <summary>
        /// Returns the first value (d + 1) · 10^k strictly above num, with k starting at -2. For
        /// example, 2.4 gives 3, an exact 2 also gives 3, 9.5 gives 10 and 10 gives 20. Values
        /// below 0.01 give 0.
        /// </summary>
        public static double numLogSup(double num) { // me redondea en función de la lista de números de ábaco hacia estos números arriba, por ejemplo, para 2.40 devuelve 2.50
            int cua, i;
            double p10, p;
            double n = 0;

            // Lista de valores para menores y mayores de 1
            for (cua = -3, p10 = 0; p10 <= num; cua++, p10 = Math.Pow(10, cua)) {
                // Valores por cada grupo de cuatro
                for (i = 1, p = p10; p <= num && i <= 10; i++) {
                    p = p10 * (i + 1); // eliminar el primer caso, el que se cambia lo asignaremos en el while
                    n = p;
                }
            }
            return n;
        }

        /// <summary>
        /// Fills difBuenos with diffuser rows that suit the flow caudal. como 0 keeps every row
        /// with ruiDif below 51, como 1 looks for the rows around the target pressure textdos, and
        /// como 2 looks around the target throw textdos using alcDif02. When that finds nothing a
        /// single end row is tried, and if still nothing fits an error box is shown.
        /// </summary>
        public static void SeleccionDeDifudores(int como, double caudal, double textdos) {
            int i = 0;
            double temp02 = 0;
            int top = 0;
            // Resets rows 0 to diams, one past the last size, so every unfilled entry reads -1 and
            // ends the list.
            for (i = 0; i <= diams; i++) {
                difBuenos[i, 0] = -1;
            }
            correcto = true;
            // With rejordif 2 the type is shifted by 100, so 100 to 107 stand for types 0 to 7 of
            // that family. Types outside the list return at once, with every row at -1 and no
            // message.
            int offset_queelem = (rejordif == 2) ? 100 : 0;
            switch (queelem + offset_queelem) {
                case 0:
                case 4:
                case 5:
                case 6:
                case 7:
                case 16:
                case 100:
                case 101:
                case 102:
                case 103:
                case 104:
                case 105:
                case 106:
                case 107:
                case 607:
                case 608:
                case 609:
                case 610:
                case 6001:
                case 6002:
                    switch (como) {
                        case 0:
                            top = 0;
                            for (i = 0; i <= diams - 1; i++) {
                                // Rows are appended in index order; no terminator is written
                                // because the reset already left -1 after them.
                                if (ruiDif(caudal, i) < 51) {
                                    difBuenos[top, 0] = i;
                                    top++;
                                }
                            }
                            break;
                        case 1:
                            top = 0;
                            // Walks the rows with temp02 as the last accepted value; row 0 only
                            // seeds it. A row is taken when textdos lies strictly between temp02
                            // and the row's own pressure and its noise is below 50, so the last
                            // such crossing wins. For example, with pressures 8, 6, 4, 2 and
                            // textdos 5, row 2 is taken and row 3 does not bracket 5 against 4.
                            temp02 = presDif(caudal, 0);
                            for (i = 1; i <= diams - 1; i++) {
                                if ((textdos < temp02 && textdos > presDif(caudal, i)) || (textdos > temp02 && textdos < presDif(caudal, i))) {
                                    if (ruiDif(caudal, i) < 50) {
                                        top = 1;
                                        difBuenos[0, 0] = i;
                                        temp02 = presDif(caudal, i);
                                    }
                                }
                            }
                            // The hit is widened to three neighbouring rows. A hit at 0 or 1 gives
                            // 0, 1, 2; the last or second-to-last row gives diams - 3 to diams -
                            // 1; any other hit gives hit - 1 to hit + 1. With diams 8, a hit at 4
                            // gives 3, 4, 5 and a hit at 6 gives 5, 6, 7. This needs diams of at
                            // least 3.
                            if (top != 0) {
                                if (difBuenos[0, 0] == 0 || difBuenos[0, 0] == 1) {
                                    difBuenos[0, 0] = 0;
                                    difBuenos[1, 0] = 1;
                                    difBuenos[2, 0] = 2;
                                }
                                else if (difBuenos[0, 0] == diams - 1 || difBuenos[0, 0] == diams - 2) {
                                    difBuenos[0, 0] = diams - 3;
                                    difBuenos[1, 0] = diams - 2;
                                    difBuenos[2, 0] = diams - 1;
                                }
                                else {
                                    difBuenos[0, 0] -= 1;
                                    difBuenos[1, 0] = difBuenos[0, 0] + 1;
                                    difBuenos[2, 0] = difBuenos[0, 0] + 2;
                                }

                            }
                            // For rejordif 2 type 2, the result is always rows 0 and 1, whatever
                            // the search found.
                            if (rejordif == 2 && queelem == 2) {
                                difBuenos[0, 0] = 0;
                                difBuenos[1, 0] = 1;
                                difBuenos[2, 0] = -1;
                                top = 2;
                            }
                            break;
                        case 2:
                            top = 0;
                            // Same bracketing walk as for pressure, but on the alcDif02 throw of
                            // each row.
                            temp02 = alcDif02(caudal, 0);
                            for (i = 1; i <= diams - 1; i++) {
                                if ((textdos < temp02 && textdos > alcDif02(caudal, i)) || (textdos > temp02 && textdos < alcDif02(caudal, i))) {
                                    if (ruiDif(caudal, i) < 50) {
                                        top = 1;
                                        difBuenos[0, 0] = i;
                                        temp02 = alcDif02(caudal, i);
                                    }
                                }
                            }
                            if (top != 0) {
                                if (difBuenos[0, 0] == 0 || difBuenos[0, 0] == 1) {
                                    difBuenos[0, 0] = 0;
                                    difBuenos[1, 0] = 1;
                                    difBuenos[2, 0] = 2;
                                }
                                else if (difBuenos[0, 0] == diams - 1 || difBuenos[0, 0] == diams - 2) {
                                    difBuenos[0, 0] = diams - 3;
                                    difBuenos[1, 0] = diams - 2;
                                    difBuenos[2, 0] = diams - 1;
                                }
                                else {
                                    difBuenos[0, 0] -= 1;
                                    difBuenos[1, 0] = difBuenos[0, 0] + 1;
                                    difBuenos[2, 0] = difBuenos[0, 0] + 2;
                                }

                            }
                            if (rejordif == 2 && queelem == 2) {
                                difBuenos[0, 0] = 0;
                                difBuenos[1, 0] = 1;
                                difBuenos[2, 0] = -1;
                                top = 2;
                            }
                            break;
                    }
                    // Fallback: only the first and the last row are tried, each with noise below
                    // 51. For como 0 the first row needs a pressure of at most 0.2 and the last at
                    // least 3; for como 1 and 2 the bound is textdos.
                    if (top == 0) {
                        switch (como) {
                            case 0:
                                if (presDif(caudal, 0) <= .2 && ruiDif(caudal, 0) < 51) {
                                    top = 1;
                                    difBuenos[0, 0] = 0;
                                    difBuenos[1, 0] = -1;
                                }
                                else if (presDif(caudal, diams - 1) >= 3 && ruiDif(caudal, diams - 1) < 51) {
                                    top = 1;
                                    difBuenos[0, 0] = diams - 1;
                                    difBuenos[1, 0] = -1;
                                }
                                else {
                                    difBuenos[0, 0] = -1;
                                    top = 0;
                                }
                                break;
                            case 1:
                                if (presDif(caudal, 0) <= textdos && ruiDif(caudal, 0) < 51) {
                                    top = 1;
                                    difBuenos[1, 0] = -1;
                                    difBuenos[0, 0] = 0;
                                }
                                else if (presDif(caudal, diams - 1) >= textdos && ruiDif(caudal, diams - 1) < 51) {
                                    top = 1;
                                    difBuenos[0, 0] = diams - 1;
                                    difBuenos[1, 0] = -1;
                                }
                                else {
                                    difBuenos[0, 0] = -1;
                                    top = 0;
                                }
                                break;
                            case 2:
                                if (alcDif02(caudal, 0) <= textdos && ruiDif(caudal, 0) < 51) {
                                    top = 1;
                                    difBuenos[0, 0] = 0;
                                    difBuenos[1, 0] = -1;
                                }
                                else if (alcDif02(caudal, diams - 1) >= textdos && ruiDif(caudal, diams - 1) < 51) {
                                    top = 1;
                                    difBuenos[0, 0] = diams - 1;
                                    difBuenos[1, 0] = -1;
                                }
                                else {
                                    difBuenos[0, 0] = -1;
                                    top = 0;
                                }
                                break;
                        }
                    }
                    break;
                default:
                    return;
            }
            // An empty selection shows the error box; difBuenos then holds only -1.
            if (top == 0) {
                MessageBox.Show("No se ha encontrado ningún difusor que se adapte a sus necesidades", "No hay datos", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Fills buenas with grille sizes (alt index, lon index) that suit caudal. como 0 keeps
        /// every size inside the pressure window with noise under 50. como 1 picks up to five
        /// distinct sizes by how close their pressure is to textdos, and como 2 by how close their
        /// throw is. The picks are then ordered by falling pressure.
        /// </summary>
        public static void selecionDeRejilla(int como, double caudal, double textdos, double angulo)
        {
            int z, top, j = 0, no, exe, o, i, j2;
            top = 0;

            double temp02 = 2.00;
            double paco;
            if (queelem == 13) {
                paco = .20001;
            }
            else {
                paco = .3;
            }
            double presmin = Constantes.mmca2Pascal(paco),
                   presmax = Constantes.mmca2Pascal(temp02);
            // The window the loops apply is these fixed bounds, from 0 to 10000 Pa.
            presmin = 0;
            presmax = 10000;
            switch (como) {
                case 0:
                    top = 0;
                    // Both loops run until the -1 marker in alt and lon. Only sizes whose height
                    // does not exceed their length are tried, so a size is not tried in both
                    // orientations.
                    for (z = 0; alt[z] != -1; z++) {
                        for (j = 0; lon[j] != -1; j++) {
                            if (alt[z] <= lon[j]) {
                                double presRej = presRejInPascal(caudal, z, j);
                                double ruiRej = ruidRej(caudal, z, j);
                                // top < 50 caps the list so that the -1 marker still fits in the
                                // 52 rows.
                                if (presRej >= presmin && presRej <= presmax && ruiRej < 50 && top < 50) {
                                    // Only indices are stored; column 2 is not written in como 0.
                                    buenas[top, 0] = z;
                                    buenas[top, 1] = j;
                                    top += 1;
                                }
                            }
                        }
                    }
                    if (top == 0) {
                        // After the loops, z and j rest on the -1 markers. Stepping back gives the
                        // last height and the last length, which are tried first, and then size
                        // (0, 0).
                        j--;
                        z--;
                        if (presRejInPascal(caudal, z, j) >= presmax && ruidRej(caudal, z, j) < 50) {
                            buenas[0, 0] = z;
                            buenas[0, 1] = j;
                            top = 1;
                        }
                        else if (presRejInPascal(caudal, 0, 0) <= presmin && presRejInPascal(caudal, 0, 0) >= 0.01 && ruidRej(caudal, 0, 0) < 50) {
                            buenas[0, 0] = 0;
                            buenas[0, 1] = 0;
                            top = 1;
                        }
                    }

                    // End marker after the last pick, or in row 0 when there is none.
                    buenas[top, 0] = -1;
                    buenas[top, 1] = -1;
                    break;
                case 1:
                    top = 0;
                    // Five rounds, one per list slot. Each round starts from a distance sentinel
                    // of 1000000 in column 2 and keeps the size whose pressure is nearest textdos.
                    // For example, with textdos 20, a size at 25 beats the sentinel because |20 -
                    // 25| = 5.
                    for (; top <= 4; top++) {
                        buenas[top, 0] = 0;
                        buenas[top, 1] = 0;
                        buenas[top, 2] = 1000000;
                        for (z = 0; alt[z] != -1; z++) {
                            for (j = 0; lon[j] != -1; j++) {
                                if (alt[z] <= lon[j] && (Math.Abs(textdos - presRejInPascal(caudal, z, j)) < Math.Abs(textdos - buenas[top, 2]))) {
                                    // Types 11 and 12 never take the 300 x 1200 size.
                                    if ((queelem != 12 && queelem != 11) || !(lon[j] == 1200 && alt[z] == 300)) {
                                        // Rounds 1 to 3 skip a size equal to an earlier pick,
                                        // either with the same height and length or with the two
                                        // swapped; round 0 takes any size. Round 4 has no branch,
                                        // so slot 4 keeps its starting values until the end marker
                                        // below overwrites it.
                                        if (top == 1) {
                                            // buenas stores indices as doubles; Truncate, ToString
                                            // and int.Parse turn them back into ints for the alt
                                            // and lon lookups.
                                            if (alt[z] == alt[int.Parse(Math.Truncate(buenas[top - 1, 0]).ToString())]) {
                                                if (lon[j] == lon[int.Parse(Math.Truncate(buenas[top - 1, 1]).ToString())]) {
                                                    // continue skips only this length and moves on to
                                                    // the next j.
                                                    continue;
                                                }
                                                else if (alt[z] == lon[int.Parse(Math.Truncate(buenas[top - 1, 1]).ToString())]) {
                                                    if (lon[j] == alt[int.Parse(Math.Truncate(buenas[top - 1, 0]).ToString())]) {
                                                        continue;
                                                    }
                                                }
                                            }
                                            buenas[top, 0] = z;
                                            buenas[top, 1] = j;
                                            buenas[top, 2] = presRejInPascal(caudal, z, j);
                                        }
                                        else if (top == 2) {
                                            if (alt[z] == alt[int.Parse(Math.Truncate(buenas[top - 2, 0]).ToString())]) {
                                                if (lon[j] == lon[int.Parse(Math.Truncate(buenas[top - 2, 1]).ToString())]) {
                                                    continue;
                                                }
                                            }
                                            if (alt[z] == lon[int.Parse(Math.Truncate(buenas[top - 2, 1]).ToString())]) {
                                                if (lon[j] == alt[int.Parse(Math.Truncate(buenas[top - 2, 0]).ToString())]) {
                                                    continue;
                                                }
                                            }
                                            if (alt[z] == alt[int.Parse(Math.Truncate(buenas[top - 1, 0]).ToString())]) {
                                                if (lon[j] == lon[int.Parse(Math.Truncate(buenas[top - 1, 1]).ToString())]) {
                                                    continue;
                                                }
                                            }
                                            if (alt[z] == lon[int.Parse(Math.Truncate(buenas[top - 1, 1]).ToString())]) {
                                                if (lon[j] == alt[int.Parse(Math.Truncate(buenas[top - 1, 0]).ToString())]) {
                                                    continue;
                                                }
                                            }
                                            buenas[top, 0] = z;
                                            buenas[top, 1] = j;
                                            buenas[top, 2] = presRejInPascal(caudal, z, j);
                                        }
                                        else if (top == 3) {
                                            if (alt[z] == alt[int.Parse(Math.Truncate(buenas[top - 2, 0]).ToString())]) {
                                                if (lon[j] == lon[int.Parse(Math.Truncate(buenas[top - 2, 1]).ToString())]) {
                                                    continue;
                                                }
                                            }
                                            if (alt[z] == lon[int.Parse(Math.Truncate(buenas[top - 2, 1]).ToString())]) {
                                                if (lon[j] == alt[int.Parse(Math.Truncate(buenas[top - 2, 0]).ToString())]) {
                                                    continue;
                                                }
                                            }
                                            if (alt[z] == alt[int.Parse(Math.Truncate(buenas[top - 1, 0]).ToString())]) {
                                                if (lon[j] == lon[int.Parse(Math.Truncate(buenas[top - 1, 1]).ToString())]) {
                                                    continue;
                                                }
                                            }
                                            if (alt[z] == lon[int.Parse(Math.Truncate(buenas[top - 1, 1]).ToString())]) {
                                                if (lon[j] == alt[int.Parse(Math.Truncate(buenas[top - 1, 0]).ToString())]) {
                                                    continue;
                                                }
                                            }
                                            if (alt[z] == alt[int.Parse(Math.Truncate(buenas[top - 3, 0]).ToString())]) {
                                                if (lon[j] == lon[int.Parse(Math.Truncate(buenas[top - 3, 1]).ToString())]) {
                                                    continue;
                                                }
                                            }
                                            if (alt[z] == lon[int.Parse(Math.Truncate(buenas[top - 3, 1]).ToString())]) {
                                                if (lon[j] == alt[int.Parse(Math.Truncate(buenas[top - 3, 0]).ToString())]) {
                                                    continue;
                                                }
                                            }
                                            buenas[top, 0] = z;
                                            buenas[top, 1] = j;
                                            buenas[top, 2] = presRejInPascal(caudal, z, j);
                                        }
                                        else if (top == 0) {
                                            buenas[top, 0] = z;
                                            buenas[top, 1] = j;
                                            buenas[top, 2] = presRejInPascal(caudal, z, j);
                                        }

                                    }
                                }
                            }
                        }
                    }
                    // If the first pick's noise is above 50, the list is emptied. Otherwise types
                    // 11 and 12 keep three picks and the other types four, ended by a -1 row.
                    if (buenas[0, 2] == 10000 || ruidRej(caudal, int.Parse(Math.Truncate(buenas[0, 0]).ToString()), int.Parse(Math.Truncate(buenas[0, 1]).ToString())) > 50) {
                        top = 0;
                        buenas[0, 0] = -1;
                        buenas[0, 1] = -1;
                    }
                    else if (queelem == 11 || queelem == 12) {
                        top = 3;
                        buenas[3, 0] = -1;
                        buenas[3, 1] = -1;
                    }
                    else {
                        top = 4;
                        buenas[4, 0] = -1;
                        buenas[4, 1] = -1;
                    }
                    break;
                case 2:
                    top = 0;
                    // Same scheme as como 1, but on throw. The sentinel is 10000, a size must have
                    // noise below 50 to compete, and column 2 stores alcRej.
                    for (; top <= 4; top++) {
                        buenas[top, 0] = 0;
                        buenas[top, 1] = 0;
                        buenas[top, 2] = 10000;
                        for (z = 0; alt[z] != -1; z++) {
                            for (j = 0; lon[j] != -1; j++) {
                                if (alt[z] <= lon[j] && ruidRej(caudal, z, j) < 50 && (Math.Abs(textdos - alcRej(caudal, z, j)) < Math.Abs(textdos - buenas[top, 2]))) {
                                    if ((queelem != 12 && queelem != 11) || !(lon[j] == 1200 && alt[z] == 300)) {
                                        if (top == 1) {
                                            if (alt[z] == alt[int.Parse(Math.Truncate(buenas[top - 1, 0]).ToString())]) {
                                                if (lon[j] == lon[int.Parse(Math.Truncate(buenas[top - 1, 1]).ToString())]) {
                                                    continue;
                                                }
                                            }
                                            if (alt[z] == lon[int.Parse(Math.Truncate(buenas[top - 1, 1]).ToString())]) {
                                                if (lon[j] == alt[int.Parse(Math.Truncate(buenas[top - 1, 0]).ToString())]) {
                                                    continue;
                                                }
                                            }
                                            buenas[top, 0] = z;
                                            buenas[top, 1] = j;
                                            buenas[top, 2] = alcRej(caudal, z, j);
                                        }
                                        else if (top == 2) {
                                            if (alt[z] == alt[int.Parse(Math.Truncate(buenas[top - 2, 0]).ToString())]) {
                                                if (lon[j] == lon[int.Parse(Math.Truncate(buenas[top - 2, 1]).ToString())]) {
                                                    continue;
                                                }
                                            }
                                            if (alt[z] == lon[int.Parse(Math.Truncate(buenas[top - 2, 1]).ToString())]) {
                                                if (lon[j] == alt[int.Parse(Math.Truncate(buenas[top - 2, 0]).ToString())]) {
                                                    continue;
                                                }
                                            }
                                            if (alt[z] == alt[int.Parse(Math.Truncate(buenas[top - 1, 0]).ToString())]) {
                                                if (lon[j] == lon[int.Parse(Math.Truncate(buenas[top - 1, 1]).ToString())]) {
                                                    continue;
                                                }
                                            }
                                            if (alt[z] == lon[int.Parse(Math.Truncate(buenas[top - 1, 1]).ToString())]) {
                                                if (lon[j] == alt[int.Parse(Math.Truncate(buenas[top - 1, 0]).ToString())]) {
                                                    continue;
                                                }
                                            }
                                            buenas[top, 0] = z;
                                            buenas[top, 1] = j;
                                            buenas[top, 2] = alcRej(caudal, z, j);
                                        }
                                        else if (top == 3) {
                                            if (alt[z] == alt[int.Parse(Math.Truncate(buenas[top - 2, 0]).ToString())]) {
                                                if (lon[j] == lon[int.Parse(Math.Truncate(buenas[top - 2, 1]).ToString())]) {
                                                    continue;
                                                }
                                            }
                                            if (alt[z] == lon[int.Parse(Math.Truncate(buenas[top - 2, 1]).ToString())]) {
                                                if (lon[j] == alt[int.Parse(Math.Truncate(buenas[top - 2, 0]).ToString())]) {
                                                    continue;
                                                }
                                            }
                                            if (alt[z] == alt[int.Parse(Math.Truncate(buenas[top - 1, 0]).ToString())]) {
                                                if (lon[j] == lon[int.Parse(Math.Truncate(buenas[top - 1, 1]).ToString())]) {
                                                    continue;
                                                }
                                            }
                                            if (alt[z] == lon[int.Parse(Math.Truncate(buenas[top - 1, 1]).ToString())]) {
                                                if (lon[j] == alt[int.Parse(Math.Truncate(buenas[top - 1, 0]).ToString())]) {
                                                    continue;
                                                }
                                            }
                                            if (alt[z] == alt[int.Parse(Math.Truncate(buenas[top - 3, 0]).ToString())]) {
                                                if (lon[j] == lon[int.Parse(Math.Truncate(buenas[top - 3, 1]).ToString())]) {
                                                    continue;
                                                }
                                            }
                                            if (alt[z] == lon[int.Parse(Math.Truncate(buenas[top - 3, 1]).ToString())]) {
                                                if (lon[j] == alt[int.Parse(Math.Truncate(buenas[top - 3, 0]).ToString())]) {
                                                    continue;
                                                }
                                            }
                                            buenas[top, 0] = z;
                                            buenas[top, 1] = j;
                                            buenas[top, 2] = alcRej(caudal, z, j);
                                        }
                                        else if (top == 0) {
                                            buenas[top, 0] = z;
                                            buenas[top, 1] = j;
                                            buenas[top, 2] = alcRej(caudal, z, j);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // A first pick still on the 10000 sentinel means no size qualified, so the
                    // list is emptied.
                    if (buenas[0, 2] == 10000 || ruidRej(caudal, int.Parse(Math.Truncate(buenas[0, 0]).ToString()), int.Parse(Math.Truncate(buenas[0, 1]).ToString())) > 50) {
                        top = 0;
                        buenas[0, 0] = -1;
                        buenas[0, 1] = -1;
                    }
                    else if (queelem == 11 || queelem == 12) {
                        top = 3;
                        buenas[3, 0] = -1;
                        buenas[3, 1] = -1;
                    }
                    else {
                        top = 4;
                        buenas[4, 0] = -1;
                        buenas[4, 1] = -1;
                    }
                    break;
            }
            // An empty result clears correcto and shows the error box; the sort below then does
            // nothing.
            if (top == 0) {
                MessageBox.Show("No se ha encontrado ningún producto que se adapte a sus necesidades", "No hay datos", MessageBoxButtons.OK, MessageBoxIcon.Error);
                correcto = false;
            }


            // Selection sort over rows 0 to top - 1 by falling pressure. For each slot z it finds
            // the row with the highest presRejInPascal among z and the rows after it, then swaps
            // the two index pairs. Pressures 5, 12, 8 become 12, 5, 8 after z = 0 and 12, 8, 5
            // after z = 1. Only columns 0 and 1 are swapped.
            for (z = 0; z <= top - 1; z++) {
                exe = 0;
                no = z;
                i = int.Parse(Math.Truncate(buenas[z, 0]).ToString());
                j = int.Parse(Math.Truncate(buenas[z, 1]).ToString());
                o = z;
                for (j2 = z + 1; j2 <= top - 1; j2++) {
                    // o tracks the current maximum, so each row is compared with the best row
                    // found so far rather than with slot z.
                    if (presRejInPascal(caudal, int.Parse(Math.Truncate(buenas[j2, 0]).ToString()), int.Parse(Math.Truncate(buenas[j2, 1]).ToString())) > presRejInPascal(caudal, int.Parse(Math.Truncate(buenas[o, 0]).ToString()), int.Parse(Math.Truncate(buenas[o, 1]).ToString()))) {
                        no = j2;
                        i = int.Parse(Math.Truncate(buenas[j2, 0]).ToString());
                        j = int.Parse(Math.Truncate(buenas[j2, 1]).ToString());
                        o = j2;
                        exe = 1;
                    }
                }
                // exe marks that a higher row was found; without one, slot z already holds the
                // maximum and stays in place.
                if (exe == 1) {
                    buenas[no, 0] = buenas[z, 0];
                    buenas[no, 1] = buenas[z, 1];
                    buenas[z, 0] = i;
                    buenas[z, 1] = j;
                }
            }
        }
    }
}
