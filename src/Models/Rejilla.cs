/*
 * Defines the grille elements. Rejilla sets the type labels and the default attribute selection,
 * and each subclass installs its own size ranges and the velocidad, presion, alcance and ruido
 * delegates, which compute results from flow Q, height H and length L. Constructors run base
 * first, so a subclass's delegates, ranges and GetAtributos selection are applied after, and on
 * top of, those of its parents. GetAtributos decides which of the computed values are returned for
 * a grille.
 */
using System;

namespace Tortavel.Models
{

    public class Rejilla : NewElemento
    {
        public override string TipoElementoStr { get { return "R"; } }
        public override string GetTypeName()
        {
            return "Rejilla";
        }

        public TipoRejilla? TipoRejilla { get; set; }

        /// <summary>
        /// Returns the enum name with underscores turned into spaces and a leading space, so it can
        /// follow the type name. It is empty when no type is set.
        /// </summary>
        public override string GetSubTypeName()
        {
            if (TipoRejilla.HasValue)
                return " " + TipoRejilla.ToString().Replace('_', ' ');
            return "";
        }

        public override bool IsCompuerta()
        {
            return false;
        }

        public override bool IsRejilla()
        {
            return true;
        }

        public override bool IsInFiltro(double velocidad)
        {
            // Both ends of the speed range are inclusive.
            return velocidad >= MIN_SPEED && velocidad <= MAX_SPEED;
        }

        public override string TextoAlcancePrimario { get; } = Textos.Alcance_0_2;

        public Rejilla(string n = null) : base(n)
        {
            // Default selection: velocity, pressure, throw and noise, with the secondary throw
            // dropped.
            GetAtributos = (velocidad, presion, alcance, ruido, alcanceSecundario) => new[] { velocidad, presion, alcance, ruido };
        }

        public override string GetNombreDimension(int altura)
        {
            return $"{altura}";
        }
    }

    public class RejillaRetorno : Rejilla
    {
        public RejillaRetorno(string n = null) : base(n)
        {
            SetLongitudes(200, 600, 100);
            SetAlturas(100, 400, 50);
        }
    }


    public class RejillaLamasFijas : RejillaRetorno
    {
        public RejillaLamasFijas() : base(null)
        {
            // The area term is (H − 17.2)(L − 17.2) / 1,000,000 × 0.58, and velocity divides Q by
            // 3600 and by that term. For example, H = L = 200 gives 0.019381, and Q = 360 then
            // gives 0.1 / 0.019381 ≈ 5.16.
            velocidad = (Q, H, L) => Q / 3600 / ((H - 17.2f) * (L - 17.2f) / (1000000) * 0.58f);
            // The quotient is the same as velocidad, so the result is 1.2 × v² / 20 scaled by
            // Constantes.FactorConversioMMCA.
            presion = (Q, H, L) => 1.2 * Math.Pow(Q / ((H - 17.2f) * (L - 17.2f) / (1000000) * 0.58f) / 3600, 2) / 20 * Constantes.FactorConversioMMCA;
            alcance = (Q, H, L) => 1;
            // Math.Log(Q) / Math.Log(10) is log10 Q. A Q of zero or below makes that logarithm
            // infinite or undefined.
            ruido = (Q, H, L) => -0.47f + 9.72f * Math.Pow(Math.Log(Q) / Math.Log(10), 2) - 212 * Math.Pow((H - 17.2f) * (L - 17.2f) / 1000000 * 0.58f, 0.5);
            // Throw is fixed at 1 and left out of the returned attributes, which hold only
            // velocity, pressure and noise.
            GetAtributos = (velocidad, presion, alcance, ruido, alcanceSecundario) => new[] { velocidad, presion, ruido };
        }
    }

    //Rejillas para retorno (en realidad no tiene de especial m¿s que es la misma velocidad, ruido y presi¿n que las rejillas de lamas fijas a 0
    public class RRFV : RejillaLamasFijas
    {
        /// <summary>
        /// The implicit base call has already run RejillaRetorno's range setup; these calls come
        /// after it, with a taller height range.
        /// </summary>
        public RRFV()
        {
            SetLongitudes(200, 600, 100);
            SetAlturas(200, 1000, 50);
        }
    }

    public class RejillaLamasFijasFiltro : RejillaLamasFijas
    {
        public RejillaLamasFijasFiltro(string nombre)
        {
            Nombre = nombre;
            this.TipoLamas = Tortavel.Models.TipoLamas.Lamas_Fijas;
            this.GradosFijos = 45;
            this.TipoMarco = Tortavel.Models.TipoMarco.Con_Marco;
            this.Filtro = true;

            SetLongitudes(200, 1000, 50);
            SetAlturas(200, 1000, 50); //FG3, FR3
            // The denominator equals 2.163747 × (L − 18)(H − 18), the same product that appears in
            // ruido; with L = H = 200 it is 2.163747 × 33124 ≈ 71673. alcance stays the inherited
            // constant 1, and GetAtributos still omits it.
            NewElemento.Calculo MCLAS = (Q, H, L) => Q / ((2.163747 * L * H - 38.94744 * (L + H) + 701.05395));
            velocidad = (Q, H, L) => 1000 * MCLAS(Q, H, L);
            presion = (Q, H, L) => 600000 * Math.Pow(MCLAS(Q, H, L).Value, 2) + 6000 * MCLAS(Q, H, L);
            ruido = (Q, H, L) => 80.189162500000 - 40 * Math.Log10(L * H - 18 * (L + H) + 324) + 50 * Math.Log10(Q);
        }
    }

