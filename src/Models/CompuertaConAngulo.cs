/*
 * Defines a damper with a base formula pair and pairs for the 22, 45 and 67 variants. Each
 * velocity and pressure is driven by Q/(L·H).
 */
using System;

namespace Tortavel.Models
{
    public class CompuertaConAngulo : Compuerta
    {
        public CompuertaConAngulo() : base()
        {
            // Noise is fixed at 0 and throw at 1 for every variant, so neither depends on airflow
            // or size.
            ruido = ruido22 = ruido45 = ruido67 = (caudal, altura, longitud) => 0d;
            alcance = alcance22 = alcance45 = alcance67 = (caudal, altura, longitud) => 1d;
            // Each velocity is a constant times Q/(L·H) and each pressure a constant times its
            // square plus 0.03. For example, Q=1000, H=150, L=200 gives about 0.0333, a base
            // velocity near 10.8 and a pressure near 72.5.
            velocidad = (Q, H, L) => 323 * Q / (L * H);
            presion = (Q, H, L) => (65205 * Math.Pow((Q / (L * H)), 2) + 0.03);
            velocidad22 = (Q, H, L) => 450 * Q / (L * H);
            presion22 = (Q, H, L) => (126549 * Math.Pow((Q / (L * H)), 2) + 0.03);
            velocidad45 = (Q, H, L) => 948.4 * Q / (L * H);
            presion45 = (Q, H, L) => (562155 * Math.Pow((Q / (L * H)), 2) + 0.03);
            velocidad67 = (Q, H, L) => 3649d * Q / (L * H);
            presion67 = (Q, H, L) => (8322851 * Math.Pow((Q / (L * H)), 2) + 0.03);
            SetAlturas(150, 1750, 150);
            SetLongitudes(200, 1000, 100);
        }
    }
}
