/*
 * Loads catalogue data for plate-mounted diffusers into ModuloPublico's shared static fields, in
 * the same way as the other OldDifusor models. List maps model names to element codes, and
 * Preparar switches on QueElem to write coefficients, per-size areas, names and picture keys,
 * always finishing with Regulacion. For the DROT and DAMR families the size list lives in Sizes,
 * and SetImages derives size names, image paths and diams from it, so Sizes must be assigned
 * before SetImages runs. OldDifusorSobrePlaca_DAMR reuses these helpers and replaces the model
 * list with its own three DAMR variants.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Tortavel.Models
{
    #region DIFUSOR CIRCULAR
    public class OldDifusorSobrePlaca : OldDifusor
    {
        /// <summary>
        /// Serves both as the element code of DROT and DROT-E and as the middle entry of Sizes in
        /// PrepararDROT. Changing it therefore changes the second size name and its image file too.
        /// </summary>
        public const int ID_DROT = 16;

        /// <summary>
        /// Size labels of the prepared model. SetImages turns each one into a nomprec entry and an
        /// image path, and the array's length becomes diams. It stays null until a Preparar path
        /// assigns it.
        /// </summary>
        public int[] Sizes;

        public OldDifusorSobrePlaca(string tipo)
            : base(tipo)
        {
            CreateList();
        }

        public OldDifusorSobrePlaca(int qe)
            : base(qe)
        {
            CreateList();
        }

        /// <summary>
        /// DROT and DROT-E share ID_DROT, so Preparar cannot tell them apart. PrepararDROT builds
        /// the description and image names from Name instead.
        /// </summary>
        void CreateList()
        {
            List = new List<PairElement>
            {
                new PairElement("DS-PT", 5),
                new PairElement("DROT", ID_DROT),
                new PairElement("DROT-E", ID_DROT),
                new PairElement("DLO-PT", 608),
                new PairElement("DP-PT", 609),
            };
        }

        /// <summary>
        /// Writes three sizes, with columns 0 and 1 equal in every AREAS row. diams is not set here
        /// but by SetImages, from the three Sizes entries, and Sizes has to be assigned before
        /// SetImages indexes it.
        /// </summary>
        public void PrepararDROT()
        {
            ModuloPublico.alceq = 10;
            ModuloPublico.A1 = 1.5;
            ModuloPublico.A2 = 0.25;
            ModuloPublico.A3 = 0.32;
            ModuloPublico.B1 = 0.775;
            ModuloPublico.B2 = 0.25;
            ModuloPublico.B3 = 0.16;
            ModuloPublico.R1 = 27;
            ModuloPublico.R2 = 27.2;
            ModuloPublico.R3 = 45.3;
            ModuloPublico.a0 = 0.037872;
            ModuloPublico.q0 = 400;
            ModuloPublico.FP = 1.1550000000000002;
            ModuloPublico.Kpres = 0;
            ModuloPublico.AREAS[0, 0] = 0.0139;
            ModuloPublico.AREAS[0, 1] = 0.0139;

            ModuloPublico.AREAS[1, 0] = 0.0204;
            ModuloPublico.AREAS[1, 1] = 0.0204;

            ModuloPublico.AREAS[2, 0] = 0.035;
            ModuloPublico.AREAS[2, 1] = 0.035;

            ModuloPublico.elemento =
                "DIFURSOR SOBRE PLACA ROTACIONAL " + Name;
            ModuloPublico.descripcion = "";
            ModuloPublico.nomfoto = "DROT";
            ModuloPublico.quetiene = 1;

            // For Name DROT this yields nomprec "DROT 14", "DROT 16" and "DROT 24", and image
            // paths ending in d-DROT14-f.jpg, d-DROT16-f.jpg and d-DROT24-f.jpg.
            Sizes = new int[] { 14, 16, 24 };
            SetImages(Name);
            // The scheme image is the same DROT-E file for both DROT and DROT-E.
            ImageSchemeNames.Add(Path.Combine(Constantes.PathImages, "d-DROT-E.jpg"));
        }

        /// <summary>
        /// Clears Kpres and KAlc first, so models that do not set them start from zero. A code with
        /// no case leaves every other shared field as the previous model left it, but Regulacion
        /// still runs.
        /// </summary>
        public override void Preparar()
        {
            ModuloPublico.rejordif = 1;
            ModuloPublico.queelem = QueElem;
            ModuloPublico.Kpres = 0;
            ModuloPublico.KAlc = 0;
            switch (ModuloPublico.queelem)
            {
                case 5:
                    #region //DS-PT
                    // Same coefficients, areas and Kpres as DS in OldDifusorCircular, with diams
                    // set to 4 and four size names.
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
                    ModuloPublico.diams = 4;
                    ModuloPublico.Kpres = 0.187;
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
                        "DIFUSOR CIRCULAR SOBRE PLACA DS-PT";
                    ModuloPublico.descripcion = "";
                    ModuloPublico.nomprec[0] = "DS-PT 6''";
                    ModuloPublico.nomprec[1] = "DS-PT 8''";
                    ModuloPublico.nomprec[2] = "DS-PT 10''";
                    ModuloPublico.nomprec[3] = "DS-PT 12''";
                    ModuloPublico.nomfoto = "DS-PT";
                    ModuloPublico.quetiene = 1;
                    break;
                #endregion

                case ID_DROT:
                    PrepararDROT();
                    break;

                case 608:
                    #region //DLO-PT
                    // Single-size model: diams is 1, and only AREAS row 0 and nomprec[0] are
                    // written.
                    ModuloPublico.alceq = 4;
                    ModuloPublico.Kpres = 0;
                    ModuloPublico.A1 = 8;
                    ModuloPublico.A2 = 0.5;
                    ModuloPublico.A3 = 0.5;
                    ModuloPublico.B1 = 0;
                    ModuloPublico.B2 = 0;
                    ModuloPublico.B3 = 0;
                    ModuloPublico.R1 = 39;
                    ModuloPublico.R2 = 60;
                    ModuloPublico.R3 = 70;
                    ModuloPublico.FP = 0.7833333333333333;//47/60;
                    ModuloPublico.diams = 1;
                    ModuloPublico.a0 = 1;
                    ModuloPublico.q0 = 100;
                    ModuloPublico.AREAS[0, 0] = 0.001195;
                    ModuloPublico.AREAS[0, 1] = 1;
                    ModuloPublico.elemento =
                        "DIFUSOR LAMAS ORIENTABLES SOBRE PLACA DLO-PT";
                    ModuloPublico.descripcion = "";
                    ModuloPublico.nomprec[0] = "DLO-PT";
                    ModuloPublico.nomfoto = "DLOPT";
                    ModuloPublico.quetiene = 1;
                    break;
                #endregion

                case 609:
                    #region //DP-PT
                    // Coefficients and area are identical to DLO-PT; only the description, size
                    // name and picture key differ.
                    ModuloPublico.alceq = 4;
                    ModuloPublico.Kpres = 0;
                    ModuloPublico.A1 = 8;
                    ModuloPublico.A2 = 0.5;
                    ModuloPublico.A3 = 0.5;
                    ModuloPublico.B1 = 0;
                    ModuloPublico.B2 = 0;
                    ModuloPublico.B3 = 0;
                    ModuloPublico.R1 = 39;
                    ModuloPublico.R2 = 60;
                    ModuloPublico.R3 = 70;
                    ModuloPublico.FP = 0.7833333333333333;//47/60;
                    ModuloPublico.diams = 1;
                    ModuloPublico.a0 = 1;
                    ModuloPublico.q0 = 100;
                    ModuloPublico.AREAS[0, 0] = 0.001195;
                    ModuloPublico.AREAS[0, 1] = 1;
                    ModuloPublico.elemento =
                        "DIFUSOR PERFORADO SOBRE PLACA DP-PT";
                    ModuloPublico.descripcion = "";
                    ModuloPublico.nomprec[0] = "DP-PT";
                    ModuloPublico.nomfoto = "DPPT";
                    ModuloPublico.quetiene = 1;
                    break;
                #endregion

                case 33:
                    #region //DLA
                    // No List entry carries 33. Once this case is chosen it rewrites queelem to 7,
                    // so code that reads queelem afterwards sees 7, not 33.
                    ModuloPublico.queelem = 7;
                    ModuloPublico.alceq = 4;
                    ModuloPublico.A1 = 3.84;
                    ModuloPublico.A2 = 0.25;
                    ModuloPublico.A3 = 0.0;
                    ModuloPublico.B1 = 2.06;
                    ModuloPublico.B2 = 0.25;
                    ModuloPublico.B3 = 0.0;
                    ModuloPublico.R1 = 18;
                    ModuloPublico.R2 = 120.0;
                    ModuloPublico.R3 = 70.0;
                    ModuloPublico.a0 = 165;
                    ModuloPublico.q0 = 500;
                    ModuloPublico.FP = 50.0 / 100.0;
                    ModuloPublico.diams = 5;
                    ModuloPublico.Kpres = 0.0;
                    // Column 0 is the circle area πd²/4 with d in metres. For example, row 1 gives
                    // 3.1415926 × 0.1² / 4 ≈ 0.007854. Column 1 holds the same diameter in
                    // millimetres.
                    ModuloPublico.AREAS[0, 0] = 3.1415926 * Math.Pow(0.075, 2) / 4;
                    ModuloPublico.AREAS[0, 1] = 75;
                    ModuloPublico.AREAS[1, 0] = 3.1415926 * Math.Pow(0.100, 2) / 4;
                    ModuloPublico.AREAS[1, 1] = 100;
                    ModuloPublico.AREAS[2, 0] = 3.1415926 * Math.Pow(0.125, 2) / 4;
                    ModuloPublico.AREAS[2, 1] = 125;
                    ModuloPublico.AREAS[3, 0] = 3.1415926 * Math.Pow(0.150, 2) / 4;
                    ModuloPublico.AREAS[3, 1] = 150;
                    ModuloPublico.AREAS[4, 0] = 3.1415926 * Math.Pow(0.200, 2) / 4;
                    ModuloPublico.AREAS[4, 1] = 200;

                    ModuloPublico.elemento =
                        "BOCA DE LARGO ALCANCE DLA";
                    ModuloPublico.descripcion = "";

                    ModuloPublico.nomprec[0] = "DLA 150";
                    ModuloPublico.nomprec[1] = "DLA 200";
                    ModuloPublico.nomprec[2] = "DLA 250";
                    ModuloPublico.nomprec[3] = "DLA 300";
                    ModuloPublico.nomprec[4] = "DLA 400";
                    ModuloPublico.nomfoto = "DLA";
                    ModuloPublico.quetiene = 1;
                    break;
                    #endregion
            }

            // Runs for every code, including one that matched no case.
            Regulacion();
        }

        /// <summary>
        /// For each size i, writes nomprec[i] as the name and size separated by a space, and adds
        /// the path d-{name}{size}-f.jpg under Constantes.PathImages. It then sets diams to the
        /// number of sizes. Sizes must not be null. Paths are appended to ImagePathNames, which
        /// nothing here clears, and nomprec slots past Sizes.Length are left unchanged.
        /// </summary>
        protected void SetImages(string name)
        {
            for (int i = 0; i < Sizes.Length; i++)
            {
                ModuloPublico.nomprec[i] = string.Format("{0} {1}", name, Sizes[i]);
                ImagePathNames.Add(Path.Combine(Constantes.PathImages, string.Format("d-{0}{1}-f.jpg", name, Sizes[i])));
            }
            ModuloPublico.diams = Sizes.Length;
        }
    }
    #endregion

    #region DIFUSOR CIRCULAR
    public class OldDifusorSobrePlaca_DAMR : OldDifusorSobrePlaca
    {
        public const int ID_DAMR = 6;
        public const int ID_DAMR_E = 6001;
        public const int ID_DAMRS = 6002;

        public OldDifusorSobrePlaca_DAMR(string tipo)
            : base(tipo)
        {
            CreateList();
        }

        public OldDifusorSobrePlaca_DAMR(int qe)
            : base(qe)
        {
            CreateList();
        }

        /// <summary>
        /// The base constructor has already filled List with the plate models through its own
        /// private CreateList; this one runs afterwards and replaces List with the three DAMR
        /// variants.
        /// </summary>
        void CreateList()
        {
            List = new List<PairElement>
            {
                new PairElement("DAMR", ID_DAMR),
                new PairElement("DAMR-E", ID_DAMR_E),
                new PairElement("DAMRS", ID_DAMRS),
            };
        }

        /// <summary>
        /// Holds the coefficients common to all three DAMR variants, plus the four sizes that
        /// SetImages uses. Each variant calls it first and then writes its own areas and names.
        /// </summary>
        public void PrepararDAMR_Base()
        {
            ModuloPublico.alceq = 10;
            ModuloPublico.A1 = 1.3;
            ModuloPublico.A2 = 0.25;
            ModuloPublico.A3 = 0.32;
            ModuloPublico.B1 = 0.672;
            ModuloPublico.B2 = 0.25;
            ModuloPublico.B3 = 0.16;
            ModuloPublico.R1 = 27;
            ModuloPublico.R2 = 27.2;
            ModuloPublico.R3 = 45.3;
            ModuloPublico.a0 = 0.037872;
            ModuloPublico.q0 = 400;
            ModuloPublico.FP = 1.1550000000000002;
            ModuloPublico.Kpres = 0;
            ModuloPublico.quetiene = 1;
            Sizes = new int[] { 400, 500, 700, 1000 };
        }


        public void PrepararDAMR()
        {
            PrepararDAMR_Base();
            // Four sizes, one AREAS row each in the order of Sizes, with columns 0 and 1 equal.
            ModuloPublico.AREAS[0, 0] = 0.0163;
            ModuloPublico.AREAS[0, 1] = 0.0163;
            ModuloPublico.AREAS[1, 0] = 0.0244;
            ModuloPublico.AREAS[1, 1] = 0.0244;
            ModuloPublico.AREAS[2, 0] = 0.0266;
            ModuloPublico.AREAS[2, 1] = 0.0266;
            ModuloPublico.AREAS[3, 0] = 0.0418;
            ModuloPublico.AREAS[3, 1] = 0.0418;

            ModuloPublico.elemento = "DIFUSOR RADIAL CIRCULAR SOBRE PLACA DAMR";
            ModuloPublico.descripcion = "";
            SetDAMRNames("DAMR");
        }

        /// <summary>
        /// For DAMR this produces nomprec "DAMR 400" to "DAMR 1000", image files d-DAMR400-f.jpg to
        /// d-DAMR1000-f.jpg, and diams 4. The scheme image is shared by all DAMR variants.
        /// </summary>
        protected void SetDAMRNames(string name)
        {
            ModuloPublico.nomfoto = name;
            SetImages(name);
            ImageSchemeNames.Add(Path.Combine(Constantes.PathImages, "d-DAMR-e.jpg"));
        }

        /// <summary>
        /// Same areas and sizes as PrepararDAMR; only the description, nomfoto and the names built
        /// from "DAMR-E" differ.
        /// </summary>
        public void PrepararDAMR_E()
        {
            PrepararDAMR_Base();
            ModuloPublico.AREAS[0, 0] = 0.0163;
            ModuloPublico.AREAS[0, 1] = 0.0163;
            ModuloPublico.AREAS[1, 0] = 0.0244;
            ModuloPublico.AREAS[1, 1] = 0.0244;
            ModuloPublico.AREAS[2, 0] = 0.0266;
            ModuloPublico.AREAS[2, 1] = 0.0266;
            ModuloPublico.AREAS[3, 0] = 0.0418;
            ModuloPublico.AREAS[3, 1] = 0.0418;

            ModuloPublico.elemento = "DIFUSOR RADIAL CIRCULAR SOBRE PLACA DAMR-E";
            ModuloPublico.descripcion = "";
            SetDAMRNames("DAMR-E");
        }

        /// <summary>
        /// Single-size variant that skips SetImages, so the four Sizes set by PrepararDAMR_Base
        /// never reach nomprec or diams. diams is set to 1 directly, and the one image path is
        /// built from nomfoto, giving d-DAMRS-f.jpg.
        /// </summary>
        public void PrepararDAMRS()
        {
            PrepararDAMR_Base();

            ModuloPublico.AREAS[0, 0] = 0.0198;
            ModuloPublico.AREAS[0, 1] = 0.0198;
            ModuloPublico.elemento = "DIFUSOR RADIAL CIRCULAR SOBRE PLACA DAMRS";
            ModuloPublico.descripcion = "";
            ModuloPublico.nomprec[0] = "DAMRS";
            ModuloPublico.nomfoto = "DAMRS";
            ModuloPublico.diams = 1;
            ImagePathNames.Add(Path.Combine(Constantes.PathImages, "d-" + ModuloPublico.nomfoto + "-f.jpg"));
            ImageSchemeNames.Add(Path.Combine(Constantes.PathImages, "d-DAMR-e.jpg"));
        }

        /// <summary>
        /// Handles only the three DAMR codes. This override does not call the base Preparar, so a
        /// code from the base list, such as 5, writes nothing model-specific here.
        /// </summary>
        public override void Preparar()
        {
            ModuloPublico.rejordif = 1;
            ModuloPublico.queelem = QueElem;
            ModuloPublico.Kpres = 0;
            ModuloPublico.KAlc = 0;
            switch (ModuloPublico.queelem)
            {
                case ID_DAMR:
                    PrepararDAMR();
                    break;
                case ID_DAMR_E:
                    PrepararDAMR_E();
                    break;
                case ID_DAMRS:
                    PrepararDAMRS();
                    break;
            }
            Regulacion();
        }
    }
    #endregion

}
