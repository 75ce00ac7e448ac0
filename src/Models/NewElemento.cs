/*
 * Models one air terminal whose velocity, pressure, reach and noise come from per-instance Calculo
 * delegates taking airflow, height and length, with separate delegate sets for 22, 45 and 67
 * degree slats selected through GetCalculo. Callers first build the candidate sizes with
 * SetAlturas/AddAltura and SetLongitudes/AddLongitud. InicializaDimensiones then evaluates
 * velocity for every height and length pair, keeps those that pass IsInFiltro and sorts them.
 * FiltraDimensiones can narrow that Dimensiones array further by a velocity band plus pressure or
 * reach. Resultados snapshots every output for one size, and the naming helpers build upper-case
 * product names from type, frame, location, slats and filter texts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Tortavel.Models
{
    /// <summary>
    /// Nueva clase para editar equipos
    /// </summary>
    public class NewElemento
    {
        /// <summary>
        /// Shared speed bounds in m/s, also read by OldAElemento; being static and writable, a
        /// change applies to every element at once.
        /// </summary>
        public static double MIN_SPEED = 2.0; //m/s
        public static double MAX_SPEED = 5.0; //m/s

        public string Nombre;
        public string NombreMultiple;
        public string NomFoto;
        public int ID;

        public bool PasarAPascales;
        public bool IngenieriaInversa;
        public bool Filtro;

        public virtual string TextoAlcancePrimario { get; } = Textos.Alcance;
        public virtual string TextoAlcanceSecundario { get; } = "";
        public virtual string TextoAlcancePrimarioExtendido { get { return TextoAlcancePrimario + " (m)"; } }
        public virtual string TextoAlcanceSecundarioExtendido { get { return TextoAlcanceSecundario + " (m)"; } }
        public bool TieneAlcance = true;


        public Tuple<int, int> RangoAlturasValidas;

        private string _descripcion;

        public Tuple<int, int>[] Dimensiones;
        public Grados Grados = Grados.None;
        /// <summary>
        /// The default formatter returns its texts in the order velocity, pressure, reach,
        /// secondary reach, noise, so noise moves from fourth argument to last slot.
        /// </summary>
        public GetAtributos GetAtributos = new GetAtributos((velocidad, presion, alcance, ruido, alcanceSecundario) =>
        {
            return new string[] { velocidad, presion, alcance, alcanceSecundario, ruido };
        });

        /// <summary>
        /// These defaults only matter through SetAlturas/SetLongitudes; the lists start empty, and
        /// InicializaDimensiones reads only the lists.
        /// </summary>
        protected int minAltura = 100;
        protected int maxAltura = 300;
        protected int stepAltura = 50;
        protected List<int> _alturas = new List<int>();
        protected int minLongitud = 50;
        protected int maxLongitud = 300;
        protected int stepLongitud = 50;
        private List<int> _longitudes = new List<int>();

        /// <summary>
        /// A given name also becomes the photo name; reach defaults to a constant 1 so the
        /// plain-angle reach delegate is never null.
        /// </summary>
        public NewElemento(string nombre = null)
        {
            if (nombre != null)
            {
                this.Nombre = nombre;
                this.NomFoto = nombre;
            }
            alcance = (caudal, altura, longitud) => 1;
        }
        public Ubicacion? Ubicacion { get; internal set; }
        public int? GradosFijos { get; internal set; }
        public delegate double? Calculo(double caudal, int altura, int longitud);
        public TipoMarco? TipoMarco { get; set; }
        public TipoLamas? TipoLamas { get; set; }
        /// <summary>
        /// Upper-cases the frame text, removes the words DOBLE and DEFLEXIÓN and shrinks the double
        /// spaces they leave, each Replace pass halving runs of spaces.
        /// </summary>
        public string GetSuperTipoMarcoName()
        {
            return GetTipoMarcoName().ToUpper().Replace("DOBLE", "").Replace("DEFLEXIÓN", "").Replace("  ", " ").Replace("  ", " ");
        }
        /// <summary>
        /// Enum name with underscores turned into spaces and a leading space added, or empty when
        /// no frame type is set.
        /// </summary>
        public string GetTipoMarcoName()
        {
            if (TipoMarco != null) return " " + TipoMarco.ToString().Replace("_", " ");
            return "";
        }
        /// <summary>
        /// The joiner " y " is added only when this slats text is non-empty and a frame or location
        /// text is also present, so the long name reads frame/location and then slats.
        /// </summary>
        public string GetSuperTipoLamasName()
        {
            var res = GetTipoLamasName().ToUpper().Replace("TRASERAS", "").Replace("  ", " ").Replace("  ", " ");
            var par = (GetSuperTipoMarcoName().Trim().Length > 0 || GetParaUbicacionName().Trim().Length > 0) && res.Length > 0 ? " y " : "";
            return par + " " + res;
        }
        public string GetTipoLamasName()
        {
            if (TipoLamas != null) return " " + TipoLamas.ToString().Replace("_", " ");
            return "";
        }
        public string GetGradosFijosName()
        {
            if (GradosFijos != null) return $" {GradosFijos}º";
            return "";
        }
        public virtual string GetNombreDimensionGenerico()
        {
            return "MODELO LxH";
        }
        /// <summary>
        /// Drops one trailing hyphen, then every "-DBL" in the name.
        /// </summary>
        protected static string GetNombreRecortandoExtra(string nombre)
        {
            if (nombre[nombre.Length - 1] == '-') nombre = nombre.Substring(0, nombre.Length - 1);
            nombre = nombre.Replace("-DBL", "");
            return nombre;
        }
        /// <summary>
        /// longitud must hold a value; both sizes are truncated to int before formatting.
        /// </summary>
        public virtual string GetNombreDimension(double? longitud, double altura)
        {
            return GetNombreDimension(Nombre, (int)longitud.Value, (int)altura);
        }
        /// <summary>
        /// Example: nombre "RX-DBL-", longitud 300, altura 150 trims to "RX" and gives "RX
        /// 300x150"; with longitud 0 only the height is printed, giving "RX 150".
        /// </summary>
        public static string GetNombreDimension(string nombre, int longitud, int altura)
        {
            if (longitud == 0)
                return $"{GetNombreRecortandoExtra(nombre)} {altura}";
            return $"{GetNombreRecortandoExtra(nombre)} {longitud}x{altura}";
        }
        public virtual string GetNombreDimension(int altura)
        {
            return $"{altura}";
        }
        public virtual bool IsInFiltro(double velocidad)
        { return true; }

        public virtual bool IsBoca() { return false; }
        public virtual bool IsDifusor() { return false; }
        public virtual bool IsRejilla() { return true; }
        public virtual bool IsCompuerta() { return false; }

        public virtual string TipoElementoStr { get { return "R"; } }
        public virtual string GetTypeName() { return "Rejilla"; }
        public virtual string GetSubTypeName() { return ""; }
        public virtual string GetFiltroName() { if (Filtro) return "y Filtro"; return ""; }
        public virtual string GetParaUbicacionName() { if (Ubicacion != null) return Ubicacion.ToString().Replace("_", " "); return ""; }
        /// <summary>
        /// Uses the stripped frame and slats texts and leaves out the fixed angle; the final
        /// Replace calls shrink the space runs left by empty parts.
        /// </summary>
        public virtual string NombreLargo
        {
            get
            {
                return (GetTypeName() + " " + GetSubTypeName() + " " + GetSuperTipoMarcoName() + " " + GetParaUbicacionName() + " " + GetSuperTipoLamasName() + " " + GetFiltroName() + " " + Nombre).ToUpper().Replace("   ", " ").Replace("  ", " ");
            }
        }
        /// <summary>
        /// Unlike NombreLargo, includes the fixed slat angle and keeps the full frame and slats
        /// texts, without the " y " joiner.
        /// </summary>
        public virtual string NombreCompletoLargo
        { get { return (GetTypeName() + " " + GetGradosFijosName() + " " + GetSubTypeName() + " " + GetTipoMarcoName() + " " + GetParaUbicacionName() + " " + GetTipoLamasName() + " " + GetFiltroName() + " " + Nombre).ToUpper().Replace("   ", " ").Replace("  ", " "); } }

        /// <summary>
        /// With Grados.None, true when any of the 22, 45 or 67 degree sets has a velocity delegate;
        /// otherwise only the given angle is checked.
        /// </summary>
        public bool TieneGrados(Grados grados = Grados.None)
        {
            if (grados == Grados.None)
            {
                var b22 = GetCalculo(Grados._22, TipoCalculo.Velocidad) != null;
                var b45 = GetCalculo(Grados._45, TipoCalculo.Velocidad) != null;
                var b67 = GetCalculo(Grados._67, TipoCalculo.Velocidad) != null;
                return b22 | b45 | b67;
            }
            return GetCalculo(grados, TipoCalculo.Velocidad) != null;
        }

        /// <summary>
        /// An explicitly set description wins; otherwise it is built from GradosFijos first, then
        /// from the Display name of Grados, and is empty for Grados.None.
        /// </summary>
        public string Descripcion
        {
            get
            {
                if (_descripcion == null)
                {
                    DisplayAttribute attr = Grados.GetAttribute<DisplayAttribute>();
                    string _desc = "";
                    if (GradosFijos != null) return $"Lamas a {GradosFijos.Value}º";
                    if (Grados != Grados.None) _desc = "Lamas a " + attr.Name;
                    if (_descripcion != null && _descripcion != "") _desc = _descripcion + ". " + _desc;
                    return _desc;
                }
                else
                    return _descripcion;
            }
            set { _descripcion = value; }
        }
        public virtual Calculo velocidad { private get; set; }
        public virtual Calculo presion { private get; set; }
        public virtual Calculo alcance { private get; set; }
        public Calculo alcanceSecundario { private get; set; }
        public virtual Calculo ruido { private get; set; }
        /// <summary>
        /// False when any of the velocity, pressure or noise delegates returns exactly 1 for zero
        /// airflow and zero size, the same constant the constructor gives reach; all three
        /// delegates must be set before this is read.
        /// </summary>
        public bool IsEnabled => velocidad(0, 0, 0) != 1 && presion(0, 0, 0) != 1 && ruido(0, 0, 0) != 1;

        public Calculo velocidad22 { private get; set; }
        public Calculo presion22 { private get; set; }
        public Calculo alcance22 { private get; set; }
        public Calculo ruido22 { private get; set; }
        public Calculo velocidad45 { private get; set; }
        public Calculo presion45 { private get; set; }
        public Calculo alcance45 { private get; set; }
        public Calculo ruido45 { private get; set; }
        public Calculo velocidad67 { private get; set; }
        public Calculo presion67 { private get; set; }
        public Calculo alcance67 { private get; set; }
        public Calculo ruido67 { private get; set; }

        /// <summary>
        /// Member values serve as array indexes in GetCalculo, Velocidad 0, Presion 1, Alcance 2,
        /// Ruido 3; reordering them would select the wrong delegate.
        /// </summary>
        private enum TipoCalculo
        {
            Velocidad,
            Presion,
            Alcance,
            Ruido,
            AlcanceSecundario
        }
        /// <summary>
        /// Chooses the delegate by building a per-angle array and indexing it with the TipoCalculo
        /// value; angle 0, None and any unlisted angle use the base delegates.
        /// </summary>
        private Calculo GetCalculo(Grados grados, TipoCalculo tipoCalculo)
        {
            // For an angle, secondary reach is redirected to the reach slot, index 2, since index 4
            // would fall outside the four-entry angle arrays; without one it has its own delegate.
            if (tipoCalculo == TipoCalculo.AlcanceSecundario && (grados == Grados._22 || grados == Grados._45 || grados == Grados._67)) tipoCalculo = TipoCalculo.Alcance;
            switch (grados)
            {
                case Grados._22:
                    return new Calculo[] { velocidad22, presion22, alcance22, ruido22 }[(int)tipoCalculo];
                case Grados._45:
                    return new Calculo[] { velocidad45, presion45, alcance45, ruido45 }[(int)tipoCalculo];
                case Grados._67:
                    return new Calculo[] { velocidad67, presion67, alcance67, ruido67 }[(int)tipoCalculo];
                case Grados._0:
                case Grados.None:
                default:
                    if (tipoCalculo == TipoCalculo.AlcanceSecundario)
                        return new Calculo[] { velocidad, presion, alcance, ruido, alcanceSecundario }[(int)tipoCalculo];
                    else
                        return new Calculo[] { velocidad, presion, alcance, ruido }[(int)tipoCalculo];
            }
        }
        public Resultados GetResultados(double caudal, double altura, double longitud) { return new Resultados(this, caudal, altura, longitud); }

        public bool HasAlcanceSecundario => alcanceSecundario != null;

        /// <summary>
        /// A None argument falls back to the element's own Grados; a missing delegate raises
        /// NullReferenceException naming the element, and a null delegate result throws on Value.
        /// </summary>
        public virtual double Velocidad(double caudal, int altura, int longitud, Models.Grados grados = Models.Grados.None)
        {
            if (grados == Grados.None) grados = this.Grados;
            var elemento_calculo = GetCalculo(grados, TipoCalculo.Velocidad);
            if (elemento_calculo == null) throw new NullReferenceException($"No hay niguna función para el elemento {Nombre} con {grados} grados.");
            return elemento_calculo(caudal, altura, longitud).Value;
        }
        public virtual double Presion(double caudal, int altura, int longitud, Models.Grados grados = Models.Grados.None)
        {
            if (grados == Grados.None) grados = this.Grados;
            var elemento_calculo = GetCalculo(grados, TipoCalculo.Presion);
            if (elemento_calculo == null) throw new NullReferenceException($"No hay niguna función para el elemento {Nombre} con {grados} grados.");
            double pres = elemento_calculo(caudal, altura, longitud).Value;
            // Only with PasarAPascales set is the delegate result scaled by
            // Constantes.FactorConversioMMCA.
            if (PasarAPascales)
                pres *= Constantes.FactorConversioMMCA;
            return pres;
        }
        /// <summary>
        /// Unlike the other quantities, a missing reach delegate yields -1 rather than an
        /// exception, and a null delegate result is passed through.
        /// </summary>
        public virtual double? Alcance(double caudal, int altura, int longitud, Grados grados = Grados.None)
        {
            if (grados == Grados.None) grados = this.Grados;
            var elemento_calculo = GetCalculo(grados, TipoCalculo.Alcance);
            try
            {
                if (elemento_calculo == null) throw new NullReferenceException($"No hay niguna función de alcance para el elemento {Nombre} con {grados} grados.");
            }
            catch
            {
                return -1;
            }
            var res = elemento_calculo(caudal, altura, longitud);
            return res;
        }
        /// <summary>
        /// Returns null when no delegate is found for the angle.
        /// </summary>
        public virtual double? AlcanceSecundario(double caudal, int altura, int longitud, Grados grados = Grados.None)
        {
            if (grados == Grados.None) grados = this.Grados;
            var elemento_calculo = GetCalculo(grados, TipoCalculo.AlcanceSecundario);
            if (elemento_calculo == null) return null;
            var res = elemento_calculo(caudal, altura, longitud);
            return res;
        }
        public virtual double Ruido(double caudal, int altura, int longitud, Grados grados = Grados.None)
        {
            if (grados == Grados.None) grados = this.Grados;
            var elemento_calculo = GetCalculo(grados, TipoCalculo.Ruido);
            if (elemento_calculo == null) throw new NullReferenceException($"No hay niguna función para el elemento {Nombre} con {grados} grados.");
            return elemento_calculo(caudal, altura, longitud).Value;
        }

        #region Dimensiones genericas
        /// <summary>
        /// Guarda un contador del número de dimensiones que quedan debajo del minimo
        /// </summary>
        public int DimensionesFueraDeLimites { get; set; }

        /// <summary>
        /// Teniendo en cuenta el rango de alturas validas para este elemento, 
        /// busca todas las longitudes para los caudales dados, que cumplan con el criterio 
        /// de velocidad del filtro del elemento
        /// </summary>
        public virtual void InicializaDimensiones(int caudal, bool filter = false)
        {
            // Each height is paired with every length in ascending order; with no lengths defined,
            // the element is sized by height only and length 0 is stored.
            DimensionesFueraDeLimites = 0;
            // Pairs collect in a scratch array, and only the first 50 generated are kept before
            // being copied to a right-sized Dimensiones.
            var dims = new Tuple<int, int>[52];
            int[] alt = GetAlturas();
            int[] lon = GetLongitudes();
            double pmin = 0.3;
            double pmax = 2;
            double A = Constantes.mmca2Pascal(pmin);
            double B = Constantes.mmca2Pascal(pmax);
            int c = 0;
            // Both loops stop at the first -1 entry as well as at the end of the list.
            for (int i = 0; i < alt.Count() && alt[i] != -1; i++)
            {
                int altura = alt[i];
                if (lon.Count() == 0)
                {
                    double velocidad = Velocidad(caudal, altura, 0);
                    if ((!filter || (filter && IsInFiltro(velocidad))) && c < 50)
                    {
                        dims[c++] = Tuple.Create(altura, 0);
                    }
                }
                else
                {
                    for (int j = 0; j < lon.Count() && lon[j] != -1; j++)
                    {
                        int longitud = lon[j];
                        double velocidad = Velocidad(caudal, altura, longitud);
                        // Without filter every pair is kept; with it, IsInFiltro on the computed
                        // velocity decides, and this base class accepts every velocity.
                        if (!filter || (filter && IsInFiltro(velocidad)))
                        {
                            if (c < 50)
                            {
                                dims[c++] = Tuple.Create(altura, longitud);
                            }
                        }
                    }
                }
            }

            Dimensiones = new Tuple<int, int>[c];

            for (int i = 0; i < c; i++)
            {
                Dimensiones[i] = dims[i];
            }

            OrdenaDimensiones();
        }

        public void OrdenaDimensiones()
        {
            // Sorts by length, then height; with tuples as (height, length),
            // (200,100),(100,150),(150,100) becomes (150,100),(200,100),(100,150).
            Dimensiones = Dimensiones.OrderBy(d => d.Item2).ThenBy(d => d.Item1).ToArray();
        }

        /// <summary>
        /// Adds heights from min to max without clearing earlier ones; min 100, max 300, step 50
        /// adds 100, 150, 200, 250 and 300.
        /// </summary>
        public void SetAlturas(int min, int max, int step = 50)
        {
            minAltura = min;
            maxAltura = max;
            stepAltura = step;
            CalculateAlturas();
        }

        public virtual void SetDimensiones() { }

        public int[] GetAlturas()
        {
            return this._alturas.OrderBy(d => d).ToArray();
        }
        /// <summary>
        /// The step must be positive or the loop never ends; max is included only when the steps
        /// land on it exactly.
        /// </summary>
        private void CalculateAlturas()
        {
            int a = minAltura;
            while (a <= maxAltura)
            {
                AddAltura(a);
                a += stepAltura;
            }
        }

        /// <summary>
        /// Duplicates are skipped; insertion order does not matter because GetAlturas sorts.
        /// </summary>
        public void AddAltura(params int[] alturas)
        {
            foreach (var item in alturas)
            {
                if (!_alturas.Contains(item))
                {
                    _alturas.Add(item);
                }
            }
        }

        /// <summary>
        /// Same stepping as SetAlturas, adding to any lengths already present.
        /// </summary>
        public void SetLongitudes(int min, int max, int step = 50)
        {
            minLongitud = min;
            maxLongitud = max;
            stepLongitud = step;
            CalculateLongitudes();
        }

        protected void CalculateLongitudes()
        {
            int a = minLongitud;
            while (a <= maxLongitud)
            {
                AddLongitud(a);
                a += stepLongitud;
            }
        }

        public void AddLongitud(params int[] longitudes)
        {
            foreach (var item in longitudes)
            {
                if (!_longitudes.Contains(item))
                {
                    _longitudes.Add(item);
                }
            }
        }

        public int[] GetLongitudes()
        {
            return this._longitudes.OrderBy(d => d).ToArray();
        }

        /// <summary>
        /// Recorta Dimensiones para crear un nuevo array sólo con las combinaciones alto-largo
        /// que cumplan con la condición del filtro y valor indicado
        /// </summary>
        public void FiltraDimensiones(int caudal, FiltroCalculo filtro, int valorFiltro)
        {
            List<Tuple<int, int>> dimsPasadas = new List<Tuple<int, int>>();
            // Velocity must lie within 1.8–4.5 m/s inclusive whatever filter is chosen, a band
            // separate from MIN_SPEED and MAX_SPEED.
            Func<double, bool> filtroVelocidad = (velocidad) => 1.8f <= velocidad && velocidad <= 4.5;
            // Pressure and reach must be strictly above valorFiltro: with valorFiltro 10, a
            // pressure of 12 passes and 10 fails.
            Func<double, bool> filtroPresion = (presion) => presion > valorFiltro;
            Func<double, bool> filtroAlcance = (alcance) => alcance > valorFiltro;
            foreach (var d in Dimensiones)
            {
                // All three quantities are computed for every pair, so a missing pressure or
                // velocity delegate throws even when only reach is filtered.
                double pres = Presion(caudal, d.Item1, d.Item2);
                double? alc = Alcance(caudal, d.Item1, d.Item2);
                double vel = Velocidad(caudal, d.Item1, d.Item2);
                if (filtroVelocidad(vel))
                {
                    bool finalFilter = true;
                    // Reach filters only when Alcance returned a value, and -1 from a missing
                    // delegate counts as one; any other filter kind keeps every pair inside the
                    // velocity band.
                    if (filtro == FiltroCalculo.CAUDAL_ALCANCE && alc.HasValue) finalFilter = filtroAlcance(alc.Value);
                    else if (filtro == FiltroCalculo.CAUDAL_PRESION) finalFilter = filtroPresion(pres);
                    if (finalFilter)
                        dimsPasadas.Add(d);
                }
            }
            Dimensiones = dimsPasadas.ToArray();
        }
        #endregion
    }

    /// <summary>
    /// Snapshot of one element at one size and airflow, computed once in the constructor.
    /// </summary>
    public class Resultados
    {
        public double Altura { get; protected set; }
        public double Longitud { get; protected set; }
        public double Caudal { get; protected set; }
        public double Ruido { get; protected set; }
        public double Presion { get; protected set; }
        public double? Alcance { get; protected set; }
        public double? AlcanceSecundario { get; protected set; }
        public double Velocidad { get; protected set; }

        /// <summary>
        /// Always passes Grados.None, so the element's own Grados picks the delegate set; sizes are
        /// truncated to int, so 149.9 becomes 149.
        /// </summary>
        public Resultados(NewElemento elemento, double caudal, double altura, double longitud)
        {
            Altura = altura;
            Longitud = longitud;
            Caudal = caudal;
            Velocidad = elemento.Velocidad(caudal, (int)altura, (int)longitud, Grados.None);
            Presion = elemento.Presion(caudal, (int)altura, (int)longitud, Grados.None);
            Alcance = elemento.Alcance(caudal, (int)altura, (int)longitud, Grados.None);
            AlcanceSecundario = elemento.AlcanceSecundario(caudal, (int)altura, (int)longitud, Grados.None);
            Ruido = elemento.Ruido(caudal, (int)altura, (int)longitud, Grados.None);
        }
    }
}