    //men¿s serie FG2 m¿s espec¿ficos para retorno
    public class RejillaRetornoLamasCurvas : RejillaRetorno
    {
        public RejillaRetornoLamasCurvas(string nombre) : base(nombre)
        {
            // Reassigns the same four-value selection that Rejilla's constructor already set.
            GetAtributos = (velocidad, presion, alcance, ruido, alcanceSecundario) => new[] { velocidad, presion, alcance, ruido };

            SetLongitudes(200, 400, 50);
            SetLongitudes(400, 1000, 100);
            SetAlturas(100, 400, 50);
            SetAlturas(400, 1000, 100);
        }
    }


    // ------------------ FREGCOR/DIFRETORNO ITERACION 3 ------------------

    //mediciones por defecto para FG2, FR2(CH1A) | Medidas para cualquier FR2/FG2 x >= 100 lamas2 hacia arriba
    public class RejillaLamasCurvas_CH1 : RejillaRetornoLamasCurvas
    {
        public RejillaLamasCurvas_CH1(string nombre) : base(nombre)
        {
            TipoLamas = Tortavel.Models.TipoLamas.Lamas_Curvas_En_Dos_Direcciones;

            // The denominator is 1.2564 × (L − 17.7)(H − 17.7), and presion is 588000 Q² over its
            // square, which equals 0.588 × velocidad². For example, L = H = 200 gives 1.2564 ×
            // 33233.29 ≈ 41754, so Q = 100 yields v ≈ 2.39 and pressure ≈ 3.37.
            velocidad = (Q, H, L) => 1000 * Q / (1.25640 * L * H - 22.23828 * L - 22.23828 * H + 393.61756);
            presion = (Q, H, L) => 588000 * Math.Pow(Q, 2) / Math.Pow(1.25640 * L * H - 22.23828 * L - 22.23828 * H + 393.61756, 2);
            alcance = (Q, H, L) => 3.956753 * Q / Math.Sqrt(L * H - 17.7 * L - 17.7 * H + 313);
            ruido = (Q, H, L) => 92.213185 + 58.6 * Math.Log10(Q) - 45 * Math.Log10(L * H - 17.7 * L - 17.7 * H + 313);

        }
    }

    //mediciones por defecto para FG2, FR2(CH2A) | Medidas para lamas 2 verticales hacia la izquierda
    public class RejillaLamasCurvas_CH2 : RejillaRetornoLamasCurvas
    {
        public RejillaLamasCurvas_CH2(string nombre) : base(nombre)
        {
            TipoLamas = Tortavel.Models.TipoLamas.Lamas_Curvas_En_Dos_Direcciones;

            // Here the factor is (L − 17.7)(H − 41.7): 52.39188 is 1.2564 × 41.7, and 927.33628 is
            // 1.2564 × 17.7 × 41.7. Throw and noise use the matching product.
            velocidad = (Q, H, L) => 1000 * Q / (1.25640 * L * H - 52.39188 * L - 22.23828 * H + 927.33628);
            presion = (Q, H, L) => 588000 * Math.Pow(Q, 2) / Math.Pow(1.25640 * L * H - 52.39188 * L - 22.23828 * H + 927.33628, 2);
            alcance = (Q, H, L) => 2.797847 * Q / Math.Sqrt(L * H - 41.7 * L - 17.7 * H + 738);
            ruido = (Q, H, L) => 92.213185 + 58.6 * Math.Log10(Q) - 45 * Math.Log10(L * H - 41.7 * L - 17.7 * H + 738);
        }
    }


    //mediciones por defecto para FG2, FR2(CV1A) | Medidas para cualquier FG2, FR2 x > 100 lamas2 hacia la izquierda
    public class RejillaLamasCurvas_CV1 : RejillaRetornoLamasCurvas
    {
        public RejillaLamasCurvas_CV1(string nombre) : base(nombre)
        {
            TipoLamas = Tortavel.Models.TipoLamas.Lamas_Curvas_En_Dos_Direcciones;

            // Same formulas as RejillaLamasCurvas_CH1.
            velocidad = (Q, H, L) => 1000 * Q / (1.25640 * L * H - 22.23828 * L - 22.23828 * H + 393.61756);
            presion = (Q, H, L) => 588000 * Math.Pow(Q, 2) / Math.Pow(1.25640 * L * H - 22.23828 * L - 22.23828 * H + 393.61756, 2);
            alcance = (Q, H, L) => 3.956753 * Q / Math.Sqrt(L * H - 17.7 * L - 17.7 * H + 313);
            ruido = (Q, H, L) => 92.213185 + 58.6 * Math.Log10(Q) - 45 * Math.Log10(L * H - 17.7 * L - 17.7 * H + 313);
        }
    }
}
