/*
 * Holds one diffuser's measured results together with what identifies it. XResultData carries
 * speed, pressure and optional throw and noise, and Sum adds another result into it. XData adds
 * the identity, set through one of three Set overloads (size, model or outlets), and Nombre builds
 * a display name from whichever identity is present.
 */
namespace Tortavel
{
    public class XResultData
    {
        public double Velocidad { get; protected set; }
        public double Presion { get; protected set; }

        public double? Alcance { get; protected set; }
        public double? AlcanceMax { get; protected set; }

        public double? Ruido { get; protected set; }

        public XResultData() { }
        

        public XResultData(double velocidad, double presion, double? alcance, double? ruido)
        {
            Velocidad = velocidad;
            Presion = presion;
            Alcance = alcance;
            Ruido = ruido;
        }

        public XResultData(double velocidad, double presion, double alcance, double alcMax, double? ruido)
        {
            Velocidad = velocidad;
            Presion = presion;
            Alcance = alcance;
            AlcanceMax = alcMax;
            Ruido = ruido;
        }

        /// <summary>
        /// Values are added field by field. For the nullable throw and noise, a null input leaves
        /// the current value, and a null current value takes the input, so null plus 3 gives 3 and
        /// 40 plus null stays 40. AlcanceMax is never changed here.
        /// </summary>
        public void Sum(XResultData data)
        {
            Velocidad += data.Velocidad;
            Presion += data.Presion;
            if (data.Alcance != null)
                if (Alcance != null)
                    Alcance += data.Alcance.Value;
                else
                    Alcance = data.Alcance;

            if (data.Ruido != null)
                if (Ruido != null)
                    Ruido += data.Ruido.Value;
                else
                    Ruido = data.Ruido;
        }
    }

    public class XData : XResultData
    {
        public bool Admite67;

        /// <summary>
        /// Each Set overload writes only its own fields and leaves the others as they were, so the
        /// name Nombre produces depends on every call made so far.
        /// </summary>
        public void Set(int altura, int longitud, int caudal, double? grades)
        {
            Altura = altura;
            Longitud = longitud;
            Caudal = caudal;
            Grados = grades;
        }

        public void Set(string modelo, byte modeloIdx, int caudal)
        {
            Modelo = modelo;
            ModeloIdx = modeloIdx;
            Caudal = caudal;
        }

        public void SetBocas(short bocas, int caudal, byte? lineas)
        {
            Bocas = bocas;
            Lineas = lineas;
            Caudal = caudal;
        }

        public XData(string name, double velocidad, double presion, double? alcance, double? ruido) 
            : base (velocidad, presion, alcance, ruido)
        {
            NombreBase = name;
        }

        /// <summary>
        /// alcMin becomes the base Alcance.
        /// </summary>
        public XData(string name, double velocidad, double presion, double alcMin, double alcMax, double ruido)
            : base(velocidad, presion, alcMin, alcMax, ruido)
        {
            NombreBase = name;
        }



        public int Altura { get; protected set; }
        public int Longitud { get; protected set; }        
        public int Caudal { get; protected set; }
        public double? Grados { get; protected set; }

        public string Modelo { get; protected set; }
        public byte? ModeloIdx { get; protected set; }

        public short? Bocas { get; protected set; }
        public byte? Lineas { get; protected set; }

        public bool IsBoca
        {
            get { return Bocas != null; }
        }

        
        public string NombreBase { get; protected set; }

        public string Nombre
        {
            // The order of checks is model, then outlets, then size with angle, then plain size.
            // For example, NombreBase "D" with Altura 200, Longitud 600 and Grados 45 gives "D
            // 200x600 45", and a set Modelo wins over any size or outlet data.
            get
            {
                if (Modelo != null)
                    return NombreBase + " " + Modelo;
                if (IsBoca)
                {
                    if (Lineas != null)
                        return string.Format("{0} {1} - {2} líneas", NombreBase, Bocas.Value, Lineas.Value);
                    return string.Format("{0} {1}", NombreBase, Bocas.Value);
                }
                if (Grados != null)
                    return string.Format("{0} {1}x{2} {3}",NombreBase, Altura, Longitud, Grados.Value);                
                return string.Format("{0} {1}x{2}", NombreBase, Altura, Longitud);
            }
        }
    }
}
