/*
 * Defines two diffuser kinds. The first has a single diameter entry and is labelled by name only.
 * The linear kind computes from slot count and length, mostly using the length minus 20.
 */
using System;

namespace Tortavel.Models
{
    public class DifusorSobrePlaca : Difusor
    {
        public override string GetNombreDimensionGenerico()
        {
            return "MODELO " + Nombre;
        }
        public override string GetNombreDimension(double? longitud, double altura)
        {
            return Nombre ?? "";
        }

        public DifusorSobrePlaca() : base()
        {
            // The single entry 1 is the only diameter tried, so each slot value is checked once.
            _diametros.Add(1);
        }
    }
    public class DifusorLineal : Difusor
    {
        public override string GetNombreDimensionGenerico()
        {
            return "MODELO " + Nombre;
        }
        public override string GetNombreDimension(double? ranura, double diametro)
        {
            return $"{Nombre}: {ranura} - {diametro}";
        }

        public override string GetNombreDimension(int d)
        {
            return $"{d}";
        }
        public DifusorLineal() : base()
        {
            SetLongitudes(500,2000,100);
            SetAlturas(1,3,1);
            // The flow formulas use nRanuras·(longitud−20). For example, caudal=200, nRanuras=2,
            // longitud=1000 gives 1960 and a velocity of about 2.36.
            velocidad = (caudal, nRanuras, longitud) => 23.148148 * caudal / ((nRanuras) * (longitud - 20));
            presion = (caudal, nRanuras, longitud) => 412.59423 * (Math.Pow((caudal / ((nRanuras) * (longitud - 20))), 2));
            alcance = (caudal, nRanuras, longitud) => 0.481125 * caudal / Math.Sqrt((nRanuras * (longitud - 20)));
            alcanceSecundario = (caudal, nRanuras, longitud) => 0.761782 * caudal / Math.Sqrt((nRanuras * (longitud - 20)));
            // Noise uses the full length. The same example gives 45−198.1+161.1, about 8.0.
            ruido =  (caudal, nRanuras, longitud) => 45 - 60 * Math.Log10(nRanuras * longitud) + 70 * Math.Log10(caudal);
        }
    }
}
