/*
 * Loads the catalogue data of one ceiling diffuser model into the shared static fields of
 * ModuloPublico, where the sizing calculations read it. Each class pairs model names with numeric
 * element codes in List, and Preparar switches on QueElem to write that model's coefficients,
 * per-size areas, size names and picture key. Preparar must run before those fields are read.
 * Because the fields are shared, each call replaces what the previously prepared model left, but
 * only in the entries it assigns.
 */
using System.Collections.Generic;

namespace Tortavel.Models
{
    #region DIFUSORES Circulares
    public class OldDifusorCircular : OldDifusor
    {

        public OldDifusorCircular(string tipo)
            : base(tipo)
        {
            CreateList();
        }

        public OldDifusorCircular(int qe)
            : base(qe)
        {
            CreateList();
        }

        /// <summary>
        /// Maps each model name to the element code that Preparar switches on. Both constructors
        /// call it, so List is always filled once construction ends.
        /// </summary>
        void CreateList()
        {
            List = new List<PairElement>
            {
                new PairElement("DS", 5),
                new PairElement("DHA-M", 0),
            };
        }

        /// <summary>
        /// Static, so it fills the shared fields without needing an instance. It writes four sizes,
        /// matching diams = 4, and sets neither Kpres nor KAlc, so those keep the zero that
        /// Preparar gives them just before calling it.
        /// </summary>
        public static void Preparar_DHAM()
        {
            ModuloPublico.alceq = 1;
            ModuloPublico.A1 = 0.839;
            ModuloPublico.A2 = 0.00246;
            ModuloPublico.A3 = 0.231;
            ModuloPublico.B1 = -0.028;
            ModuloPublico.B2 = 0.00174;
            ModuloPublico.B3 = 0.287;
            ModuloPublico.R1 = 40;
            ModuloPublico.R3 = 52.914;
            ModuloPublico.R2 = 37.374;
            ModuloPublico.a0 = 22432;
            ModuloPublico.q0 = 700;
            ModuloPublico.FP = 0.9;
            ModuloPublico.diams = 4;
            // Each row is one size, in the same order as nomprec; DHA-M assigns columns 0 and 1
            // only.
            ModuloPublico.AREAS[0, 0] = 10862;
            ModuloPublico.AREAS[0, 1] = 29690;
            ModuloPublico.AREAS[1, 0] = 22432;
            ModuloPublico.AREAS[1, 1] = 58716;
            ModuloPublico.AREAS[2, 0] = 37089;
            ModuloPublico.AREAS[2, 1] = 99111.1;
            ModuloPublico.AREAS[3, 0] = 56650;
            ModuloPublico.AREAS[3, 1] = 137554.00;
            ModuloPublico.elemento = "DIFUSOR CIRCULAR PARA LOCALES ALTOS DHA - M";
            ModuloPublico.descripcion = "";
            ModuloPublico.nomprec[0] = "DHA-M 6''";
            ModuloPublico.nomprec[1] = "DHA-M 8''";
            ModuloPublico.nomprec[2] = "DHA-M 10''";
            ModuloPublico.nomprec[3] = "DHA-M 12''";
            ModuloPublico.nomfoto = "DHAM";
            ModuloPublico.quetiene = 1;
        }

        /// <summary>
        /// Kpres and KAlc are cleared before the switch, so a model that does not set them never
        /// inherits the previous model's values. If QueElem matches no case, only these resets and
        /// the regul values below are written, and every other field stays as it was.
        /// </summary>
        public override void Preparar()
        {
            ModuloPublico.rejordif = 1;
            ModuloPublico.queelem = QueElem;
            ModuloPublico.Kpres = 0;
            ModuloPublico.KAlc = 0;
            switch (ModuloPublico.queelem)
            {
                case 0:
                    Preparar_DHAM();
                    break;
                case 5:
                    #region //DS
                    ModuloPublico.alceq = 5;
                    ModuloPublico.A1 = 2.4;
                    ModuloPublico.A2 = 0.5;
                    ModuloPublico.A3 = 0.26;
                    ModuloPublico.B1 = 1.8;
                    ModuloPublico.B2 = 0.5;
                    ModuloPublico.B3 = 0.00138;
                    ModuloPublico.R1 = 31;
                    ModuloPublico.R2 = 107;
                    ModuloPublico.R3 = 65;
                    ModuloPublico.a0 = 300;
                    ModuloPublico.q0 = 762;
                    ModuloPublico.FP = 1.1233333333333335;
                    ModuloPublico.diams = 5;
                    ModuloPublico.Kpres = 0.187;
                    // DS fills three columns per size, over rows 0 to 4 to match diams = 5. The
                    // column 1 value differs from column 0 only in the first two rows.
                    ModuloPublico.AREAS[0, 0] = 0.013069;
                    ModuloPublico.AREAS[0, 2] = 150;
                    ModuloPublico.AREAS[1, 0] = 0.023233;
                    ModuloPublico.AREAS[1, 2] = 200;
                    ModuloPublico.AREAS[2, 0] = 0.035845;
                    ModuloPublico.AREAS[2, 2] = 250;
                    ModuloPublico.AREAS[3, 0] = 0.051617;
                    ModuloPublico.AREAS[3, 2] = 300;
                    ModuloPublico.AREAS[4, 0] = 0.068926;
                    ModuloPublico.AREAS[4, 2] = 350;
                    ModuloPublico.AREAS[0, 1] = 0.010106;
                    ModuloPublico.AREAS[1, 1] = 0.0232333;
                    ModuloPublico.AREAS[2, 1] = 0.035845;
                    ModuloPublico.AREAS[3, 1] = 0.051617;
                    ModuloPublico.AREAS[4, 1] = 0.068926;
                    ModuloPublico.elemento =
                        "DIFUSOR CIRCULAR CLÁSICO DS";
                    ModuloPublico.descripcion = "";
                    ModuloPublico.nomprec[0] = "DS 6''";
                    ModuloPublico.nomprec[1] = "DS 8''";
                    ModuloPublico.nomprec[2] = "DS 10''";
                    ModuloPublico.nomprec[3] = "DS 12''";
                    ModuloPublico.nomprec[4] = "DS 14''";
                    ModuloPublico.nomfoto = "DS";
                    ModuloPublico.quetiene = 1;
                    break;
                #endregion
            }

            // The six regul entries are written after the switch for every code, so they hold the
            // same values whichever model was prepared.
            ModuloPublico.regul[0] = 1;
            ModuloPublico.regul[1] = 1.2;
            ModuloPublico.regul[2] = 1.5;
            ModuloPublico.regul[3] = 2.5;
            ModuloPublico.regul[4] = 97.7416;
            ModuloPublico.regul[5] = -1.5131;
        }


    }
    #endregion

