/*
 * Gives one access point to the selected element. It reads the new and the old element from
 * ModuloPublico on every call instead of keeping its own copy, and picks which of them answers
 * velocity, filter and text requests.
 */
using System;
using Tortavel.Models;

namespace Tortavel
{
    /// <summary>
    /// Calcula la velocidad según el elemento seleccionado.
    /// </summary>
    public class ProxyElemento
    {
        public static NewElemento NewElemento
        {
            get => ModuloPublico.NewElemento;
        }

        public static OldAElemento OldElemento => ModuloPublico.OldElemento;

        /// <summary>
        /// True unless both elements are set at the same time.
        /// </summary>
        public bool Cumple => NewElemento == null || OldElemento == null;

        /// <summary>
        /// The old element takes priority and uses ModuloPublico.grados instead of the grados
        /// argument. The new element gets altura and longitud cut to int, so 2.9 becomes 2. With
        /// neither element set, this throws.
        /// </summary>
        public double GetVelocidad(double caudal, double altura, double longitud, Grados grados = Grados.None)
        {
            double result = 0;
            if (OldElemento != null)
            {
                result = OldElemento.GetVelocidad(caudal, altura, longitud, ModuloPublico.grados);
            }
            else if (NewElemento != null)
            {
                result = NewElemento.Velocidad(caudal, (int)altura, (int)longitud, grados);
            }
            else
            {
                throw new Exception("No hay elemento");
            }
            return result;
        }

        /// <summary>
        /// True when either selected element accepts the velocity; false when none is set.
        /// </summary>
        public bool IsInFiltro(double velocidad)
        {
            return (NewElemento != null && NewElemento.IsInFiltro(velocidad)) ||
                (OldElemento != null && OldElemento.IsInFiltro(velocidad));
        }

        /// <summary>
        /// Falls back to ModuloPublico values when no new element is set.
        /// </summary>
        public string NombreCompletoLargo => NewElemento?.NombreCompletoLargo ?? ModuloPublico.elemento;

        public string Descripcion => NewElemento?.Descripcion ?? ModuloPublico.descripcion;

        public virtual string TextoAlcancePrimario { get; } = Textos.Alcance;
        public virtual string TextoAlcancePrimarioExtendido => TextoAlcancePrimario + " (m)";

        public virtual string TextoAlcanceSecundario { get; } = "";
        public virtual string TextoAlcanceSecundarioExtendido => TextoAlcanceSecundario + " (m)";

        public bool IsDAMR => ModuloPublico.OldElemento is OldDifusorSobrePlaca_DAMR;
    }
}
