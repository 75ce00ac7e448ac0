/*
 * Multi-nozzle induction outlets. The formulas take the nozzle count in the height slot and ignore
 * the third argument, like the BIM entries of DiccionarioModelos. Boca_BIM leaves the formulas to
 * those entries; the tube versions supply their own, taken from the one-way and two-way BIM data
 * of OldBocaInduccion: 0.001195 m² of outlet per nozzle, pressure 0.46·v² in Pa, throw
 * A1·q/3600/√area + A3 with A1 = 8 and A3 = 0.5, and noise 39 − 60·log10(nozzles) +
 * 70·log10(q/100). In the two-way version each line has the given nozzles, so the count doubles.
 */
using System;

namespace Tortavel.Models.New
{
    public class Boca_BIM : Boca
    {
        /// <summary>
        /// nombreMultiple es el nombre comercial que agrupa varios modelos (puede ser null).
        /// </summary>
        public Boca_BIM(string nombre, string nombreMultiple) : base(nombre)
        {
            NombreMultiple = nombreMultiple;
            // De 1 a 10 toberas, como las BIM de OldBocaInduccion.
            SetAlturas(1, 10, 1);
        }
    }

    /// <summary>
    /// Boca para tubo (exterior o interior), una línea de toberas.
    /// </summary>
    public class Boca_BIM_TUX : Boca_BIM
    {
        public Boca_BIM_TUX(string nombre, string nombreMultiple) : base(nombre, nombreMultiple)
        {
            // v = q / 3600 / (0.001195 · toberas); 100 m³/h con 4 toberas da 5.81 m/s.
            velocidad = (caudal, toberas, nousar) => 0.232450 * caudal / toberas;
            presion = (caudal, toberas, nousar) => 0.0248552 * Math.Pow(caudal / toberas, 2);
            alcance = (caudal, toberas, nousar) => 0.064284 * caudal / Math.Sqrt(toberas) + 0.5;
            ruido = (caudal, toberas, nousar) => -101 - 60 * Math.Log10(toberas) + 70 * Math.Log10(caudal);
        }
    }

    /// <summary>
    /// Boca para tubo con dos líneas de toberas: mismas fórmulas que BIM+C-DBL.
    /// </summary>
    public class Boca_BIM_TUX_Dbl : Boca_BIM_TUX
    {
        public Boca_BIM_TUX_Dbl(string nombre, string nombreMultiple) : base(nombre, nombreMultiple)
        {
            velocidad = (caudal, toberas, nousar) => 0.116225 * caudal / toberas;
            presion = (caudal, toberas, nousar) => 0.0062138 * Math.Pow(caudal / toberas, 2);
            alcance = (caudal, toberas, nousar) => 0.045456 * caudal / Math.Sqrt(toberas) + 0.5;
            ruido = (caudal, toberas, nousar) => -119 - 60 * Math.Log10(toberas) + 70 * Math.Log10(caudal);
        }
    }
}
