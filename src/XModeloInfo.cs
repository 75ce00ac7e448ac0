/*
 * Records, as optional table coordinates, where a diffuser's data lies while it is being read.
 * Which coordinate fields are non-null tells the diffuser's kind.
 */
namespace Tortavel
{
    /// <summary>
    /// Clase para almacenar los datos de un difusor de forma temporal.
    /// </summary>
    public class XModeloInfo
    {
        /// <summary>
        /// Para difusores por medidas la posición de la cabecera.
        /// </summary>
        public XCoordenate Height;
        /// <summary>
        /// Para difusores por medidas la posición de la Longitud.
        /// </summary>
        public XCoordenate Longitude;
        /// <summary>
        ///  Para difusores por modelo la posición de los caudales.
        /// </summary>
        public XCoordenate Caudal;
        /// <summary>
        /// Para difusores por modelo la posición de los nombres de datos.
        /// </summary>
        public XCoordenate DataName;
        /// <summary>
        /// Para difusores por modelo la posición del modelo Especial.
        /// </summary>
        public XCoordenate ModeloDifusor;
        /// <summary>
        /// Para difusores los bocas la posición de la cabecera.
        /// </summary>
        public XCoordenate Bocas;

        /// <summary>
        /// Si el difusor es o no del modelo especial.
        /// </summary>
        public bool IsDifusor
        {
            // The kind is derived on every read, so assigning or clearing the public field changes
            // it at once.
            get { return ModeloDifusor != null; }
        }
        /// <summary>
        /// Si el difusor es de tipo boca o no.
        /// </summary>
        public bool IsBoca
        {
            get { return Bocas != null; }
        }

        /// <summary>
        /// Lineas can only be set from inside this assembly. It is a plain value, not a coordinate,
        /// and plays no part in IsBoca.
        /// </summary>
        public byte? Lineas { get; internal set; }

        public XModeloInfo() { }
    }
}
