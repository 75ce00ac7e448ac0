/*
 * Holds data carriers for version checks and encrypted requests, along with an older element model
 * in which a name or numeric code selects a concrete element class through the shared static slot
 * Ele. OldAElemento.Crear clears Ele, then calls the lookups of OldDifusor, OldRejilla,
 * OldCompuerta and OldBoca in that order. OldBoca shows the pattern: it builds candidate
 * subclasses, and the first one whose own List holds a matching PairElement stores itself in Ele.
 * Preparar then writes that element's parameters into static ModuloPublico fields, which
 * GetVelocidad reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Tortavel.Models
{
    /// <summary>
    /// Información de versión del proyecto para auto-actualización
    /// </summary>
    public class ProjectVersionHistoryInfo
    {
        public ProjectVersionHistoryInfo()
        {
        }

        public string LastVersionNumber { get; set; }
        public string LastVersionDescription { get; set; }
        /// <summary>
        /// Starts empty rather than null.
        /// </summary>
        public string Url { get; set; } = string.Empty;
        public ProjectVersionStatus Status { get; set; }
        public DateTime LastDate { get; set; }
    }

    /// <summary>
    /// Request con datos cifrados
    /// </summary>
    public class EncryptedRequest
    {
        public byte[] EncryptedData { get; set; }
        public byte[] Signature { get; set; }
        public ProjectVersionHistoryInfo VersionHistoryInfo { get; set; }
    }

    /// <summary>
    /// Aqui es anterior pues el MODULO MODELO es demasiado grande para hacerlo a partir de una vez
    /// </summary>
    public class PairElement
    {
        /// <summary>
        /// Pairs a model name with its numeric code; the single-argument constructors set only one
        /// of them, leaving Name null or QueElem 0.
        /// </summary>
        public PairElement(string name, int queelem)
        {
            Set(name, queelem);
        }
        public PairElement(string tipo)
        {
            this.Name = tipo;
        }
        public PairElement(int qe)
        {
            this.QueElem = qe;
        }
        public void Set(string name, int queelem)
        {
            Name = name;
            QueElem = queelem;
        }
        public string Name { get; set; }
        public int QueElem { get; set; }
    }
    /// <summary>
    /// Esta clase base es un calco de las funciones de ModuloModelo
    /// </summary>
    public abstract class OldAElemento : PairElement
    {
        /// <summary>
        /// Mirror NewElemento's shared bounds, so a change there is seen here.
        /// </summary>
        public static double MIN_SPEED { get { return NewElemento.MIN_SPEED; } }
        public static double MAX_SPEED { get { return NewElemento.MAX_SPEED; } }

        public virtual string TextoAlcancePrimario { get; } = Textos.Alcance;
        public virtual string TextoAlcanceSecundario { get; } = "";
        public List<string> ImagePathNames { get; protected set; } = new List<string>();
        public List<string> ImageSchemeNames { get; protected set; } = new List<string>();
        public virtual string TextoAlcancePrimarioExtendido { get { return TextoAlcancePrimario + " (m)"; } }
        public virtual string TextoAlcanceSecundarioExtendido { get { return TextoAlcanceSecundario + " (m)"; } }
        /// <summary>
        /// Centinela
        /// </summary>
        public static OldAElemento Ele;
        public List<int> Longitudes = new List<int>();
        public List<int> Alturas = new List<int>();
        /// <summary>
        /// Each subclass fills this with the names and codes it answers to; it must be set in the
        /// constructor before Check or _AddToListModel run.
        /// </summary>
        protected List<PairElement> List;

        public OldAElemento(string tipo)
            : base(tipo)
        {
        }
        public OldAElemento(int qe)
            : base(qe)
        {
        }

        protected PairElement FindPair(int qele)
        {
            return List.FirstOrDefault(x => x.QueElem == qele);
        }
        public void SetDimensiones(List<int> l, List<int> a)
        {
            Longitudes = l;
            Alturas = a;
        }
        public virtual bool IsBoca() { return false; }
        public virtual bool IsDifusor() { return false; }
        public virtual bool IsRejilla() { return false; }
        public virtual bool IsCompuerta() { return false; }

        public abstract string GetTypeName();
        /// <summary>
        /// Exact name match first, then any entry whose name contains a slash and contains tipo, so
        /// "X/Y" is found by "Y"; null when nothing matches.
        /// </summary>
        public static PairElement GetPair(List<PairElement> list, String tipo)
        {
            var pair = list.FirstOrDefault(x => x.Name == tipo);
            if (pair == null)
                pair = list.FirstOrDefault(x => x.Name.Contains("/") && x.Name.Contains(tipo));

            return pair;
        }
        public static PairElement GetPair(List<PairElement> list, int qe)
        {
            return list.FirstOrDefault(x => x.QueElem == qe);
        }
        /// <summary>
        /// Looks up by Name when present, otherwise by QueElem; on a hit stores this in Ele and
        /// takes the list's code, and the list's name when none was given (DROT builds its sizes
        /// and images from Name).
        /// </summary>
        protected void Check()
        {
            if (Ele == null)
            {
                PairElement p = null;
                if (Name != null)
                    p = GetPair(List, Name);
                else
                    p = GetPair(List, QueElem);
                if (p != null)
                {
                    Ele = this;
                    Ele.Set(this.Name ?? p.Name, p.QueElem);
                }
            }
        }
        /// <summary>
        /// Appends every model name this subclass knows, in List order, without checking for
        /// duplicates already in lmodels.
        /// </summary>
        protected void _AddToListModel(List<String> lmodels)
        {
            foreach (PairElement item in List)
            {
                lmodels.Add(item.Name);
            }
        }

        protected static void GetPair(OldAElemento ele)
        {
            ele.Check();
        }
        protected static void AddToListModel(OldAElemento ele, List<string> lmodels)
        {
            ele._AddToListModel(lmodels);
        }
        protected static void Get(String tipo)
        {
            OldDifusor.GetDifusor(tipo);
            OldRejilla.GetRejilla(tipo);
            OldCompuerta.GetCompuerta(tipo);
            OldBoca.GetBoca(tipo);
        }

        protected static void Get(int qe)
        {
            OldDifusor.GetDifusor(qe);
            OldRejilla.GetRejilla(qe);
            OldCompuerta.GetCompuerta(qe);
            OldBoca.GetBoca(qe);
        }

        public static void AddToListModel(List<string> lmodels)
        {
            OldDifusor.AddDifusorToListModel(lmodels);
            OldRejilla.AddRejillaToListModel(lmodels);
            OldCompuerta.AddCompuertaToListModel(lmodels);
            OldBoca.AddBocaToListModel(lmodels);
        }
        /// <summary>
        /// Clearing Ele first is required because Check does nothing while Ele is set; returns null
        /// when no family recognises tipo.
        /// </summary>
        public static OldAElemento Crear(String tipo)
        {
            Ele = null;
            Get(tipo);
            if (Ele != null)
                Ele.Preparar();
            return Ele;
        }
        public static OldAElemento Crear(int qe)
        {
            Ele = null;
            Get(qe);
            if (Ele != null)
            {
                Ele.Preparar();
            }
            return Ele;
        }

        public abstract void Preparar();
        public virtual void SetAngulo(double angulo) { }
        /// <summary>
        /// i and j index ModuloPublico.alt and ModuloPublico.lon, which must already hold the
        /// sizes.
        /// </summary>
        public virtual double GetVelocidad(double caudal, int i, int j, double grados)
        {
            double altura = ModuloPublico.alt[i];
            double longitud = ModuloPublico.lon[j];
            return GetVelocidad(caudal, altura, longitud, grados);
        }
        public virtual bool IsInFiltro(double velocidad)
        { return true; }
        /// <summary>
        /// Net face area in m² for sizes in millimetres, reduced by RM2 and RM and scaled by RA;
        /// hourly airflow becomes per-second. Example with RM2 = RM = 0 and RA = 1: 200 by 400
        /// gives 0.08 m², and 720 m³/h gives 0.2 m³/s, so the result is 2.5 m/s.
        /// </summary>
        public virtual double GetVelocidad(double caudal, double altura, double longitud, double grados)
        {
            double area = (altura - ModuloPublico.RM2) * (longitud - ModuloPublico.RM) / 1000000 * ModuloPublico.RA;
            var velocidad = (caudal / 3600) / area;
            return velocidad;
        }
    }
    /// <summary>
    /// BOCA
    /// </summary>
    public abstract class OldBoca : OldAElemento
    {
        public OldBoca(string tipo)
            : base(tipo)
        {
        }
        public OldBoca(int qe) : base(qe) { }
        public override string GetTypeName() { return "Boca"; }
        public override bool IsBoca() { return true; }
        /// <summary>
        /// Tries the three subclasses in this order; once Ele is set by an earlier family or
        /// subclass, later Checks do nothing.
        /// </summary>
        public static void GetBoca(String tipo)
        {
            GetPair(new OldBocaExtraccion(tipo));
            GetPair(new OldBocaInduccion(tipo));
            GetPair(new OldBocaLargoAlcance(tipo));
        }
        public static void GetBoca(int tipo)
        {
            GetPair(new OldBocaExtraccion(tipo));
            GetPair(new OldBocaInduccion(tipo));
            GetPair(new OldBocaLargoAlcance(tipo));
        }
        /// <summary>
        /// Instances with an empty name exist only to reach each subclass's List.
        /// </summary>
        public static void AddBocaToListModel(List<string> lmodels)
        {
            AddToListModel(new OldBocaExtraccion(""), lmodels);
            AddToListModel(new OldBocaInduccion(""), lmodels);
            AddToListModel(new OldBocaLargoAlcance(""), lmodels);
        }
    }

    /// <summary>
    /// BOCA EXTRACCION
    /// </summary>
    public class OldBocaExtraccion : OldBoca
    {
        public OldBocaExtraccion(string tipo)
            : base(tipo)
        {
            CreateList();
        }
        public OldBocaExtraccion(int tipo) : base(tipo) { CreateList(); }
        private void CreateList()
        {
            // A single model, code 2.
            List = new List<PairElement>()
            {
                new PairElement("BCE", 2)
            };
        }
        public override void Preparar()
        {
            // Writes shared ModuloPublico state that later calculations read; the size table and
            // names are written only for code 2, while the regul values are written for every
            // code.
            ModuloPublico.rejordif = 2;
            ModuloPublico.queelem = QueElem;
            if (QueElem == 2)
            {
                ModuloPublico.alceq = 0;
                ModuloPublico.A1 = 0;
                ModuloPublico.A2 = 0;
                ModuloPublico.A3 = 0;
                ModuloPublico.B1 = 0;
                ModuloPublico.B2 = 0;
                ModuloPublico.B3 = 0;
                ModuloPublico.R1 = 0;
                ModuloPublico.R2 = 0;
                ModuloPublico.R3 = 0;
                ModuloPublico.FP = 1;
                ModuloPublico.diams = 4;
                // Four sizes, each row holding the same value in both columns, matching diams = 4
                // and nomprec entries 0 to 3.
                ModuloPublico.AREAS[0, 0] = 3971;
                ModuloPublico.AREAS[0, 1] = 3971;
                ModuloPublico.AREAS[1, 0] = 7422;
                ModuloPublico.AREAS[1, 1] = 7422;
                ModuloPublico.AREAS[2, 0] = 8796;
                ModuloPublico.AREAS[2, 1] = 8796;
                ModuloPublico.AREAS[3, 0] = 14513;
                ModuloPublico.AREAS[3, 1] = 14513;
                ModuloPublico.elemento = "BOCA EXTRACTORA BCE";
                ModuloPublico.descripcion = "";
                ModuloPublico.nomprec[0] = "BCE-100 mm";
                ModuloPublico.nomprec[1] = "BCE-125 mm";
                ModuloPublico.nomprec[2] = "BCE-150 mm";
                ModuloPublico.nomprec[3] = "BCE-200 mm";
                ModuloPublico.nomfoto = "BCE";
                ModuloPublico.quetiene = 0;
                ModuloPublico.TERVEF = 2;
            }
            ModuloPublico.regul[0] = 1;
            ModuloPublico.regul[1] = 1.6;
            ModuloPublico.regul[2] = 2.5;
            ModuloPublico.regul[3] = 4.5;
            ModuloPublico.regul[4] = 108.1749;
            ModuloPublico.regul[5] = -0.927713;
        }
    }
}
