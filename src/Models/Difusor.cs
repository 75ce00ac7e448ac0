/*
 * Models a diffuser whose candidate sizes pair a slot value from the heights with a diameter, or
 * with a length when no diameters are set. For a given airflow it keeps only the pairs whose
 * pressure and noise fall inside fixed limits, and it sorts them into Dimensiones. Its attribute
 * row places primary and secondary throw between pressure and noise.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Tortavel.Models
{
    public class Difusor : NewElemento
    {
        public TipoDifusor? TipoDifusor { get; set; }
        public override string GetSubTypeName()
        {
            if (this.TipoDifusor.HasValue)
            {
                return " " + TipoDifusor.ToString().Replace("_", " ");
            }
            return ""; 
        }

         /// <summary>
         /// Filled by subclasses. When it is empty, InicializaDimensiones uses GetLongitudes
         /// instead.
         /// </summary>
         protected List<int> _diametros = new List<int>();
        public override string TipoElementoStr => "D";
        public override string GetTypeName()
        {
            return "Difusor";
        }


        public override bool IsDifusor()
        {
            return true;
        }
        public override bool IsRejilla()
        {
            return false;
        }
        public override string TextoAlcancePrimario { get; } = Textos.Alcance_0_5;
        public override string TextoAlcanceSecundario { get; } = Textos.Alcance_0_2;

        public Difusor():base(null)
        {
            GetAtributos = (string velocidad, string presion, string alcance, string ruido, string alcanceSecundario) =>
            {
                return new String[] { velocidad, presion, alcance, alcanceSecundario, ruido };
            };
        }

        public override string GetNombreDimension(int altura)
        {
            // The second format argument is a fixed placeholder, so only the height varies.
            return string.Format(Nombre, altura.ToString(), "#####");
        }

        public int[] GetDiametros()
        {
            return _diametros.OrderBy((int d) => d).ToArray();
        }

        public int[] GetRanuras()
        {
            return _alturas.OrderBy((int d) => d).ToArray();
        }

        /// <summary>
        /// Pressure must lie strictly between 0.3 and 2 after Constantes.mmca2Pascal, and noise
        /// must be strictly below 50. At most 50 pairs are kept, and every other candidate,
        /// including those past the cap, adds to DimensionesFueraDeLimites.
        /// </summary>
        public override void InicializaDimensiones(int caudal, bool filter = false)
        {
            DimensionesFueraDeLimites = 0;
            var dims = new Tuple<int, int>[52];
            var pMin = 0.3;
            var pMax = 2;
            var rMax = 50;
            var presionMinP = Constantes.mmca2Pascal(pMin);
            var presionMaxP = Constantes.mmca2Pascal(pMax);
            var diams = GetDiametros();
            if (diams.Length == 0)
            {
                diams = GetLongitudes();
            }
            var heights = GetRanuras();
            if (heights.Length == 0)
            {
                // With no heights, a single value of 1 is used, so each diameter is still tried
                // once.
                heights = new int[] { 1 };
            }
            var i = 0;
            for (var h = 0; h < heights.Length; h++)
            {
                var ranuras = heights[h];
                // A -1 entry stops the diameter scan for this height.
                for (int l = 0; l < diams.Count() && diams[l] != -1; l++)
                {
                    var d = diams[l];
                    var pR = Presion(caudal, ranuras, d, Grados.None);
                    var vR = Ruido(caudal, ranuras, d, Grados.None);
                    if (pR > presionMinP && pR < presionMaxP && vR < rMax && i < 50)
                    {
                        dims[i++] = Tuple.Create(ranuras, d);
                    }
                    else
                    {
                        DimensionesFueraDeLimites++;
                    }
                }
            }
            // Copies the i accepted pairs into an array of exact size before sorting.
            Dimensiones = new Tuple<int, int>[i];
            for (int l = 0; l < i; l++)
            {
                Dimensiones[l] = dims[l];
            }
            OrdenaDimensiones();
        }

    }
}
