/*
 * Builds a dictionary of NewElemento objects keyed by model name and answers lookups against it.
 * The static constructor fills it once. Init creates each model, sets its formulas and properties
 * in an object initializer, optionally narrows its sizes, and adds it under its own Nombre. Get
 * and isVL read the dictionary directly. isEnabled first cuts the name at '/', then falls back to
 * a fixed list of lowercase family names and to a lazily filled list of older model names. Most
 * linear-grille formulas share one shape: the two sizes minus fixed margins give an effective
 * product that sets velocity, pressure grows with velocity squared, and the same product appears
 * under a square root in throw and under a logarithm in noise.
 */
using Tortavel.Models;
using Tortavel.Models.New;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Tortavel.Resources
{
    /// <summary>
    /// Every public member reads the static dictionary that Init fills. The static constructor
    /// guarantees this filling happens before the first access to any member.
    /// </summary>
    public static class DiccionarioModelos
    {
        /// <summary>
        /// Keyed by each element's Nombre. Dictionary.Add throws on a repeated key, so every model
        /// added in Init must end up with a distinct Nombre.
        /// </summary>
        private static Dictionary<string, NewElemento> datos;
        /// <summary>
        /// Stays null until oldModels is first read. The getter then fills it once through
        /// OldAElemento.AddToListModel and hands back the same list afterwards. Init never resets
        /// it, so running Init again leaves the old-model list as it was.
        /// </summary>
        private static List<string> _oldModels = null;
        private static List<string> oldModels
        {
            get
            {
                // Only the first read pays for loading. isEnabled is the only reader here, so the
                // load happens on the first name that is neither a datos key nor a family name.
                if (_oldModels == null)
                {
                    _oldModels = new List<string>();
                    OldAElemento.AddToListModel(_oldModels);
                }
                return _oldModels;
            }
        }
        /// <summary>
        /// Lowercase family names that isEnabled always accepts. The lookup lowercases its argument
        /// first, so 'Circular' and 'CIRCULAR' both match 'circular'. This field initializer runs
        /// before the static constructor body.
        /// </summary>
        private static List<string> principales = new() { "circular", "radiales", "rotacionales", "de lamas", "perforados" };
        /// <summary>
        /// Runs Init once before any member is used, so Get, isVL, isEnabled and GetAllModelNames
        /// can rely on datos not being null.
        /// </summary>
        static DiccionarioModelos()
        {
            Init();
        }

        /// <summary>
        /// Replaces datos with a new dictionary and fills it in a fixed sequence. Calling it again
        /// builds new element objects, so references that Get returned earlier keep pointing to the
        /// previous instances. Each block reuses the variable e in the same steps: create,
        /// configure in the initializer, optionally call SetAlturas or SetLongitudes, then Add
        /// under e.Nombre.
        /// </summary>
        public static void Init()
        {
            datos = new Dictionary<string, NewElemento>();
            // All four RLC-LM formulas use the product (longitud - 16) * (altura - 18). The
            // velocity denominator is 2.06928 times it (2.06928 * 288 = 595.95264), throw divides
            // by its square root, and noise subtracts 45 times its base-10 logarithm. Pressure is
            // 646800 * caudal² / denominator², which equals 0.6468 * velocidad². Example: altura
            // 100, longitud 500 gives 82 * 484 = 39688 and a denominator of about 82125.6, so
            // caudal 300 yields velocidad ≈ 3.653 and presion ≈ 8.63. At altura 18 or longitud 16
            // the product is zero and the double division gives infinity.
            NewElemento e = new RejillaLineal("RLC-LM")
            {
                TipoMarco = TipoMarco.Con_Marco_Doble_Deflexión,
                TipoLamas = TipoLamas.Lamas_Traseras_Orientables,
                velocidad = (caudal, altura, longitud) => 1000 * caudal / (2.069280 * longitud * altura - 37.24704 * longitud - 33.10848 * altura + 595.95264),
                presion = (caudal, altura, longitud) => 646800 * Math.Pow(caudal, 2) / Math.Pow(2.069280 * longitud * altura - 37.24704 * longitud - 33.10848 * altura + 595.95264, 2),
                alcance = (caudal, altura, longitud) => 4.737376 * caudal / Math.Sqrt(longitud * altura - 18 * longitud - 16 * altura + 288),
                ruido = (caudal, altura, longitud) => 82.462074 + 58.6 * Math.Log10(caudal) - 45 * Math.Log(longitud * altura - 18 * longitud - 16 * altura + 288, 10)
            };
            // The key is read from e.Nombre after the initializer has run. Every block follows
            // this pattern, so renaming a model also changes its lookup key.
            datos.Add(e.Nombre, e);

            // Same formulas and the same frame and louvre settings as RLC-LM, under a different
            // name. A change to one of these curves has to be repeated in the other to keep the
            // two equal.
            e = new RejillaLineal("RLC-LM-B")
            {
                TipoMarco = TipoMarco.Con_Marco_Doble_Deflexión,
                TipoLamas = TipoLamas.Lamas_Traseras_Orientables,
                velocidad = (caudal, altura, longitud) => 1000 * caudal / (2.069280 * longitud * altura - 37.24704 * longitud - 33.10848 * altura + 595.95264),
                presion = (caudal, altura, longitud) => 646800 * Math.Pow(caudal, 2) / Math.Pow(2.069280 * longitud * altura - 37.24704 * longitud - 33.10848 * altura + 595.95264, 2),
                alcance = (caudal, altura, longitud) => 4.737376 * caudal / Math.Sqrt(longitud * altura - 18 * longitud - 16 * altura + 288),
                ruido = (caudal, altura, longitud) => 82.462074 + 58.6 * Math.Log10(caudal) - 45 * Math.Log(longitud * altura - 18 * longitud - 16 * altura + 288, 10)
            };
            datos.Add(e.Nombre, e);

            // Uses the product (longitud - 10) * (altura - 10), scaled by 2.06928 for velocity
            // (2.06928 * 100 = 206.928). The pressure factor is 588000, so presion = 0.588 *
            // velocidad². Example: altura 110, longitud 210 gives 100 * 200 = 20000 and a
            // denominator of 41385.6, so caudal 200 gives velocidad ≈ 4.833 and presion ≈ 13.73.
            e = new RejillaLineal("RLC-PAD", Ubicacion.Para_Pared)
            {
                velocidad = (caudal, altura, longitud) => 1000 * caudal / (2.069280 * longitud * altura - 20.69280 * longitud - 20.69280 * altura + 206.928),
                presion = (caudal, altura, longitud) => 588000 * Math.Pow(caudal, 2) / Math.Pow(2.069280 * longitud * altura - 20.6928 * longitud - 20.6928 * altura + 206.928, 2),
                alcance = (caudal, altura, longitud) => 4.737376 * caudal / Math.Sqrt(longitud * altura - 10 * longitud - 10 * altura + 100),
                ruido = (caudal, altura, longitud) => 82.462074 + 58.6 * Math.Log10(caudal) - 45 * Math.Log(longitud * altura - 10 * longitud - 10 * altura + 100, 10)
            };
            datos.Add(e.Nombre, e);

            // Holds three parallel formula sets: the base one and those suffixed 22 and 45. Each
            // velocity denominator is a coefficient times (longitud - 17) * (altura - 17.2). The
            // coefficients are 1.4004, 1.26 and 0.9972, so at equal size and caudal the 45 set
            // gives the highest velocity. Pressure is 0.06 * velocidad² in every set. Throw
            // reduces to caudal divided by the square root of the product, times a constant per
            // set. Example: altura 217.2, longitud 217 gives 200 * 200 = 40000, and caudal 500
            // gives velocidades ≈ 8.93, 9.92 and 12.54.
            e = new RejillaImpulsionDoble
            {
                Nombre = "MHV-MH",
                NomFoto = "MHV-MH",
                RangoAlturasValidas = new Tuple<int, int>(200, 1000),
                PasarAPascales = true,
                velocidad = (caudal, altura, longitud) => 1000 * caudal / (1.4004 * longitud * altura - 24.08688 * longitud - 23.8068 * altura + 409.47696),
                presion = (caudal, altura, longitud) => 60000 * Math.Pow(caudal, 2) / Math.Pow(1.4004 * longitud * altura - 24.08688 * longitud - 23.8068 * altura + 409.47696, 2),
                alcance = (caudal, altura, longitud) => caudal * Math.Sqrt(0.389 * longitud * altura - 6.6908 * longitud - 6.613 * altura + 113.7436) / (0.103949 * longitud * altura - 1.787922 * longitud - 1.767132 * altura + 30.394667),
                ruido = (caudal, altura, longitud) => -12.8 + 9 * Math.Pow(Math.Log10(caudal), 2) - 0.122604 * Math.Sqrt(0.5 * longitud * altura - 8.6 * longitud - 8.5 * altura + 146.2),

                velocidad22 = (caudal, altura, longitud) => 1000 * caudal / (1.26 * longitud * altura - 21.672 * longitud - 21.42 * altura + 368.424),
                presion22 = (caudal, altura, longitud) => 60000 * Math.Pow(caudal, 2) / Math.Pow(1.26 * longitud * altura - 21.672 * longitud - 21.42 * altura + 368.424, 2),
                alcance22 = (caudal, altura, longitud) => caudal * Math.Sqrt(0.5 * longitud * altura - 8.6 * longitud - 8.5 * altura + 146.2) / (0.142349 * longitud * altura - 2.4484 * longitud - 2.41993 * altura + 41.622795),
                ruido22 = (caudal, altura, longitud) => -12.8 + 9 * Math.Pow(Math.Log10(caudal), 2) - 0.116295 * Math.Sqrt(0.5 * longitud * altura - 8.6 * longitud - 8.5 * altura + 146.2),

                velocidad45 = (caudal, altura, longitud) => 1000 * caudal / (0.9972 * longitud * altura - 17.15184 * longitud - 16.9524 * altura + 291.58128),
                presion45 = (caudal, altura, longitud) => 60000 * Math.Pow(caudal, 2) / Math.Pow(0.9972 * longitud * altura - 17.15184 * longitud - 16.9524 * altura + 291.58128, 2),
                alcance45 = (caudal, altura, longitud) => caudal * Math.Sqrt(0.5 * longitud * altura - 8.6 * longitud - 8.5 * altura + 146.2) / (0.1654596 * longitud * altura - 2.845905 * longitud - 2.812813 * altura + 48.380383),
                ruido45 = (caudal, altura, longitud) => -12.8 + 9 * Math.Pow(Math.Log10(caudal), 2) - 0.1034593 * Math.Sqrt(0.5 * longitud * altura - 8.6 * longitud - 8.5 * altura + 146.2),
                TipoLamas = TipoLamas.Lamas_Orientables_Doble_Y_Simple_Deflexion
            };
            datos.Add(e.Nombre, e);

            // Repeats the MHV-MH block term for term under another name, including all twelve
            // delegates and the TipoLamas set after them. Initializer order does not matter here
            // because each property is assigned only once.
            e = new RejillaImpulsionDoble
            {
                Nombre = "MHV-MH-B",
                NomFoto = "MHV-MH-B",
                RangoAlturasValidas = new Tuple<int, int>(200, 1000),
                PasarAPascales = true,
                velocidad = (caudal, altura, longitud) => 1000 * caudal / (1.4004 * longitud * altura - 24.08688 * longitud - 23.8068 * altura + 409.47696),
                presion = (caudal, altura, longitud) => 60000 * Math.Pow(caudal, 2) / Math.Pow(1.4004 * longitud * altura - 24.08688 * longitud - 23.8068 * altura + 409.47696, 2),
                alcance = (caudal, altura, longitud) => caudal * Math.Sqrt(0.389 * longitud * altura - 6.6908 * longitud - 6.613 * altura + 113.7436) / (0.103949 * longitud * altura - 1.787922 * longitud - 1.767132 * altura + 30.394667),
                ruido = (caudal, altura, longitud) => -12.8 + 9 * Math.Pow(Math.Log10(caudal), 2) - 0.122604 * Math.Sqrt(0.5 * longitud * altura - 8.6 * longitud - 8.5 * altura + 146.2),

                velocidad22 = (caudal, altura, longitud) => 1000 * caudal / (1.26 * longitud * altura - 21.672 * longitud - 21.42 * altura + 368.424),
                presion22 = (caudal, altura, longitud) => 60000 * Math.Pow(caudal, 2) / Math.Pow(1.26 * longitud * altura - 21.672 * longitud - 21.42 * altura + 368.424, 2),
                alcance22 = (caudal, altura, longitud) => caudal * Math.Sqrt(0.5 * longitud * altura - 8.6 * longitud - 8.5 * altura + 146.2) / (0.142349 * longitud * altura - 2.4484 * longitud - 2.41993 * altura + 41.622795),
                ruido22 = (caudal, altura, longitud) => -12.8 + 9 * Math.Pow(Math.Log10(caudal), 2) - 0.116295 * Math.Sqrt(0.5 * longitud * altura - 8.6 * longitud - 8.5 * altura + 146.2),

                velocidad45 = (caudal, altura, longitud) => 1000 * caudal / (0.9972 * longitud * altura - 17.15184 * longitud - 16.9524 * altura + 291.58128),
                presion45 = (caudal, altura, longitud) => 60000 * Math.Pow(caudal, 2) / Math.Pow(0.9972 * longitud * altura - 17.15184 * longitud - 16.9524 * altura + 291.58128, 2),
                alcance45 = (caudal, altura, longitud) => caudal * Math.Sqrt(0.5 * longitud * altura - 8.6 * longitud - 8.5 * altura + 146.2) / (0.1654596 * longitud * altura - 2.845905 * longitud - 2.812813 * altura + 48.380383),
                ruido45 = (caudal, altura, longitud) => -12.8 + 9 * Math.Pow(Math.Log10(caudal), 2) - 0.1034593 * Math.Sqrt(0.5 * longitud * altura - 8.6 * longitud - 8.5 * altura + 146.2),
                TipoLamas = TipoLamas.Lamas_Orientables_Doble_Y_Simple_Deflexion
            };
            datos.Add(e.Nombre, e);

            // Only altura loses a margin here. Velocity uses 2.06928 * longitud * (altura - 5),
            // and throw and noise use longitud * (altura - 5). Example: altura 25, longitud 1000
            // gives 20000 and a denominator of 41385.6, so caudal 100 gives velocidad ≈ 2.416. At
            // altura 5 the product is zero.
            e = new RejillaLineal("LC")
            {
                TipoMarco = TipoMarco.Sin_Marco,
                velocidad = (caudal, altura, longitud) => 1000 * caudal / (2.069280 * longitud * altura - 10.3464 * longitud),
                presion = (caudal, altura, longitud) => 588000 * Math.Pow(caudal, 2) / Math.Pow(2.069280 * longitud * altura - 10.3464 * longitud, 2),
                alcance = (caudal, altura, longitud) => 4.737376 * caudal / Math.Sqrt(longitud * altura - 5 * longitud),
                ruido = (caudal, altura, longitud) => 82.462074 + 58.6 * Math.Log10(caudal) - 45 * Math.Log10(longitud * altura - 5 * longitud)
            };
            datos.Add(e.Nombre, e);

            // Written in a different form from the grilles above. The area is (altura - 15) *
            // (longitud - 15) / 1000000 * 0.5748, and velocity is caudal / 3600 divided by that
            // area. Pressure is 1.2 * v² / 20 = 0.06 * v², scaled by
            // Constantes.FactorConversioMMCA. Throw reduces to 12.93 * 0.886 * v * sqrt(area).
            // Example: altura 215, longitud 515 gives area 0.1 * 0.5748 = 0.05748, so caudal 720
            // gives 0.2 / 0.05748 ≈ 3.479.
            e = new RejillaLineal("RLA-B")
            {
                velocidad = (caudal, altura, longitud) => caudal / 3600 / ((altura - 15) * (longitud - 15) / 1000000f * 0.5748f),
                presion = (caudal, altura, longitud) => 1.2f * Math.Pow(caudal / ((altura - 15) * (longitud - 15) / 1000000f * 0.5748f) / 3600, 2) / 20 * Constantes.FactorConversioMMCA,
                alcance = (caudal, altura, longitud) => 12.93d * (caudal / ((altura - 15) * (longitud - 15) / 1000000f * 0.5748d) / 3600) * Math.Pow((altura - 15) * (longitud - 15) / 1000000f * 0.5748f, 0.5) * 0.886f,
                ruido = (caudal, altura, longitud) => 25 - 45 * FuncionesMatematicas.log10((altura - 15) * (longitud - 15) / 1000000f * 0.5748f / 0.087724f) + 58.6 * Math.Log10(caudal / 1000.0),
                TipoMarco = TipoMarco.Con_Marco,
                IngenieriaInversa = true

            };
            datos.Add(e.Nombre, e);

            // Uses the symmetric product (longitud - 15) * (altura - 15), with 2.06928 * 225 =
            // 465.588. The pressure factor is 60000, so presion = 0.06 * velocidad², far below
            // RLC-LM's 0.6468. This model also sets PasarAPascales.
            e = new RejillaLineal("RLC-B")
            {
                velocidad = (caudal, altura, longitud) => 1000 * caudal / (2.069280 * longitud * altura - 31.0392 * longitud - 31.0392 * altura + 465.588),
                presion = (caudal, altura, longitud) => 60000 * Math.Pow(caudal, 2) / Math.Pow(2.069280 * longitud * altura - 31.0392 * longitud - 31.0392 * altura + 465.588, 2),
                alcance = (caudal, altura, longitud) => 4.737376 * caudal / Math.Sqrt(longitud * altura - 15 * longitud - 15 * altura + 225),
                ruido = (caudal, altura, longitud) => 82.462074 + 58.6 * Math.Log10(caudal) - 45 * Math.Log10(longitud * altura - 15 * altura - 15 * longitud + 225),
                TipoMarco = TipoMarco.Con_Marco,
                PasarAPascales = true
            };
            datos.Add(e.Nombre, e);

            e = new Rejilla(null)
            {
                Ubicacion = Ubicacion.Para_Techo,
                TipoLamas = TipoLamas.Lamas_Curvas_Fijas,
                velocidad = (caudal, altura, longitud) => 1,
                presion = (caudal, altura, longitud) => 1,
                alcance = (caudal, altura, longitud) => 1,
                ruido = (caudal, altura, longitud) => 1,
                Nombre = "RFTC1",
                NomFoto = "RFTC1",
                Descripcion = "Fijas Curvas Techo"
            };
            // SetAlturas and SetLongitudes both get 600 as their first and second argument and 50
            // as the third. The dampers further down use spans such as 200 to 1000 instead.
            e.SetAlturas(600, 600, 50);
            e.SetLongitudes(600, 600, 50);
            datos.Add(e.Nombre, e);

            e = new Rejilla(null)
            {
                Ubicacion = Ubicacion.Para_Techo,
                TipoLamas = TipoLamas.Lamas_Curvas_Fijas,
                velocidad = (caudal, altura, longitud) => 1,
                presion = (caudal, altura, longitud) => 1,
                alcance = (caudal, altura, longitud) => 1,
                ruido = (caudal, altura, longitud) => 1,
                Nombre = "RFTC2",
                NomFoto = "RFTC2",
                Descripcion = "Fijas Curvas Techo"
            };
            e.SetAlturas(600, 600, 50);
            e.SetLongitudes(600, 600, 50);
            datos.Add(e.Nombre, e);

            e = new Rejilla(null)
            {
                Ubicacion = Ubicacion.Para_Techo,
                TipoMarco = TipoMarco.Sin_Marco,
                velocidad = (caudal, altura, longitud) => 1,
                presion = (caudal, altura, longitud) => 1,
                alcance = (caudal, altura, longitud) => 1,
                ruido = (caudal, altura, longitud) => 1,
                Nombre = "RC",
                NomFoto = "RC",
                Descripcion = "Retícula Techo"
            };
            e.SetAlturas(600, 600, 50);
            e.SetLongitudes(600, 600, 50);
            datos.Add(e.Nombre, e);

            // Sets no formula delegates, so the four formulas stay whatever the RejillaLamasFijas
            // type assigns. Only the longitudes are narrowed here, with the arguments 200, 600 and
            // 100.
            e = new RejillaLamasFijas
            {
                TipoLamas = TipoLamas.Lamas_Fijas,
                GradosFijos = 45,
                Nombre = "RRF-B",
                NomFoto = "RRF-B",
                Descripcion = "Fijas 45º Perfil Estrecho",
                IngenieriaInversa = true
            };
            e.SetLongitudes(200, 600, 100);
            datos.Add(e.Nombre, e);

            // RRFV and RRFV-B share every setting except name, photo and description. Neither
            // calls SetAlturas or SetLongitudes here.
            e = new RRFV
            {
                TipoLamas = TipoLamas.Lamas_Fijas,
                GradosFijos = 45,
                Nombre = "RRFV",
                NomFoto = "RRFV",
                Descripcion = "Fijas 45º",
                IngenieriaInversa = true
            };
            datos.Add(e.Nombre, e);

            e = new RRFV
            {
                TipoLamas = TipoLamas.Lamas_Fijas,
                GradosFijos = 45,
                Nombre = "RRFV-B",
                NomFoto = "RRFV-B",
                Descripcion = "Fijas 45º Perfil Estrecho",
                IngenieriaInversa = true
            };
            datos.Add(e.Nombre, e);
            
            // CHF computes the area x = (altura - 17.7) * (longitud - 17.7) / 1000000 * 0.349, and
            // velocity as caudal / 3600 / x. Throw is 19.87 * sqrt(v) * sqrt(x) * 0.85. Because v
            // * x = caudal / 3600, the size cancels and throw ≈ 16.89 * sqrt(caudal / 3600);
            // caudal 3600 gives about 16.89 for any size with x > 0. Noise squares
            // Math.Log(caudal) / Math.Log(10), which is log10, and subtracts 86.5 * sqrt(x).
            e = new RejillaRetorno(null)
            {
                TipoLamas = TipoLamas.Lamas_Curvas_Fijas,
                GradosFijos = 45,
                Nombre = "CHF",
                NomFoto = "CHF",
                Descripcion = "Fijas Curvas 45º",
                IngenieriaInversa = true,
                velocidad = (caudal, altura, longitud) => caudal / 3600 / ((altura - 17.7) * (longitud - 17.7) / 1000000 * 0.349),
                presion = (caudal, altura, longitud) => 1.2f * Math.Pow(caudal / ((altura - 17.7) * (longitud - 17.7) / 1000000 * 0.349f) / 3600, 2) / 20 * Constantes.FactorConversioMMCA,

                alcance = (caudal, altura, longitud) => 19.87 * Math.Pow(caudal / ((altura - 17.7f) * (longitud - 17.7f) / 1000000f * 0.349f) / 3600, 0.5) * Math.Pow((altura - 17.7f) * (longitud - 17.7f) / 1000000f * 0.349f, 0.5) * 0.85f,
                ruido = (caudal, altura, longitud) => -8.54 + 5.82 * Math.Pow(Math.Log(caudal) / Math.Log(10), 2) + (-86.5 * Math.Pow((altura - 17.7) * (longitud - 17.7) / 1000000 * 0.349f, 0.5))
            };
            datos.Add(e.Nombre, e);

            // CHF-B repeats CHF's formulas term for term.
            e = new RejillaRetorno(null)
            {
                TipoLamas = TipoLamas.Lamas_Curvas_Fijas,
                GradosFijos = 45,
                Nombre = "CHF-B",
                NomFoto = "CHF-B",
                Descripcion = "Fijas Curvas 45º Perfil Estrecho",
                IngenieriaInversa = true,

                velocidad = (caudal, altura, longitud) => caudal / 3600 / ((altura - 17.7) * (longitud - 17.7) / 1000000 * 0.349),
                presion = (caudal, altura, longitud) => 1.2f * Math.Pow(caudal / ((altura - 17.7) * (longitud - 17.7) / 1000000 * 0.349f) / 3600, 2) / 20 * Constantes.FactorConversioMMCA,

                alcance = (caudal, altura, longitud) => 19.87 * Math.Pow(caudal / ((altura - 17.7f) * (longitud - 17.7f) / 1000000f * 0.349f) / 3600, 0.5) * Math.Pow((altura - 17.7f) * (longitud - 17.7f) / 1000000f * 0.349f, 0.5) * 0.85f,
                ruido = (caudal, altura, longitud) => -8.54 + 5.82 * Math.Pow(Math.Log(caudal) / Math.Log(10), 2) + (-86.5 * Math.Pow((altura - 17.7) * (longitud - 17.7) / 1000000 * 0.349f, 0.5))
            };
            datos.Add(e.Nombre, e);

            // CVF uses CHF's curves, but writes throw as a block that computes the area once.
            e = new RejillaRetorno(null)
            {
                TipoLamas = TipoLamas.Lamas_Curvas_Fijas,
                GradosFijos = 45,
                Nombre = "CVF",
                NomFoto = "CVF",
                Descripcion = "Fijas Curvas 45º",
                IngenieriaInversa = true,
                velocidad = (caudal, altura, longitud) => caudal / 3600 / ((altura - 17.7f) * (longitud - 17.7d) / 1000000d * 0.349f),
                presion = (caudal, altura, longitud) => 1.2f * Math.Pow(caudal / ((altura - 17.7d) * (longitud - 17.7d) / 1000000d * 0.349f) / 3600, 2) / 20 * Constantes.FactorConversioMMCA,

                alcance = (caudal, altura, longitud) =>
                {
                    // x is the same area used for velocity. If altura or longitud is 17.7 or less,
                    // x is zero or negative. Then the square roots and the product below give NaN
                    // instead of throwing.
                    double x = ((altura - 17.7) * (longitud - 17.7) / 1000000 * 0.349);
                    var a = Math.Pow(caudal / x / 3600, 0.5);
                    var b = Math.Pow(x, 0.5);
                    // a * b equals sqrt(caudal / 3600) whenever x > 0, so the result does not
                    // depend on size. Example: caudal 900 gives 19.87 * 0.5 * 0.85 ≈ 8.44.
                    return 19.87 * a * b * 0.85f;
                },
                ruido = (caudal, altura, longitud) => -8.54 + 5.82 * Math.Pow(Math.Log(caudal) / Math.Log(10), 2) + (-86.5 * Math.Pow((altura - 17.7) * (longitud - 17.7) / 1000000 * 0.349f, 0.5))
            };
            datos.Add(e.Nombre, e);

            e = new RejillaRetorno(null)
            {
                TipoLamas = TipoLamas.Lamas_Curvas_Fijas,
                GradosFijos = 45,
                Nombre = "CVF-B",
                NomFoto = "CVF-B",
                Descripcion = "Fijas Curvas 45º Perfil Estrecho",
                IngenieriaInversa = true,

                velocidad = (caudal, altura, longitud) => caudal / 3600 / ((altura - 17.7f) * (longitud - 17.7d) / 1000000d * 0.349f),
                presion = (caudal, altura, longitud) => 1.2f * Math.Pow(caudal / ((altura - 17.7d) * (longitud - 17.7d) / 1000000d * 0.349f) / 3600, 2) / 20 * Constantes.FactorConversioMMCA,

                alcance = (caudal, altura, longitud) =>
                {
                    double x = ((altura - 17.7) * (longitud - 17.7) / 1000000 * 0.349);
                    var a = Math.Pow(caudal / x / 3600, 0.5);
                    var b = Math.Pow(x, 0.5);
                    return 19.87 * a * b * 0.85f;
                },
                ruido = (caudal, altura, longitud) => -8.54 + 5.82 * Math.Pow(Math.Log(caudal) / Math.Log(10), 2) + (-86.5 * Math.Pow((altura - 17.7) * (longitud - 17.7) / 1000000 * 0.349f, 0.5))
            };
            datos.Add(e.Nombre, e);

            // RFPV trims 25 from altura and 13 from longitud: the area is (altura - 25) *
            // (longitud - 13) / 1000000 * 0.4368. Pressure adds a fixed 0.2 before scaling: (1.324
            // * v² / 20 + 0.2) * FactorConversioMMCA. Noise divides the trimmed product by 87724
            // before taking the logarithm. Example: altura 125, longitud 313 gives 100 * 300 =
            // 30000 and an area of 0.013104, so caudal 360 gives v ≈ 7.63.
            e = new RejillaRetorno(null)
            {
                TipoLamas = TipoLamas.Lamas_Fijas_Planas,
                GradosFijos = 45,
                Nombre = "RFPV",
                NomFoto = "RFPV",
                Descripcion = "",
                IngenieriaInversa = true,

                velocidad = (caudal, altura, longitud) => caudal / 3600 / ((altura - 25f) * (longitud - 13f) / 1000000f * 0.4368f),
                presion = (caudal, altura, longitud) => (1.324f * Math.Pow(caudal / ((altura - 25f) * (longitud - 13f) / 1000000f * 0.4368f) / 3600, 2) / 20 + 0.2f) * Constantes.FactorConversioMMCA,

                alcance = (caudal, altura, longitud) => 1f,
                ruido = (caudal, altura, longitud) => 36 - 45 * Math.Log10((altura - 25f) * (longitud - 13f) / 87724f) + 58.3f * Math.Log10(caudal / 1000.0)
            };
            e.SetLongitudes(300, 600, 100);

            // Assigned after the initializer, through the NewElemento variable. It returns only
            // velocidad, presion and ruido, in that order, and drops the alcance and
            // alcanceSecundario strings it receives, so callers get a three-entry array.
            e.GetAtributos = (string velocidad, string presion, string alcance, string ruido, string alcanceSecundario) =>
            {
                string[] ret = { velocidad, presion, ruido };
                return ret;
            };

            datos.Add(e.Nombre, e);

            // The two filter grilles take their name through the constructor and set no formulas
            // or sizes here.
            e = new RejillaLamasFijasFiltro("RRF-MF")
            {
                NomFoto = "RRF-MF",
                Descripcion = "REJILLA DE LAMAS FIJAS A 45º Y FILTRO "
            };
            datos.Add(e.Nombre, e);

            e = new RejillaLamasFijasFiltro("RRFV-MF")
            {
                NomFoto = "RRF-MF",
                Descripcion = "REJILLA DE LAMAS FIJAS V A 45º Y FILTRO "
            };
            datos.Add(e.Nombre, e);

            // SP-U velocity is 277.778 * caudal / (longitud * (altura + 20)). The pressure divisor
            // simplifies to longitud * (0.9 * altura + 10), and the sum is passed through
            // Constantes.mmca2Pascal. Example: altura 200, longitud 200 gives a velocity divisor
            // of 44000, so caudal 1000 gives ≈ 6.313. The pressure argument is then 0.3736 +
            // 196278 / 38000 ≈ 5.539 before conversion.
            e = new Compuerta
            {
                Nombre = "SP-U",
                NomFoto = "SP-U",
                TipoCompuerta = TipoCompuerta.De_sobrepresión,
                Descripcion = "",
                velocidad = (caudal, altura, longitud) => 277.778 * caudal / (longitud * (altura + 20)),
                presion = (caudal, altura, longitud) => Constantes.mmca2Pascal(0.3736 + 196.278 * caudal / (longitud * (altura + 20 - 0.1 * altura - 10))),
                alcance = (caudal, altura, longitud) => 1f,
                ruido = (caudal, altura, longitud) => -14.8 - 0.139 * Math.Sqrt(longitud * (altura + 20 - 0.1 * altura - 10)) + 9 * Math.Pow(Math.Log10(caudal), 2)
            };
            e.SetAlturas(200, 1000, 100);
            e.SetLongitudes(200, 1000, 100);
            datos.Add(e.Nombre, e);

            // SP-L uses longitud - 9 and altura + 11 for velocity. Its pressure and noise divisor
            // simplifies to (longitud - 9) * (0.9 * altura - 9). That reaches zero at altura 10
            // but stays positive over the 200 to 1000 arguments given to SetAlturas below.
            // Example: altura 200, longitud 209 gives 200 * 171 = 34200 for pressure.
            e = new Compuerta
            {
                Nombre = "SP-L",
                NomFoto = "SP-L",
                TipoCompuerta = TipoCompuerta.De_sobrepresión,
                Descripcion = "",
                velocidad = (caudal, altura, longitud) => 277.778 * caudal / ((longitud - 9) * (altura + 11)),
                presion = (caudal, altura, longitud) => Constantes.mmca2Pascal(0.3736 + 196.278 * caudal / ((longitud - 9) * (altura + 11 - 0.1 * altura - 20))),
                alcance = (caudal, altura, longitud) => 1f,
                ruido = (caudal, altura, longitud) => -14.8 - 0.139 * Math.Sqrt((longitud - 9) * (altura + 11 - 0.1 * altura - 20)) + 9 * Math.Pow(Math.Log10(caudal), 2)
            };
            e.SetAlturas(200, 1000, 100);
            e.SetLongitudes(200, 1000, 100);
            datos.Add(e.Nombre, e);


            // CLD-150 sets only name, type, photo and description, so its formulas are whatever
            // CompuertaConAngulo assigns.
            e = new CompuertaConAngulo()
            {
                Nombre = "CLD-150",
                TipoCompuerta = TipoCompuerta.De_regulación,
                NomFoto = "CLD-150",
                Descripcion = ""
            };
            datos.Add(e.Nombre, e);

            e = new Compuerta
            {
                Nombre = "SP-C",
                NomFoto = "SP-C",
                TipoCompuerta = TipoCompuerta.De_sobrepresión_con_contrapeso,
                Descripcion = "",
                velocidad = (caudal, altura, longitud) => 1,
                presion = (caudal, altura, longitud) => 1,
                alcance = (caudal, altura, longitud) => 1,
                ruido = (caudal, altura, longitud) => 1
            };
            e.SetLongitudes(200, 1000, 50);
            e.SetAlturas(200, 1000, 50);
            datos.Add(e.Nombre, e);


            // DLO-PT formulas ignore altura and longitud and depend on caudal alone. This model
            // also sets alcanceSecundario. Example: caudal 300 gives velocidad ≈ 1.808, presion ≈
            // 0.2264, alcance ≈ 1.005, alcanceSecundario ≈ 1.464 and ruido ≈ -93.196 + 45.3 *
            // 2.4771 ≈ 19.02.
            e = new DifusorSobrePlaca
            {
                velocidad = (caudal, altura, longitud) => 0.602555 * Math.Pow(10, -2) * caudal,
                presion = (caudal, altura, longitud) => 0.251609 * Math.Pow(10, -5) * Math.Pow(caudal, 2),
                alcance = (caudal, altura, longitud) => 0.267809 * Math.Pow(10, -2) * caudal + 0.2017,
                alcanceSecundario = (caudal, altura, longitud) => 0.388129 * Math.Pow(10, -2) * caudal + 0.3,
                ruido = (caudal, altura, longitud) => -93.195726 + 45.3 * Math.Log10(caudal),
                Nombre = "DLO-PT",
                NomFoto = "DLOPT",
                TipoLamas = TipoLamas.Lamas_Orientables,
                TipoMarco = TipoMarco.Sobre_Placa,
                Ubicacion = Ubicacion.Para_Techo,
                Descripcion = "",
                PasarAPascales = true
            };
            datos.Add(e.Nombre, e);

            // DP-PT sets no alcance. It passes its own GetAtributos in the initializer, which
            // returns only velocidad, presion and ruido. Its velocity per unit of caudal is
            // 0.855754 / 0.602555 ≈ 1.42 times that of DLO-PT.
            e = new DifusorSobrePlaca
            {
                TipoDifusor = TipoDifusor.Perforado,
                velocidad = (caudal, altura, longitud) => 0.855754 * Math.Pow(10, -2) * caudal,
                presion = (caudal, altura, longitud) => 0.292926 * Math.Pow(10, -5) * Math.Pow(caudal, 2),
                ruido = (caudal, altura, longitud) => -95.051741 + 45.3 * Math.Log10(caudal),
                Nombre = "DP-PT",
                NomFoto = "DPPT",
                TipoMarco = TipoMarco.Sobre_Placa,
                Ubicacion = Ubicacion.Para_Techo,
                Descripcion = "",
                PasarAPascales = true,
                GetAtributos = (string velocidad, string presion, string alcance, string ruido, string alcanceSecundario) =>
                {
                    string[] ret = { velocidad, presion, ruido };
                    return ret;
                }
            };
            datos.Add(e.Nombre, e);

            // RS uses 2.142 * (longitud - 23) * (altura - 46), with 2.142 * 1058 = 2266.236, and
            // throw and noise use the same product. Pressure is 0.588 * velocidad². Example:
            // altura 146, longitud 123 gives 100 * 100 = 10000 and a denominator of 21420, so
            // caudal 200 gives velocidad ≈ 9.337.
            e = new RejillaLinealConMarco("RS", Ubicacion.De_Suelo)
            {
                Descripcion = "",
                velocidad = (caudal, altura, longitud) => 1000 * caudal / (2.142000 * longitud * altura - 98.5320 * longitud - 49.2660 * altura + 2266.2360),
                presion = (caudal, altura, longitud) => 588000 * Math.Pow(caudal, 2) / Math.Pow(2.142000 * longitud * altura - 98.5320 * longitud - 49.2660 * altura + 2266.2360, 2),
                alcance = (caudal, altura, longitud) => 4.656263 * caudal / Math.Sqrt(longitud * altura - 46 * longitud - 23 * altura + 1058),
                ruido = (caudal, altura, longitud) => 80.787066 + 58.6 * Math.Log10(caudal) - 45 * Math.Log10(longitud * altura - 46 * longitud - 23 * altura + 1058)
            };
            datos.Add(e.Nombre, e);

            // RLC-PAD-LM factors as 2.06928 * (longitud - 13) * (altura - 18). Pressure is 0.6468
            // * velocidad², as for RLC-LM. The noise constant is 82.762075, while RLC-LM uses
            // 82.462074.
            e = new RejillaLineal("RLC-PAD-LM", Ubicacion.Para_Pared)
            {
                TipoLamas = TipoLamas.Lamas_Orientables,
                Descripcion = "",
                velocidad = (caudal, altura, longitud) => 1000 * caudal / (2.069280 * longitud * altura - 37.24704 * longitud - 26.90064 * altura + 484.21152),
                presion = (caudal, altura, longitud) => 646800 * Math.Pow(caudal, 2) / Math.Pow(2.069280 * longitud * altura - 37.24704 * longitud - 26.90064 * altura + 484.21152, 2),
                alcance = (caudal, altura, longitud) => 4.737374 * caudal / Math.Sqrt(longitud * altura - 18 * longitud - 13 * altura + 234),
                ruido = (caudal, altura, longitud) => 82.762075 + 58.6 * Math.Log10(caudal) - 45 * Math.Log10(longitud * altura - 18 * longitud - 13 * altura + 234)
            };
            datos.Add(e.Nombre, e);

            // The P15 grilles use (longitud - 20) * (altura - 16): the longitud term carries
            // 2.06928 * 16 and the altura term 2.06928 * 20. RLC-P15 and RLCB-P15 are identical.
            // RLA-P15 and RLAB-P15 below differ from them only in GradosFijos 20 and in the throw
            // coefficient 4.168889 instead of 4.737374, which gives about 12% less throw at equal
            // size and caudal.
            e = new RejillaLineal("RLC-P15")
            {
                TipoMarco = TipoMarco.Para_Placas_De_Yeso_Laminado,
                GradosFijos = 0,
                Descripcion = "",

                velocidad = (caudal, altura, longitud) => 1000 * caudal / (2.069280 * longitud * altura - 33.10848 * longitud - 41.3856 * altura + 662.1696),
                presion = (caudal, altura, longitud) => 588000 * Math.Pow(caudal, 2) / Math.Pow(2.069280 * longitud * altura - 33.10848 * longitud - 41.3856 * altura + 662.1696, 2),
                alcance = (caudal, altura, longitud) => 4.737374 * caudal / Math.Sqrt(longitud * altura - 16 * longitud - 20 * altura + 320),
                ruido = (caudal, altura, longitud) => 82.462075 + 58.6 * Math.Log10(caudal) - 45 * Math.Log10(longitud * altura - 16 * longitud - 20 * altura + 320),
            };
            datos.Add(e.Nombre, e);

            e = new RejillaLineal("RLCB-P15")
            {
                TipoMarco = TipoMarco.Para_Placas_De_Yeso_Laminado,
                GradosFijos = 0,
                Descripcion = "",

                velocidad = (caudal, altura, longitud) => 1000 * caudal / (2.069280 * longitud * altura - 33.10848 * longitud - 41.3856 * altura + 662.1696),
                presion = (caudal, altura, longitud) => 588000 * Math.Pow(caudal, 2) / Math.Pow(2.069280 * longitud * altura - 33.10848 * longitud - 41.3856 * altura + 662.1696, 2),
                alcance = (caudal, altura, longitud) => 4.737374 * caudal / Math.Sqrt(longitud * altura - 16 * longitud - 20 * altura + 320),
                ruido = (caudal, altura, longitud) => 82.462075 + 58.6 * Math.Log10(caudal) - 45 * Math.Log10(longitud * altura - 16 * longitud - 20 * altura + 320),
            };
            datos.Add(e.Nombre, e);

            // LS uses 2.214 * (longitud - 15) * (altura - 10). Its noise constant, 78.140949, is
            // the lowest among the grilles that use the 58.6 * log10(caudal) noise shape.
            e = new RejillaLineal("LS")
            {
                TipoMarco = TipoMarco.Sin_Marco,
                Ubicacion = Ubicacion.De_Suelo,
                Descripcion = "",
                velocidad = (caudal, altura, longitud) => 1000 * caudal / (2.214000 * longitud * altura - 22.1400 * longitud - 33.2100 * altura + 332.100),
                presion = (caudal, altura, longitud) => 588000 * Math.Pow(caudal, 2) / Math.Pow(2.214000 * longitud * altura - 22.14 * longitud - 33.21 * altura + 332.1, 2),
                alcance = (caudal, altura, longitud) => 4.579926 * caudal / Math.Sqrt(longitud * altura - 10 * longitud - 15 * altura + 150),
                ruido = (caudal, altura, longitud) => 78.140949 + 58.6 * Math.Log10(caudal) - 45 * Math.Log10(longitud * altura - 10 * longitud - 15 * altura + 150)
            };
            datos.Add(e.Nombre, e);


            // RS-TF uses 2.06928 * (longitud - 25) * (altura - 50) and a pressure factor of
            // 546840, so presion = 0.54684 * velocidad².
            e = new RejillaLinealConMarco("RS-TF", Ubicacion.De_Suelo_Para_Tarima_Flotante)
            {
                Descripcion = "",
                velocidad = (caudal, altura, longitud) => 1000 * caudal / (2.0692800 * longitud * altura - 103.4640 * longitud - 51.7320 * altura + 2586.6000),
                presion = (caudal, altura, longitud) => 546840 * Math.Pow(caudal, 2) / Math.Pow(2.0692800 * longitud * altura - 103.4640 * longitud - 51.7320 * altura + 2586.6000, 2),
                alcance = (caudal, altura, longitud) => 4.737374 * caudal / Math.Sqrt(longitud * altura - 50 * longitud - 25 * altura + 1250),
                ruido = (caudal, altura, longitud) => 81.462075 + 58.6 * Math.Log10(caudal) - 45 * Math.Log10(longitud * altura - 50 * longitud - 25 * altura + 1250)
            };
            datos.Add(e.Nombre, e);

            e = new RejillaLineal("RLA-P15")
            {
                TipoMarco = TipoMarco.Para_Placas_De_Yeso_Laminado,
                GradosFijos = 20,
                Descripcion = "",

                velocidad = (caudal, altura, longitud) => 1000 * caudal / (2.069280 * longitud * altura - 33.10848 * longitud - 41.3856 * altura + 662.1696),
                presion = (caudal, altura, longitud) => 588000 * Math.Pow(caudal, 2) / Math.Pow(2.069280 * longitud * altura - 33.10848 * longitud - 41.3856 * altura + 662.1696, 2),
                alcance = (caudal, altura, longitud) => 4.168889 * caudal / Math.Sqrt(longitud * altura - 16 * longitud - 20 * altura + 320),
                ruido = (caudal, altura, longitud) => 82.462075 + 58.6 * Math.Log10(caudal) - 45 * Math.Log10(longitud * altura - 16 * longitud - 20 * altura + 320),
            };
            datos.Add(e.Nombre, e);

            e = new RejillaLineal("RLAB-P15")
            {
                TipoMarco = TipoMarco.Para_Placas_De_Yeso_Laminado,
                GradosFijos = 20,
                Descripcion = "",

                velocidad = (caudal, altura, longitud) => 1000 * caudal / (2.069280 * longitud * altura - 33.10848 * longitud - 41.3856 * altura + 662.1696),
                presion = (caudal, altura, longitud) => 588000 * Math.Pow(caudal, 2) / Math.Pow(2.069280 * longitud * altura - 33.10848 * longitud - 41.3856 * altura + 662.1696, 2),
                alcance = (caudal, altura, longitud) => 4.168889 * caudal / Math.Sqrt(longitud * altura - 16 * longitud - 20 * altura + 320),
                ruido = (caudal, altura, longitud) => 82.462075 + 58.6 * Math.Log10(caudal) - 45 * Math.Log10(longitud * altura - 16 * longitud - 20 * altura + 320),
            };
            datos.Add(e.Nombre, e);

            // The curved-louvre and RLA variants from here on take their name through the
            // constructor. They set at most Ubicacion and an empty Descripcion, so their formulas
            // and sizes are whatever their types assign.
            e = new RejillaLamasCurvas_CH2("CH2")
            {
                Descripcion = ""
            };
            datos.Add(e.Nombre, e);

            e = new RejillaLamasCurvas_CH2("CH2-B")
            {
                Descripcion = ""
            };
            datos.Add(e.Nombre, e);

            e = new RejillaLamasCurvas_CH1("CH1")
            {
                Ubicacion = Ubicacion.Para_Pared,
                Descripcion = ""
            };
            datos.Add(e.Nombre, e);

            e = new RejillaLamasCurvas_CH1("CH1-B")
            {
                Ubicacion = Ubicacion.Para_Pared,
                Descripcion = ""
            };
            datos.Add(e.Nombre, e);

            e = new RejillaLamasCurvas_CV1("CV1")
            {
                Ubicacion = Ubicacion.Para_Pared,
                Descripcion = ""
            };
            datos.Add(e.Nombre, e);

            e = new RejillaLamasCurvas_CV1("CV1-B")
            {
                Ubicacion = Ubicacion.Para_Pared,
                Descripcion = ""
            };
            datos.Add(e.Nombre, e);

            e = new RejillaLamasCurvas_CV2("CV2")
            {
                Ubicacion = Ubicacion.Para_Pared,
                Descripcion = ""
            };
            datos.Add(e.Nombre, e);

            e = new RejillaLamasCurvas_CV2("CV2-B")
            {
                Ubicacion = Ubicacion.Para_Pared,
                Descripcion = ""
            };
            datos.Add(e.Nombre, e);

            e = new RejillaLinealConMarco_RLA_LM("RLA-LM")
            {
                Ubicacion = Ubicacion.Para_Pared,
                Descripcion = ""
            };
            datos.Add(e.Nombre, e);

            e = new RejillaLinealConMarco_RLA_LM("RLA-LM-B")
            {
                Ubicacion = Ubicacion.Para_Pared,
                Descripcion = ""
            };
            datos.Add(e.Nombre, e);

            e = new RejillaLineal_RLA_PAD("RLA-PAD")
            {
                Ubicacion = Ubicacion.Para_Pared,
                Descripcion = ""
            };
            datos.Add(e.Nombre, e);


            e = new RejillaLineal_RLA_PAD_LM("RLA-PAD-LM")
            {
                Ubicacion = Ubicacion.Para_Pared,
                Descripcion = ""
            };
            datos.Add(e.Nombre, e);

            // In these formulas the second delegate argument, which the other models call altura,
            // is named toberas and divides the caudal; the third argument is not used. Example:
            // caudal 100 with 4 toberas gives velocidad ≈ 2.906, presion ≈ 3.884, alcance =
            // 0.045456 * 100 / 2 + 0.5 ≈ 2.773 and ruido = -119 - 60 * 0.602 + 140 ≈ -15.1. Zero
            // toberas gives infinite velocity in double arithmetic.
            e = new Boca_BIM("BIM+C-DBL", "BIM/BIM+C/BIM+M/BIM-B+M (2 vías)")
            {
                NomFoto = "BIM_DBL",
                Descripcion = "",
                velocidad = (caudal, toberas, nousar) => 0.116225 * caudal / toberas,
                presion = (caudal, toberas, nousar) => 0.0062138 * Math.Pow(caudal / toberas, 2),
                alcance = (caudal, toberas, nousar) => 0.045456 * caudal / Math.Sqrt(toberas) + 0.5,
                ruido = (caudal, toberas, nousar) => -119 - 60 * Math.Log10(toberas) + 70 * Math.Log10(caudal)
            };
            datos.Add(e.Nombre, e);

            // BIM-80 passes null as the second constructor argument and uses larger coefficients.
            // The same caudal 100 with 4 toberas gives velocidad ≈ 9.592 and alcance ≈ 0.082588 *
            // 100 / 2 + 0.3 ≈ 4.429.
            e = new Boca_BIM("BIM-80", null)
            {
                NomFoto = "BIM-80",
                Descripcion = "BOCA INDUCTORA ESFERICA CON PERFIL OCULTO BIM-80",
                velocidad = (caudal, toberas, nousar) => 0.383671 * caudal / toberas,
                presion = (caudal, toberas, nousar) => 0.0780178 * Math.Pow(caudal / toberas, 2),
                alcance = (caudal, toberas, nousar) => 0.082588 * caudal / Math.Sqrt(toberas) + 0.3,
                ruido = (caudal, toberas, nousar) => -85 - 60 * Math.Log10(toberas) + 70 * Math.Log10(caudal)
            };
            datos.Add(e.Nombre, e);

            // Among the four tube models, only BIM-TUI-DBL sets a formula, and only its alcance.
            // Each of the four gets SetAlturas(1, 15, 1) after its initializer. The single-line
            // and DBL versions of each tube type share a photo name.
            e = new Boca_BIM_TUX("BIM-TUE", "BIM-TUE (1 línea)")
            {
                NomFoto = "BIM-TUE",
                Descripcion = "BOCA INDUCTORA CON MARCO PARA TUBO EXTERIOR (1 línea)"
            };
            e.SetAlturas(1, 15, 1);
            datos.Add(e.Nombre, e);

            e = new Boca_BIM_TUX_Dbl("BIM-TUE-DBL", "BIM-TUE (2 líneas)")
            {
                NomFoto = "BIM-TUE",
                Descripcion = "BOCA INDUCTORA CON MARCO PARA TUBO EXTERIOR (2 líneas)"
            };
            e.SetAlturas(1, 15, 1);
            datos.Add(e.Nombre, e);

            e = new Boca_BIM_TUX("BIM-TUI", "BIM-TUI (1 línea)")
            {
                NomFoto = "BIM-TUI",
                Descripcion = "BOCA INDUCTORA CON MARCO PARA TUBO INTERIOR  (1 línea)"
            };
            e.SetAlturas(1, 15, 1);
            datos.Add(e.Nombre, e);

            // Object initializers run after the constructor, so this alcance replaces any throw
            // formula that Boca_BIM_TUX_Dbl assigns, for BIM-TUI-DBL only; BIM-TUE-DBL keeps the
            // type's own. Example: caudal 200 with 4 toberas gives 0.039535 * 200 / 2 + 0.5 ≈
            // 4.454.
            e = new Boca_BIM_TUX_Dbl("BIM-TUI-DBL", "BIM-TUI (2 líneas)")
            {
                NomFoto = "BIM-TUI",
                Descripcion = "BOCA INDUCTORA CON MARCO PARA TUBO INTERIOR  (2 líneas)",
                alcance = (caudal, toberas, nousar) => 0.039535 * caudal / Math.Sqrt(toberas) + 0.5
            };
            e.SetAlturas(1, 15, 1);
            datos.Add(e.Nombre, e);
            
            // The three linear diffusers set only name, photo and description.
            e = new DifusorLineal()
            {
                Nombre = "DLR",
                NomFoto = "DLR",
                Descripcion = "DIFUSOR LINEAL CON REGULACIÓN DLR"
            };
            datos.Add(e.Nombre, e);

            e = new DifusorLineal()
            {
                Nombre = "DLE",
                NomFoto = "DLE",
                Descripcion = "DIFUSOR LINEAL DLE"
            };
            datos.Add(e.Nombre, e);

            e = new DifusorLineal()
            {
                Nombre = "DLE-B",
                NomFoto = "DLE-B",
                Descripcion = "DIFUSOR LINEAL DLE-B"
            };
            datos.Add(e.Nombre, e);
        }

        /// <summary>
        /// Looks the name up exactly as given, with no cut at '/' and no case change. An absent key
        /// returns null, because TryGetValue leaves the out variable at its default.
        /// </summary>
        public static NewElemento? Get(string? clave)
        {
            NewElemento? datosFila;
            // A null clave makes Dictionary.TryGetValue throw ArgumentNullException, whereas isVL
            // checks for null before its lookup.
            datos.TryGetValue(clave, out datosFila);
            return datosFila;
        }

        /// <summary>
        /// True only for names in datos. Unlike isEnabled, it ignores the family names and older
        /// models and does not cut at '/', so 'RLC-LM/x' is false here.
        /// </summary>
        public static bool isVL(string? clave)
        {
            if (clave == null)
                return false;
            return datos.ContainsKey(clave);
        }

        /// <summary>
        /// Returns the text before the first '/', trimmed. Text without '/' comes back unchanged
        /// and untrimmed. Examples: 'BIM/BIM+C/BIM+M' gives 'BIM', and ' RS / RS-TF' gives 'RS'. A
        /// name that starts with '/' gives an empty string, and a null argument throws when
        /// Contains is called.
        /// </summary>
        public static string GetSimpleModelName(string _model)
        {
            var ret = _model;
            if (_model.Contains("/"))
                ret = _model.Split('/')[0].Trim();
            return ret;
        }

        /// <summary>
        /// Checks three sources in order after cutting the name at '/'. A model found in datos
        /// answers with its own IsEnabled, which may be false. Otherwise a family name from
        /// principales, compared after lowercasing, is always enabled. Otherwise the result is
        /// whether oldModels holds the exact, case-sensitive name. Example: 'Circular' is true
        /// through principales, but 'rlc-lm' misses datos because keys are case-sensitive, and
        /// falls through to the other two lists.
        /// </summary>
        public static bool isEnabled(string _clave)
        {
            string clave = GetSimpleModelName(_clave);

            if (datos.ContainsKey(clave))
                return datos[clave].IsEnabled;

            if (principales.Contains(clave.ToLower())) return true;

            return oldModels.Contains(clave);
        }
        /// <summary>
        /// Lists only the keys of datos, not the family names or older models that isEnabled also
        /// accepts. Dictionary promises no order, so callers that need a fixed order must sort the
        /// result themselves. Each call returns a new list, so changing it does not touch datos.
        /// </summary>
        public static List<string> GetAllModelNames()
        {
            return datos.Select(d => d.Key).ToList();
        }

    }
}