    #region DIFUSORES CUADRADOS Y SUELO
    public class OldDifusorCuadrado : OldDifusor
    {
        public OldDifusorCuadrado(string tipo)
            : base(tipo)
        {
            CreateList();
        }
        public OldDifusorCuadrado(int qe)
            : base(qe)
        {
            CreateList();
        }

        /// <summary>
        /// Only one model, DC with code 4, so any other QueElem leaves the switch in Preparar with
        /// nothing to load.
        /// </summary>
        void CreateList()
        {
            List = new List<PairElement>
            {
                new PairElement("DC", 4),
            };
        }

        /// <summary>
        /// Follows the same steps as OldDifusorCircular.Preparar: set rejordif and queelem, clear
        /// Kpres and KAlc, load the model, then write the same six regul values.
        /// </summary>
        public override void Preparar()
        {
            ModuloPublico.rejordif = 1;
            ModuloPublico.queelem = QueElem;
            ModuloPublico.Kpres = 0;
            ModuloPublico.KAlc = 0;
            switch (ModuloPublico.queelem)
            {
                case 4:
                    #region //DC
                    ModuloPublico.alceq = 4;
                    ModuloPublico.A1 = 2.24;
                    ModuloPublico.A2 = 0.25;
                    ModuloPublico.A3 = 0.59;
                    ModuloPublico.B1 = 1.54;
                    ModuloPublico.B2 = 0.25;
                    ModuloPublico.B3 = 0.32;
                    ModuloPublico.R1 = 31;
                    ModuloPublico.R2 = 102;
                    ModuloPublico.R3 = 63.5;
                    ModuloPublico.a0 = 310;
                    ModuloPublico.q0 = 975;
                    ModuloPublico.FP = 1.23;
                    ModuloPublico.diams = 7;
                    ModuloPublico.Kpres = 0.338;
                    // Seven sizes fill rows 0 to 6 in the order of nomprec, matching diams = 7.
                    // Unlike DS, the second value of each row sits in column 1.
                    ModuloPublico.AREAS[0, 0] = 0.0165;
                    ModuloPublico.AREAS[0, 1] = 150;
                    ModuloPublico.AREAS[1, 0] = 0.0312;
                    ModuloPublico.AREAS[1, 1] = 225;
                    ModuloPublico.AREAS[2, 0] = 0.05344;
                    ModuloPublico.AREAS[2, 1] = 300;
                    ModuloPublico.AREAS[3, 0] = 0.09288;
                    ModuloPublico.AREAS[3, 1] = 375;
                    ModuloPublico.AREAS[4, 0] = 0.112384;
                    ModuloPublico.AREAS[4, 1] = 450;
                    ModuloPublico.AREAS[5, 0] = 0.151238;
                    ModuloPublico.AREAS[5, 1] = 525;
                    ModuloPublico.AREAS[6, 0] = 0.19585;
                    ModuloPublico.AREAS[6, 1] = 600;
                    ModuloPublico.elemento =
                        "DIFUSOR CUADRADO CLÁSICO DC";
                    ModuloPublico.descripcion = "";
                    ModuloPublico.nomprec[0] = "DC 6''";
                    ModuloPublico.nomprec[1] = "DC 9''";
                    ModuloPublico.nomprec[2] = "DC 12''";
                    ModuloPublico.nomprec[3] = "DC 15''";
                    ModuloPublico.nomprec[4] = "DC 18''";
                    ModuloPublico.nomprec[5] = "DC 21''";
                    ModuloPublico.nomprec[6] = "DC 24''";
                    ModuloPublico.nomfoto = "DC";
                    ModuloPublico.quetiene = 1;
                    break;
                #endregion
            }

            ModuloPublico.regul[0] = 1;
            ModuloPublico.regul[1] = 1.2;
            ModuloPublico.regul[2] = 1.5;
            ModuloPublico.regul[3] = 2.5;
            ModuloPublico.regul[4] = 97.7416;
            ModuloPublico.regul[5] = -1.5131;
        }

    }
    #endregion

}
