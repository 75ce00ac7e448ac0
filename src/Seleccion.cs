/*
 * Runs the sizing dialog for grilles and diffusers, reading and writing most of its state through
 * the static ModuloPublico fields rather than through parameters. There are two setup paths. When
 * ModuloPublico.VL is set, the element comes from ModuloPublico.NewElemento. Otherwise the path is
 * chosen by rejordif, queelem and the nomprec prefix, which decide which option groups are visible
 * and which photo and schematic files are loaded. The constructor also sets
 * ModuloPublico.particular, which later decides how btnEsquema toggles between the photo and the
 * schematic. btnAceptar_Click turns the choices into the blade factors, the ceiling factor, the
 * nozzle count and a filter code, validates the airflow, runs the selection and opens
 * DatosSeleccion.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Tortavel.Classes;
using Tortavel.Models;
using Tortavel.Menus;

namespace Tortavel
{
    /// <summary>
    /// Form whose three picture boxes share one position and size, so only the visibility flags
    /// decide whether the photo (pb1) or a schematic (pb2 or pb3) is seen.
    /// </summary>
    public class Seleccion : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pb1;
        private System.Windows.Forms.RadioButton rbCaudal;
        private System.Windows.Forms.RadioButton rbCaudalPresion;
        private System.Windows.Forms.RadioButton rbCaudalAlcance;
        private System.Windows.Forms.GroupBox gbTipoSeleccion;
        private System.Windows.Forms.GroupBox gbEfectoTecho;
        private System.Windows.Forms.RadioButton rbNO;
        private System.Windows.Forms.RadioButton rbSi;
        private System.Windows.Forms.GroupBox gbAnguloLamas;
        private System.Windows.Forms.RadioButton rb67º;
        private System.Windows.Forms.RadioButton rb45º;
        private System.Windows.Forms.RadioButton rb22º;
        private System.Windows.Forms.RadioButton rb0º;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox gbCaudal;
        private System.Windows.Forms.TextBox textBox2;
        public System.Windows.Forms.TextBox tbCaudal;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbCaudal;
        private System.Windows.Forms.Button btnAceptar;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Button btnEsquema;
        private System.Windows.Forms.GroupBox gbModelo;
        private System.Windows.Forms.RadioButton rbDamrs;
        private System.Windows.Forms.RadioButton rb1000;
        private System.Windows.Forms.RadioButton rb500;
        private System.Windows.Forms.RadioButton rb400;
        private System.Windows.Forms.GroupBox gbEsquema;
        private System.Windows.Forms.RadioButton rbRetorno;
        private System.Windows.Forms.RadioButton rbImpulsion;
        private System.Windows.Forms.PictureBox pb2;
        private System.Windows.Forms.RadioButton rb700;
        private System.Windows.Forms.GroupBox gbToberas;
        private System.Windows.Forms.RadioButton rb3tobera;
        private System.Windows.Forms.RadioButton rbtodastobera;
        private System.Windows.Forms.RadioButton rb4tobera;
        private System.Windows.Forms.RadioButton rb2tobera;
        private System.Windows.Forms.RadioButton rb1tobera;
        private System.Windows.Forms.RadioButton rb8tobera;
        private System.Windows.Forms.PictureBox pb3;
        private System.Windows.Forms.Button NextPhotoBtn;
        private System.Windows.Forms.Label lbError;
        private System.Windows.Forms.Button btCaracteristicas;

        /// <summary>
        /// Object handed through unchanged to the DatosSeleccion window opened after a valid
        /// selection; it stays null when the parameterless constructor is used.
        /// </summary>
        public DIFUS_Q Difus_q { get; protected set; }
        /// <summary>
        /// Recomputed on every read from the four blade-angle radio buttons, so it always reflects
        /// the current choice; only the VL branch of btnAceptar_Click uses it.
        /// </summary>
        private Grados grados => GUICommon.GetGrados(rb0º, rb22º, rb45º, rb67º);
        /// <summary>
        /// 1-based index of the photo shown in pb1 in VL mode; VLLoadImages may change it by ref,
        /// and NextPhotoBtn_Click advances it or wraps it back to 1.
        /// </summary>
        private int currentPhoto = 1;

        /// <summary>
        /// Stores difus_q and then takes one of two setup paths: the VL path driven by NewElemento,
        /// or the path driven by the ModuloPublico codes that shows and hides option groups and
        /// loads the images.
        /// </summary>
        public Seleccion(DIFUS_Q difus_q)
        {
            InitializeComponent();
            Difus_q = difus_q;
            // El difusor final de un tramo llega aquí por Elementos o ProcesoSeleccion, que cargan
            // el modelo por su código.
            if (difus_q != null)
                ModuloPublico.SetElementoPorCodigo();
            // In VL mode the labels, images and angle buttons all come from NewElemento, and the
            // ceiling-effect group is hidden, so rbSi and rbNO keep their designer state.
            if (ModuloPublico.VL)
            {
                NewElemento elemento = ModuloPublico.NewElemento;
                label1.Text = elemento.NombreLargo;
                label2.Text = elemento.Descripcion;

                VLLoadImages(elemento);
                VLSetCheckboxesGrados(elemento);
                gbEfectoTecho.Visible = false;
            }
            else
            {
                // In this path the form centers itself through a helper, in addition to the
                // designer's CenterScreen start position.
                FuncionesGenerales.centrarFormulario(this);
                if (textBox2.Text == "-1")
                {
                    textBox2.Text = "";
                }
                tbCaudal.Focus();
                // Only element code 607 shows the nozzle group, with "1 tobera" preselected; for
                // every other code the group is hidden, so btnAceptar_Click leaves
                // ModuloPublico.toberas as it is.
                if (ModuloPublico.queelem == 607)
                {
                    gbToberas.Visible = true;
                    rb1tobera.Checked = true;
                    rb2tobera.Checked = false;
                    rb3tobera.Checked = false;
                    rb4tobera.Checked = false;
                    rb8tobera.Checked = false;
                    rbtodastobera.Checked = false;
                }
                else
                {
                    gbToberas.Visible = false;
                    rb1tobera.Checked = false;
                    rb2tobera.Checked = false;
                    rb3tobera.Checked = false;
                    rb4tobera.Checked = false;
                    rb8tobera.Checked = false;
                    rbtodastobera.Checked = false;
                }

                // The designer sets label1 to "label1", so right after InitializeComponent this
                // test is true and the whole block runs; it sets the defaults (airflow mode, no
                // ceiling effect, 0° blades, second input hidden) before it fills the labels from
                // ModuloPublico.
                if (label1.Text == "label1")
                {
                    rb67º.Visible = false;
                    rbCaudal.Checked = true;
                    rbNO.Checked = true;
                    label4.Visible = false;
                    textBox2.Visible = false;
                    label1.Text = ModuloPublico.elemento;
                    label2.Text = ModuloPublico.descripcion;
                    // When quetiene is 0, both the ceiling-effect group and the airflow-plus-throw
                    // mode are hidden; otherwise both are shown.
                    if (ModuloPublico.quetiene == 0)
                    {
                        gbEfectoTecho.Visible = false;
                        rbCaudalAlcance.Visible = false;
                    }
                    else
                    {
                        gbEfectoTecho.Visible = true;
                        rbCaudalAlcance.Visible = true;
                    }
                    // The blade-angle group is shown only for elements whose first nomprec prefix
                    // is one of these exact strings; the comparison is ordinal and case-sensitive,
                    // so any other spelling hides the group.
                    if (ModuloPublico.nomprec[0] == "MH-" || ModuloPublico.nomprec[0] == "MV-" || ModuloPublico.nomprec[0] == "MHV-" || ModuloPublico.nomprec[0] == "MVH-" || ModuloPublico.nomprec[0] == "MH-TU-" || ModuloPublico.nomprec[0] == "MV-TU-" || ModuloPublico.nomprec[0] == "MVH-B-" || ModuloPublico.nomprec[0] == "MHV-B-" || ModuloPublico.nomprec[0] == "MVH-TU-" || ModuloPublico.nomprec[0] == "MHV-MH-" || ModuloPublico.nomprec[0] == "MHV-MH-B-" || ModuloPublico.nomprec[0] == "MHV/MVH-")
                    {
                        gbAnguloLamas.Visible = true;
                    }
                    else
                    {
                        gbAnguloLamas.Visible = false;
                    }
                    // Code 3 overrides the prefix rule: it hides the throw mode and always shows
                    // the angle group with the 67.5° button. A visible 67.5° button is what later
                    // makes btnAceptar_Click use the second table of blade factors.
                    if (ModuloPublico.rejordif == 3)
                    {
                        rbCaudalAlcance.Visible = false;
                        rb67º.Visible = true;
                        gbAnguloLamas.Visible = true;
                    }
                    // Both side groups start hidden; btnEsquema_Click and the DAMR/DROT helpers
                    // show them again later, depending on ModuloPublico.particular.
                    gbEsquema.Visible = false;
                    gbModelo.Visible = false;
                    rb0º.Checked = true;
                    // particular starts at 0 (photo only). The branches below raise it to 1
                    // (schematic with Impulsión/Retorno choice) or 2 (model selector). Example:
                    // rejordif 0 with queelem 5 ends with particular 1.
                    ModuloPublico.particular = 0;
                    if (ModuloPublico.VL)
                    {
                        gbEsquema.Visible = false;
                        ModuloPublico.particular = 1;
                        pb1.Visible = true;
                        string path = ModuloPublico.path + "r-" + ModuloPublico.NewElemento.NomFoto + "-f.jpg";
                        pb1.Image = new System.Drawing.Bitmap(path);
                        string path2 = ModuloPublico.path + "r-" + ModuloPublico.NewElemento.NomFoto + "-ei.jpg";
                        pb2.Image = new System.Drawing.Bitmap(path2);
                        string path3 = ModuloPublico.path + "r-" + ModuloPublico.NewElemento.NomFoto + "-er.jpg";
                        pb3.Image = new System.Drawing.Bitmap(path3);
                    }
                    else
                    {
                        // File names are built as ModuloPublico.path + a family prefix ("r-",
                        // "d-", "b-" or "c-" for rejordif 0 to 3) + nomfoto + a suffix: "-f.jpg"
                        // for the photo in pb1, and "-e", "-ei", "-er" or "-ec" for the
                        // schematics. For example, nomfoto "X" with rejordif 2 loads "b-X-f.jpg"
                        // and "b-X-e.jpg".
                        switch (ModuloPublico.rejordif)
                        {
                            case 0:
                                // These grille codes have two schematics ("-ei" in pb2, "-er" in
                                // pb3) and enable the Impulsión/Retorno switch; all other grille
                                // codes get one "-e" schematic.
                                switch (ModuloPublico.queelem)
                                {
                                    case 5:
                                    case 6:
                                    case 11:
                                    case 12:
                                    case 6001:
                                    case 6002:
                                        {
                                            ModuloPublico.particular = 1;
                                            gbEsquema.Visible = false;
                                            pb1.Visible = true;
                                            string path4 = ModuloPublico.path + "r-" + ModuloPublico.nomfoto + "-f.jpg";
                                            // The "-e.jpg" name is passed as the extra SetImage
                                            // argument for both schematics, while the photo call
                                            // passes an empty string.
                                            string errorTxt = ModuloPublico.path + "r-" + ModuloPublico.nomfoto + "-e.jpg";
                                            GUICommon.SetImage(pb1, lbError, path4, "");
                                            string path5 = ModuloPublico.path + "r-" + ModuloPublico.nomfoto + "-ei.jpg";
                                            GUICommon.SetImage(pb2, lbError, path5, errorTxt);
                                            string path6 = ModuloPublico.path + "r-" + ModuloPublico.nomfoto + "-er.jpg";
                                            GUICommon.SetImage(pb3, lbError, path6, errorTxt);
                                            break;
                                        }
                                    // Plain grille: one photo and one schematic, and particular
                                    // stays 0, so the schematic toggle shows no side group.
                                    default:
                                        {
                                            pb1.Visible = true;
                                            string path7 = ModuloPublico.path + "r-" + ModuloPublico.nomfoto + "-f.jpg";
                                            GUICommon.SetImage(pb1, lbError, path7, "");
                                            string path8 = ModuloPublico.path + "r-" + ModuloPublico.nomfoto + "-e.jpg";
                                            GUICommon.SetImage(pb2, lbError, path8, "");
                                            break;
                                        }
                                }
                                break;
                            case 1:
                                switch (ModuloPublico.queelem)
                                {
                                    // Diffuser code 0 relabels the two schematic buttons, shows
                                    // "-er" in pb2 and "-ec" in pb3, and sets particular to 1 so
                                    // that btnEsquema_Click offers the switch.
                                    case 0:
                                        {
                                            ModuloPublico.particular = 1;
                                            rbImpulsion.Text = "Refrigeración";
                                            rbRetorno.Text = "Calefacción";
                                            pb1.Visible = true;
                                            string path9 = ModuloPublico.path + "d-" + ModuloPublico.nomfoto + "-f.jpg";
                                            GUICommon.SetImage(pb1, lbError, path9, "");
                                            string path10 = ModuloPublico.path + "d-" + ModuloPublico.nomfoto + "-er.jpg";
                                            GUICommon.SetImage(pb2, lbError, path10, "");
                                            string path11 = ModuloPublico.path + "d-" + ModuloPublico.nomfoto + "-ec.jpg";
                                            GUICommon.SetImage(pb3, lbError, path11, "");
                                            break;
                                        }

                                    // DAMR codes take their images from OldElemento through the
                                    // model selector instead of the nomfoto file names.
                                    case 6:
                                    case 6001:
                                        gbEsquema.Visible = false;
                                        SetDAMRImages();
                                        break;
                                    // DAMR-S uses OldElemento's first photo and first schematic
                                    // directly and shows no model selector.
                                    case 6002:
                                        gbEsquema.Visible = false;
                                        SetDAMRSImages();
                                        break;
                                    // DROT reuses the DAMR model buttons under new labels.
                                    case 16:
                                        SetDROTImages();
                                        break;
                                    // Any other diffuser: one "d-" photo and one "d-" schematic,
                                    // with particular left at 0.
                                    default:
                                        {
                                            pb1.Visible = true;
                                            string path12 = ModuloPublico.path + "d-" + ModuloPublico.nomfoto + "-f.jpg";
                                            GUICommon.SetImage(pb1, lbError, path12, "");
                                            string path13 = ModuloPublico.path + "d-" + ModuloPublico.nomfoto + "-e.jpg";
                                            GUICommon.SetImage(pb2, lbError, path13, "");
                                            break;
                                        }
                                }
                                break;
                            // Codes 2 and 3 always load one photo and one schematic, whatever
                            // queelem is.
                            case 2:
                                {
                                    pb1.Visible = true;
                                    string path14 = ModuloPublico.path + "b-" + ModuloPublico.nomfoto + "-f.jpg";
                                    GUICommon.SetImage(pb1, lbError, path14, "");
                                    string path15 = ModuloPublico.path + "b-" + ModuloPublico.nomfoto + "-e.jpg";
                                    GUICommon.SetImage(pb2, lbError, path15, "");
                                    break;
                                }
                            case 3:
                                {
                                    pb1.Visible = true;
                                    string path16 = ModuloPublico.path + "c-" + ModuloPublico.nomfoto + "-f.jpg";
                                    GUICommon.SetImage(pb1, lbError,path16, "");
                                    string path17 = ModuloPublico.path + "c-" + ModuloPublico.nomfoto + "-e.jpg";
                                    GUICommon.SetImage(pb2, lbError, path17, "");
                                    break;
                                }
                        }
                    }
                }
                // Processes the pending window messages so that the label and image changes made
                // above are handled before the constructor returns.
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Setea las imagenes para un DAMR-S
        /// </summary>
        private void SetDAMRSImages()
        {
            // Sets particular to 0 and hides the model group, because a DAMR-S has only one image
            // set.
            ModuloPublico.particular = 0;
            gbModelo.Visible = false;
            // Reads only index 0 of both OldElemento name lists, so each list must have at least
            // one entry.
            GUICommon.SetImage(pb1, lbError, ModuloPublico.OldElemento.ImagePathNames[0], "");
            GUICommon.SetImage(pb2, lbError, ModuloPublico.OldElemento.ImageSchemeNames[0], "");
        }

        /// <summary>
        /// Setea las imagenes para un DAMR
        /// </summary>
        private void SetDAMRImages()
        {
            // particular 2 makes the photo view show the model selector; checking rb500 raises its
            // CheckedChanged handler, which loads the images once before the explicit call below
            // loads them again.
            ModuloPublico.particular = 2;
            rb500.Checked = true;
            rb700.Visible = true;
            gbModelo.Visible = true;
            SetRadioButtonImages();
        }

        /// <summary>
        /// Setea las imagenes para un DROT
        /// </summary>
        private void SetDROTImages()
        {
            // Relabels the shared DAMR buttons for DROT; rb1000 and rbDamrs are hidden, so only
            // indices 0 to 2 of ImagePathNames can be chosen.
            ModuloPublico.particular = 2;
            gbModelo.Visible = true;
            rb400.Text = "DROT 14";
            rb500.Text = "DROT 16";
            rb1000.Visible = false;
            rb700.Text = "DROT 24";
            rbDamrs.Visible = false;
            // The labels are changed first, so the image load triggered by this check and the
            // explicit call after it both run with the DROT setup in place.
            rb500.Checked = true;
            SetRadioButtonImages();
        }

        /// <summary>
        /// Picks the photo for the checked model button from OldElemento.ImagePathNames and always
        /// shows schematic 0 in pb2. The index order is rb400 → 0, rb500 → 1, rb700 → 2, rb1000 →
        /// 3, which is not the order on screen, where rb700 sits above rb1000. Each button's
        /// CheckedChanged calls this on both check and uncheck, so one switch runs it twice and the
        /// second run sees the final state.
        /// </summary>
        private void SetRadioButtonImages()
        {
            // "-" stays as the path when no button is checked or the checked button's entry is
            // null; it is passed to SetImage unchanged.
            string path = "-";
            // All four lists are indexed even for hidden buttons, so ImagePathNames needs at least
            // four entries whenever this runs.
            if (rb400.Checked && ModuloPublico.OldElemento.ImagePathNames[0] != null)
            {
                path = ModuloPublico.OldElemento.ImagePathNames[0];
            }
            if (rb500.Checked && ModuloPublico.OldElemento.ImagePathNames[1] != null)
            {
                path = ModuloPublico.OldElemento.ImagePathNames[1];
            }
            if (rb700.Checked && ModuloPublico.OldElemento.ImagePathNames[2] != null)
            {
                path = ModuloPublico.OldElemento.ImagePathNames[2];
            }
            if (rb1000.Checked && ModuloPublico.OldElemento.ImagePathNames[3] != null)
            {
                path = ModuloPublico.OldElemento.ImagePathNames[3];
            }
            // Only one button in the group can be checked, so at most one of the tests above
            // replaces the "-".
            GUICommon.SetImage(pb1, lbError, path, "");

            string path2 = ModuloPublico.OldElemento.ImageSchemeNames[0];
            GUICommon.SetImage(pb2, lbError, path2, "");
        }

        /// <summary>
        /// Hands the picture boxes, the schematic group, the next-photo button and the photo index
        /// to the shared VL loader; currentPhoto goes by ref so the loader can reset it.
        /// </summary>
        private void VLLoadImages(NewElemento elemento)
        {
            VLFormCommon.VLLoadImages(elemento, gbEsquema, pb1, pb2, pb3, NextPhotoBtn, ref currentPhoto);
        }

        /// <summary>
        /// The group's own visibility follows TieneGrados(Grados.None), and each other angle button
        /// follows its own angle. 0° is always shown and checked, so btnAceptar_Click always finds
        /// a checked angle.
        /// </summary>
        private void VLSetCheckboxesGrados(NewElemento elemento)
        {
            // Activa o desactiva el group box de grados en funcion de si el elemento tiene
            gbAnguloLamas.Visible = elemento.TieneGrados(Grados.None);
            rb0º.Visible = true;
            rb0º.Checked = true;
            rb22º.Visible = elemento.TieneGrados(Grados._22);
            rb45º.Visible = elemento.TieneGrados(Grados._45);
            rb67º.Visible = elemento.TieneGrados(Grados._67);
        }

        /// <summary>
        /// Sets up the non-VL case only. It neither centers the form nor touches the nozzle group,
        /// it leaves Difus_q null, and it loads files directly into Bitmap objects instead of going
        /// through GUICommon.SetImage.
        /// </summary>
        public Seleccion()
        {
            InitializeComponent();
            if (textBox2.Text == "-1")
            {
                textBox2.Text = "";
            }
            tbCaudal.Focus();
            // Same defaults and group visibility rules as the non-VL path of the other
            // constructor.
            if (label1.Text == "label1")
            {
                rb67º.Visible = false;
                rbCaudal.Checked = true;
                rbNO.Checked = true;
                label4.Visible = false;
                textBox2.Visible = false;
                label1.Text = ModuloPublico.elemento;
                label2.Text = ModuloPublico.descripcion;
                if (ModuloPublico.quetiene == 0)
                {
                    gbEfectoTecho.Visible = false;
                    rbCaudalAlcance.Visible = false;
                }
                else
                {
                    gbEfectoTecho.Visible = true;
                    rbCaudalAlcance.Visible = true;
                }
                if (ModuloPublico.nomprec[0] == "MH-" || ModuloPublico.nomprec[0] == "MV-" || ModuloPublico.nomprec[0] == "MHV-" || ModuloPublico.nomprec[0] == "MVH-" || ModuloPublico.nomprec[0] == "MH-TU-" || ModuloPublico.nomprec[0] == "MV-TU-" || ModuloPublico.nomprec[0] == "MVH-B-" || ModuloPublico.nomprec[0] == "MHV-B-" || ModuloPublico.nomprec[0] == "MVH-TU-" || ModuloPublico.nomprec[0] == "MHV-MH-" || ModuloPublico.nomprec[0] == "MHV-MH-B-")
                {
                    gbAnguloLamas.Visible = true;
                }
                else
                {
                    gbAnguloLamas.Visible = false;
                }
                if (ModuloPublico.rejordif == 3)
                {
                    rbCaudalAlcance.Visible = false;
                    rb67º.Visible = true;
                    gbAnguloLamas.Visible = true;
                }
                
                rb0º.Checked = true;

                ModuloPublico.particular = 0;
                string path;
                string path2;
                // Same prefix and suffix file naming as the other constructor, but each file must
                // exist, because the Bitmap constructor throws when the path cannot be opened.
                // Here grille codes 5, 6, 11 and 12 load only "-ei" and never fill pb3, and codes
                // 6001 and 6002 fall into the default branch.
                switch (ModuloPublico.rejordif)
                {
                    case 0:
                        switch (ModuloPublico.queelem)
                        {
                            case 5:
                            case 6:
                            case 11:
                            case 12:
                                ModuloPublico.particular = 1;
                                pb1.Visible = true;
                                path = ModuloPublico.path + "r-" + ModuloPublico.nomfoto + "-f.jpg";
                                pb1.Image = new System.Drawing.Bitmap(path);
                                path2 = ModuloPublico.path + "r-" + ModuloPublico.nomfoto + "-ei.jpg";
                                pb2.Image = new System.Drawing.Bitmap(path2);
                                break;
                            default:
                                pb1.Visible = true;
                                path = ModuloPublico.path + "r-" + ModuloPublico.nomfoto + "-f.jpg";
                                pb1.Image = new System.Drawing.Bitmap(path);
                                path2 = ModuloPublico.path + "r-" + ModuloPublico.nomfoto + "-e.jpg";
                                pb2.Image = new System.Drawing.Bitmap(path2);
                                break;
                        }
                        break;
                    case 1:
                        switch (ModuloPublico.queelem)
                        {
                            case 0:
                                ModuloPublico.particular = 1;
                                rbImpulsion.Text = "Refrigeración";
                                rbRetorno.Text = "Calefacción";
                                pb1.Visible = true;
                                path = ModuloPublico.path + "d-" + ModuloPublico.nomfoto + "-f.jpg";
                                pb1.Image = new System.Drawing.Bitmap(path);
                                path2 = ModuloPublico.path + "d-" + ModuloPublico.nomfoto + "-er.jpg";
                                pb2.Image = new System.Drawing.Bitmap(path2);
                                path2 = ModuloPublico.path + "d-" + ModuloPublico.nomfoto + "-ec.jpg";
                                pb3.Image = new System.Drawing.Bitmap(path2);
                                break;
                            case 6:
                            case 6001:
                                // particular is set here as well as inside the helper, so both
                                // routes end at 2.
                                ModuloPublico.particular = 2;
                                SetDAMRImages();
                                break;
                            case 6002:
                                ModuloPublico.particular = 2;
                                SetDAMRSImages();
                                break;
                            case 16:
                                SetDROTImages();
                                break;
                            default:
                                pb1.Visible = true;
                                path = ModuloPublico.path + "d-" + ModuloPublico.nomfoto + "-f.jpg";
                                pb1.Image = new System.Drawing.Bitmap(path);
                                path2 = ModuloPublico.path + "d-" + ModuloPublico.nomfoto + "-e.jpg";
                                pb2.Image = new System.Drawing.Bitmap(path2);
                                break;
                        }
                        break;
                    case 2:
                        pb1.Visible = true;
                        path = ModuloPublico.path + "b-" + ModuloPublico.nomfoto + "-f.jpg";
                        pb1.Image = new System.Drawing.Bitmap(path);
                        path2 = ModuloPublico.path + "b-" + ModuloPublico.nomfoto + "-e.jpg";
                        pb2.Image = new System.Drawing.Bitmap(path2);
                        break;
                    case 3:
                        pb1.Visible = true;
                        path = ModuloPublico.path + "c-" + ModuloPublico.nomfoto + "-f.jpg";
                        pb1.Image = new System.Drawing.Bitmap(path);
                        path2 = ModuloPublico.path + "c-" + ModuloPublico.nomfoto + "-e.jpg";
                        pb2.Image = new System.Drawing.Bitmap(path2);
                        break;
                }
                // Handles pending messages before returning, as in the other constructor.
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Asks for confirmation; the form closes only on Yes, and any other answer leaves it open
        /// with its inputs intact.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("¿Desea cancelar la selección?", "Cancelar", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                base.Close();
            }
        }

        /// <summary>
        /// Plain airflow mode needs only tbCaudal, so the second label and input are hidden;
        /// btnAceptar_Click then fills textBox2 with "-1" itself.
        /// </summary>
        private void rbCaudal_Click(object sender, EventArgs e)
        {
            label4.Visible = false;
            textBox2.Visible = false;
        }

        /// <summary>
        /// The same label and input serve pressure and throw; only the label text tells the user
        /// which value textBox2 holds.
        /// </summary>
        private void rbCaudalPresion_Click(object sender, EventArgs e)
        {
            label4.Text = "Presión (Pa):";
            label4.Visible = true;
            textBox2.Visible = true;
        }

        private void rbCaudalAlcance_Click(object sender, EventArgs e)
        {
            label4.Text = "Alcance (m):";
            label4.Visible = true;
            textBox2.Visible = true;
        }

        /// <summary>
        /// Validates the inputs and writes them into ModuloPublico, and only then runs the
        /// selection. The steps run in order: nozzle count, blade factors (RA, fc, grados and the
        /// description text), ceiling factor (efTecho), filter code (0 airflow, 1 plus pressure, 2
        /// plus throw), parsing, the sizing call, and last the results window. The results window
        /// opens only if ModuloPublico.correcto is still true after both the validation and the
        /// sizing.
        /// </summary>
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            int filtro = 0;
            int layer = 0;
            // The description is rebuilt from empty on every click, so pressing Aceptar again does
            // not repeat the blade and ceiling phrases.
            ModuloPublico.descripcion = "";
            // toberas is written only when the nozzle group is visible; "todas" is stored as 100,
            // and the final else stores 0 when no button is checked.
            if (gbToberas.Visible)
            {
                if (rb1tobera.Checked)
                {
                    ModuloPublico.toberas = 1;
                }
                else if (rb2tobera.Checked)
                {
                    ModuloPublico.toberas = 2;
                }
                else if (rb3tobera.Checked)
                {
                    ModuloPublico.toberas = 3;
                }
                else if (rb4tobera.Checked)
                {
                    ModuloPublico.toberas = 4;
                }
                else if (rb8tobera.Checked)
                {
                    ModuloPublico.toberas = 8;
                }
                else if (rbtodastobera.Checked)
                {
                    ModuloPublico.toberas = 100;
                }
                else
                {
                    ModuloPublico.toberas = 0;
                }
            }
            // Blade factors are written only when the angle group is visible; otherwise RA, fc and
            // grados keep their earlier values.
            if (gbAnguloLamas.Visible)
            {
                // A hidden 67.5° button selects the first table, which depends on the prefix
                // family: single-direction prefixes get one set of RA values and two-direction
                // prefixes get slightly lower ones. Both families share fc. If the prefix is in
                // neither list, only the description text changes.
                if (!rb67º.Visible)
                {
                    if (rb0º.Checked)
                    {
                        ModuloPublico.descripcion += " Lamas a 0°.  ";
                        // At 0° fc is 1.0; at the other angles it is 0.85 times the cosine of the
                        // angle in radians.
                        if (ModuloPublico.nomprec[0] == "MH-" || ModuloPublico.nomprec[0] == "MV-" || ModuloPublico.nomprec[0] == "MH-TU-" || ModuloPublico.nomprec[0] == "MV-TU-")
                        {
                            ModuloPublico.RA = 0.85;
                            ModuloPublico.fc = 1.0;
                            ModuloPublico.grados = 0.0;
                        }
                        else if (ModuloPublico.nomprec[0] == "MHV-" || ModuloPublico.nomprec[0] == "MVH-" || ModuloPublico.nomprec[0] == "MVH-B-" || ModuloPublico.nomprec[0] == "MHV-B-" || ModuloPublico.nomprec[0] == "MHV-TU-" || ModuloPublico.nomprec[0] == "MVH-TU-" || ModuloPublico.nomprec[0] == "MHV-MH-" || ModuloPublico.nomprec[0] == "MHV-MH-B-" || ModuloPublico.nomprec[0] == "MHV/MVH-")
                        {
                            ModuloPublico.RA = 0.778;
                            ModuloPublico.fc = 1.0;
                            ModuloPublico.grados = 0.0;
                        }
                    }
                    else if (rb22º.Checked)
                    {
                        ModuloPublico.descripcion += " Lamas a 22.5°.  ";
                        if (ModuloPublico.nomprec[0] == "MH-" || ModuloPublico.nomprec[0] == "MV-" || ModuloPublico.nomprec[0] == "MH-TU-" || ModuloPublico.nomprec[0] == "MV-TU-")
                        {
                            ModuloPublico.RA = 0.773;
                            // Worked value: 0.85 × cos(22.5°) ≈ 0.85 × 0.924 ≈ 0.785. At 45° the
                            // result is 0.85 × 0.707 ≈ 0.601.
                            ModuloPublico.fc = 0.85 * Math.Cos(0.39269908169872414);
                            ModuloPublico.grados = 22.5;
                        }
                        else if (ModuloPublico.nomprec[0] == "MHV-" || ModuloPublico.nomprec[0] == "MVH-" || ModuloPublico.nomprec[0] == "MVH-B-" || ModuloPublico.nomprec[0] == "MHV-B-" || ModuloPublico.nomprec[0] == "MHV-TU-" || ModuloPublico.nomprec[0] == "MVH-TU-" || ModuloPublico.nomprec[0] == "MHV-MH-" || ModuloPublico.nomprec[0] == "MHV-MH-B-" || ModuloPublico.nomprec[0] == "MHV/MVH-")
                        {
                            ModuloPublico.RA = 0.7;
                            ModuloPublico.fc = 0.85 * Math.Cos(0.39269908169872414);
                            ModuloPublico.grados = 22.5;
                        }
                    }
                    else if (rb45º.Checked)
                    {
                        ModuloPublico.descripcion += " Lamas a 45°.  ";
                        if (ModuloPublico.nomprec[0] == "MH-" || ModuloPublico.nomprec[0] == "MV-" || ModuloPublico.nomprec[0] == "MH-TU-" || ModuloPublico.nomprec[0] == "MV-TU-")
                        {
                            ModuloPublico.RA = 0.58;
                            ModuloPublico.fc = 0.85 * Math.Cos(0.7853981633974483);
                            ModuloPublico.grados = 45.0;
                        }
                        else if (ModuloPublico.nomprec[0] == "MHV-" || ModuloPublico.nomprec[0] == "MVH-" || ModuloPublico.nomprec[0] == "MVH-B-" || ModuloPublico.nomprec[0] == "MHV-B-" || ModuloPublico.nomprec[0] == "MHV-TU-" || ModuloPublico.nomprec[0] == "MVH-TU-" || ModuloPublico.nomprec[0] == "MHV-MH-" || ModuloPublico.nomprec[0] == "MHV-MH-B-" || ModuloPublico.nomprec[0] == "MHV/MVH-")
                        {
                            ModuloPublico.RA = 0.554;
                            ModuloPublico.fc = 0.85 * Math.Cos(0.7853981633974483);
                            ModuloPublico.grados = 45.0;
                        }
                    }
                }
                else if (rb0º.Checked)
                {
                    // Second table, used when 67.5° is offered: only RA and grados are written,
                    // falling from 0.86 at 0° to 0.076 at 67.5°, and fc keeps whatever value it
                    // had before.
                    ModuloPublico.descripcion += " Lamas a 0°.  ";
                    ModuloPublico.RA = 0.86;
                    ModuloPublico.grados = 0.0;
                }
                else if (rb22º.Checked)
                {
                    ModuloPublico.descripcion += " Lamas a 22.5°.  ";
                    ModuloPublico.RA = 0.617;
                    ModuloPublico.grados = 22.5;
                }
                else if (rb45º.Checked)
                {
                    ModuloPublico.descripcion += " Lamas a 45°.  ";
                    ModuloPublico.RA = 0.293;
                    ModuloPublico.grados = 45.0;
                }
                else if (rb67º.Checked)
                {
                    ModuloPublico.descripcion += " Lamas a 67.5°.  ";
                    ModuloPublico.RA = 0.076;
                    ModuloPublico.grados = 67.5;
                }
            }
            // Ceiling effect multiplies by 1.4 when chosen and 1.0 when not. If neither button is
            // checked, as in VL mode where the group is hidden, efTecho keeps its previous value.
            if (rbSi.Checked)
            {
                ModuloPublico.descripcion += " Efecto techo considerado";
                ModuloPublico.efTecho = 1.4;
            }
            else if (rbNO.Checked)
            {
                ModuloPublico.efTecho = 1.0;
            }

            // The filter code is later cast to FiltroCalculo in VL mode and passed as an int to
            // the ModuloPublico selection methods; it stays 0 if no mode button is checked.
            if (rbCaudal.Checked)
            {
                filtro = 0;
            }
            else if (rbCaudalPresion.Checked)
            {
                filtro = 1;
            }
            else if (rbCaudalAlcance.Checked)
            {
                filtro = 2;
            }
            // correcto doubles as the validation result and as the flag that the selection calls
            // may change, so it is reset before any checks.
            ModuloPublico.correcto = true;
            if (rbCaudal.Checked)
            {
                double num;
                try
                {
                    num = double.Parse(tbCaudal.Text);
                }
                catch
                {
                    num = -123.123;
                }
                // A failed parse leaves the -123.123 sentinel, so this test catches non-numeric
                // input. Parsing uses the current culture's number format. Example: "abc" gives
                // the sentinel and the "must be a number" message; "0" passes parsing and is
                // rejected by the > 0 check.
                if (num == -123.123)
                {
                    ModuloPublico.correcto = false;
                    tbCaudal.Text = "";
                    MessageBox.Show("El caudal debe ser un número", "Datos incorrectos", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (num <= 0.0)
                {
                    ModuloPublico.correcto = false;
                    tbCaudal.Text = "";
                    MessageBox.Show("El caudal debe ser mayor que cero", "Datos incorrectos", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                // Writes -1 as the second value in airflow-only mode, so the later double.Parse
                // and float.Parse of textBox2 always have a number to read.
                textBox2.Text = "-1";
            }
            else if (rbCaudalPresion.Checked)
            {
                double num;
                double num2;
                try
                {
                    num = double.Parse(tbCaudal.Text);
                }
                catch
                {
                    num = -123.123;
                }
                try
                {
                    num2 = double.Parse(textBox2.Text);
                }
                catch
                {
                    num2 = -123.123;
                }
                // In the two-value modes only parse failures are rejected, and both boxes are
                // cleared even when only one of them was bad.
                if (num == -123.123 || num2 == -123.123)
                {
                    tbCaudal.Text = "";
                    textBox2.Text = "";
                    ModuloPublico.correcto = false;
                    MessageBox.Show("El caudal debe ser un número", "Datos incorrectos", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else if (rbCaudalAlcance.Checked)
            {
                double num;
                double num2;
                try
                {
                    num = double.Parse(tbCaudal.Text);
                }
                catch
                {
                    num = -123.123;
                }
                try
                {
                    num2 = double.Parse(textBox2.Text);
                }
                catch
                {
                    num2 = -123.123;
                }
                if (num == -123.123 || num2 == -123.123)
                {
                    tbCaudal.Text = "";
                    textBox2.Text = "";
                    ModuloPublico.correcto = false;
                    MessageBox.Show("El caudal debe ser un número", "Datos incorrectos", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            // Runs only after validation has passed. Because tbCaudal and textBox2 parsed above,
            // the parses below do not throw.
            if (ModuloPublico.correcto)
            {
                if (ModuloPublico.VL)
                {
                    NewElemento elemento = ModuloPublico.NewElemento;
                    elemento.Grados = grados;
                    // The casts truncate toward zero: "150.7" becomes 150. In airflow-only mode
                    // the reference is -1 from the "-1" written above.
                    int caudal = (int)double.Parse(tbCaudal.Text);
                    // InitializeDimensiones must run before FiltraDimensiones, since filtering
                    // works on the dimensions that the first call sets up for this airflow.
                    int referencia = (int)float.Parse(textBox2.Text);
                    elemento.InicializaDimensiones(caudal, false);
                    elemento.FiltraDimensiones(caudal, (FiltroCalculo)filtro, referencia);
                }
                else
                {
                    // Families 0 and 3 always use the grille selection. Families 1 and 2 use the
                    // diffuser selection, except codes 101, 102 and 103, which also go to the
                    // grille selection. The layer argument is always 0, and any other rejordif
                    // runs no selection.
                    switch (ModuloPublico.rejordif)
                    {
                        case 0:
                        case 3:
                            ModuloPublico.selecionDeRejilla(filtro, double.Parse(tbCaudal.Text), double.Parse(textBox2.Text), layer);
                            break;
                        case 1:
                        case 2:
                            {
                                if (ModuloPublico.queelem == 102 || ModuloPublico.queelem == 103 || ModuloPublico.queelem == 101)
                                {
                                    ModuloPublico.selecionDeRejilla(filtro, double.Parse(tbCaudal.Text), double.Parse(textBox2.Text), layer);
                                }
                                else
                                {
                                    ModuloPublico.SeleccionDeDifudores(filtro, double.Parse(tbCaudal.Text), double.Parse(textBox2.Text));
                                }
                                break;
                            }
                    }

                }
            }
            // Checked a second time because the selection methods can set correcto to false; the
            // results window gets the raw airflow text, this form and Difus_q.
            if (ModuloPublico.correcto)
            {
                DatosSeleccion datosSeleccion = new DatosSeleccion(tbCaudal.Text, this, Difus_q);
                datosSeleccion.Show();
            }
        }

        /// <summary>
        /// The button's own caption holds the view state: "Ver esquema" means the photo is showing.
        /// Switching to the schematic shows pb2 and checks Impulsión, so that the first schematic
        /// is the one seen.
        /// </summary>
        private void btnEsquema_Click(object sender, EventArgs e)
        {
            if (btnEsquema.Text == "Ver esquema")
            {
                btnEsquema.Text = "Ver imagen";
                pb1.Visible = false;
                pb2.Visible = true;
                rbImpulsion.Checked = true;
                // Only particular 1 offers the Impulsión/Retorno choice; for 0 and 2 both side
                // groups are hidden while the schematic shows.
                switch (ModuloPublico.particular)
                {
                    case 1:
                        gbEsquema.Visible = true;
                        gbModelo.Visible = false;
                        return;
                }
                gbEsquema.Visible = false;
                gbModelo.Visible = false;
                return;
            }
            // Back to the photo: pb2 and pb3 are hidden. The model selector returns only for
            // particular 2, the DAMR/DROT cases.
            if (btnEsquema.Text == "Ver imagen")
            {
                btnEsquema.Text = "Ver esquema";
                pb1.Visible = true;
                pb2.Visible = false;
                pb3.Visible = false;
                switch (ModuloPublico.particular)
                {
                    case 0:
                    case 1:
                        gbEsquema.Visible = false;
                        gbModelo.Visible = false;
                        return;
                }
                gbEsquema.Visible = false;
                gbModelo.Visible = true;
            }
        }

        /// <summary>
        /// Each model button reloads the photo when it is checked or unchecked; see
        /// SetRadioButtonImages.
        /// </summary>
        private void rb400_CheckedChanged(object sender, EventArgs e)
        {
            SetRadioButtonImages();
        }

        private void rb500_CheckedChanged(object sender, EventArgs e)
        {
            SetRadioButtonImages();
        }

        private void rb1000_CheckedChanged(object sender, EventArgs e)
        {
            SetRadioButtonImages();
        }

        /// <summary>
        /// Loads the "d-" + nomfoto + "S-f.jpg" photo into pb1 on both check and uncheck, and
        /// throws if the file cannot be opened; the button starts hidden in the designer.
        /// </summary>
        private void rbDamrs_CheckedChanged(object sender, EventArgs e)
        {
            string path = ModuloPublico.path + "d-" + ModuloPublico.nomfoto + "S-f.jpg";
            pb1.Image = new System.Drawing.Bitmap(path);
        }

        private void Seleccion_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enter in the airflow box runs the same validation and selection as clicking Aceptar.
        /// </summary>
        private void tbCaudal_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btnAceptar.PerformClick();
            }
        }

        private void Seleccion_Load_1(object sender, EventArgs e)
        {
            // Under Mono the overlapping group boxes are not stacked by their order in Controls.
            gbCaudal.BringToFront();
        }

        private void rb700_CheckedChanged(object sender, EventArgs e)
        {
            SetRadioButtonImages();
        }

        private void label4_Click(object sender, EventArgs e)
        {
        }

        private void label5_Click(object sender, EventArgs e)
        {
        }

        private void radioButton5_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Impulsión shows the first schematic and hides the photo and the second schematic. This
        /// only runs when the checked state actually changes.
        /// </summary>
        private void rbImpulsion_CheckedChanged(object sender, EventArgs e)
        {
            pb1.Visible = false;
            pb2.Visible = true;
            pb3.Visible = false;
        }

        /// <summary>
        /// Retorno shows the second schematic in pb3, which only some grille and diffuser codes
        /// fill.
        /// </summary>
        private void rbRetorno_CheckedChanged(object sender, EventArgs e)
        {
            pb1.Visible = false;
            pb2.Visible = false;
            pb3.Visible = true;
        }

        private void lbCaudal_Click(object sender, EventArgs e)
        {
        }

        private void rbCaudal_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// VL only. It walks the keys "foto2", "foto3" and so on, and wraps back to the key "foto"
        /// for the first photo. Example: with "foto2" present and "foto3" missing, clicks show
        /// photo 2 and then photo 1 again. With only "foto" present, currentPhoto stays 1 and
        /// nothing changes.
        /// </summary>
        private void NextPhotoBtn_Click(object sender, EventArgs e)
        {
            if (!ModuloPublico.VL)
            {
                return;
            }
            Dictionary<string, string> paths = ModuloPublico.VLGetImagePaths(ModuloPublico.NewElemento);
            // The pre-increment both selects the next key and stores the new index, so
            // currentPhoto matches the photo now shown.
            if (paths.ContainsKey(string.Format("foto{0}", currentPhoto + 1)))
            {
                // Si existe la siguiente foto la muestro
                System.Drawing.Image previous = pb1.Image;
                pb1.Image = new System.Drawing.Bitmap(paths[string.Format("foto{0}", ++currentPhoto)]);
                previous?.Dispose();
            }
            else if (currentPhoto != 1)
            {
                // Si no existe la siguiente foto y no estoy en la primera foto me voy a la primera foto
                currentPhoto = 1;
                // Photo 1 uses the plain "foto" key, not "foto1".
                System.Drawing.Image previous = pb1.Image;
                pb1.Image = new System.Drawing.Bitmap(paths["foto"]);
                previous?.Dispose();
            }
            // Else no cambio la foto
        }

        /// <summary>
        /// Opens the characteristics dialog through the menu controller; no state from this form is
        /// passed.
        /// </summary>
        private void btCaracteristicas_Click(object sender, EventArgs e)
        {
            MenuController.OpenCharacteristicsDialog();
        }

        /// <summary>
        /// Disposes the designer container before the base form, which releases its own child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. pb1, pb2 and pb3 all sit at (12,162) with size 537×337 in Zoom mode,
        /// so only their visibility changes the view. gbModelo, gbEsquema, gbToberas, pb2, pb3,
        /// NextPhotoBtn, lbError and rbDamrs start hidden. label1 starts as "label1", the value the
        /// constructors test for.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Seleccion));
            this.rbCaudal = new System.Windows.Forms.RadioButton();
            this.rbCaudalPresion = new System.Windows.Forms.RadioButton();
            this.rbCaudalAlcance = new System.Windows.Forms.RadioButton();
            this.gbTipoSeleccion = new System.Windows.Forms.GroupBox();
            this.gbEfectoTecho = new System.Windows.Forms.GroupBox();
            this.rbNO = new System.Windows.Forms.RadioButton();
            this.rbSi = new System.Windows.Forms.RadioButton();
            this.gbAnguloLamas = new System.Windows.Forms.GroupBox();
            this.rb67º = new System.Windows.Forms.RadioButton();
            this.rb45º = new System.Windows.Forms.RadioButton();
            this.rb22º = new System.Windows.Forms.RadioButton();
            this.rb0º = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.gbCaudal = new System.Windows.Forms.GroupBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.tbCaudal = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lbCaudal = new System.Windows.Forms.Label();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnEsquema = new System.Windows.Forms.Button();
            this.gbModelo = new System.Windows.Forms.GroupBox();
            this.rb700 = new System.Windows.Forms.RadioButton();
            this.rbDamrs = new System.Windows.Forms.RadioButton();
            this.rb1000 = new System.Windows.Forms.RadioButton();
            this.rb500 = new System.Windows.Forms.RadioButton();
            this.rb400 = new System.Windows.Forms.RadioButton();
            this.gbEsquema = new System.Windows.Forms.GroupBox();
            this.rbRetorno = new System.Windows.Forms.RadioButton();
            this.rbImpulsion = new System.Windows.Forms.RadioButton();
            this.pb2 = new System.Windows.Forms.PictureBox();
            this.pb1 = new System.Windows.Forms.PictureBox();
            this.gbToberas = new System.Windows.Forms.GroupBox();
            this.rb8tobera = new System.Windows.Forms.RadioButton();
            this.rb3tobera = new System.Windows.Forms.RadioButton();
            this.rbtodastobera = new System.Windows.Forms.RadioButton();
            this.rb4tobera = new System.Windows.Forms.RadioButton();
            this.rb2tobera = new System.Windows.Forms.RadioButton();
            this.rb1tobera = new System.Windows.Forms.RadioButton();
            this.pb3 = new System.Windows.Forms.PictureBox();
            this.NextPhotoBtn = new System.Windows.Forms.Button();
            this.lbError = new System.Windows.Forms.Label();
            this.btCaracteristicas = new System.Windows.Forms.Button();
            this.gbTipoSeleccion.SuspendLayout();
            this.gbEfectoTecho.SuspendLayout();
            this.gbAnguloLamas.SuspendLayout();
            this.gbCaudal.SuspendLayout();
            this.gbModelo.SuspendLayout();
            this.gbEsquema.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb1)).BeginInit();
            this.gbToberas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb3)).BeginInit();
            this.SuspendLayout();
            // 
            // rbCaudal
            // 
            this.rbCaudal.AutoSize = true;
            this.rbCaudal.Location = new System.Drawing.Point(6, 29);
            this.rbCaudal.Name = "rbCaudal";
            this.rbCaudal.Size = new System.Drawing.Size(76, 17);
            this.rbCaudal.TabIndex = 1;
            this.rbCaudal.TabStop = true;
            this.rbCaudal.Text = "Por caudal";
            this.rbCaudal.UseVisualStyleBackColor = true;
            this.rbCaudal.CheckedChanged += new System.EventHandler(this.rbCaudal_CheckedChanged);
            this.rbCaudal.Click += new System.EventHandler(this.rbCaudal_Click);
            // 
            // rbCaudalPresion
            // 
            this.rbCaudalPresion.AutoSize = true;
            this.rbCaudalPresion.Location = new System.Drawing.Point(6, 52);
            this.rbCaudalPresion.Name = "rbCaudalPresion";
            this.rbCaudalPresion.Size = new System.Drawing.Size(121, 17);
            this.rbCaudalPresion.TabIndex = 2;
            this.rbCaudalPresion.TabStop = true;
            this.rbCaudalPresion.Text = "Por caudal y presión";
            this.rbCaudalPresion.UseVisualStyleBackColor = true;
            this.rbCaudalPresion.Click += new System.EventHandler(this.rbCaudalPresion_Click);
            // 
            // rbCaudalAlcance
            // 
            this.rbCaudalAlcance.AutoSize = true;
            this.rbCaudalAlcance.Location = new System.Drawing.Point(6, 75);
            this.rbCaudalAlcance.Name = "rbCaudalAlcance";
            this.rbCaudalAlcance.Size = new System.Drawing.Size(125, 17);
            this.rbCaudalAlcance.TabIndex = 3;
            this.rbCaudalAlcance.TabStop = true;
            this.rbCaudalAlcance.Text = "Por caudal y alcance";
            this.rbCaudalAlcance.UseVisualStyleBackColor = true;
            this.rbCaudalAlcance.Click += new System.EventHandler(this.rbCaudalAlcance_Click);
            // 
            // gbTipoSeleccion
            // 
            this.gbTipoSeleccion.Controls.Add(this.rbCaudal);
            this.gbTipoSeleccion.Controls.Add(this.rbCaudalAlcance);
            this.gbTipoSeleccion.Controls.Add(this.rbCaudalPresion);
            this.gbTipoSeleccion.Location = new System.Drawing.Point(12, 55);
            this.gbTipoSeleccion.Name = "gbTipoSeleccion";
            this.gbTipoSeleccion.Size = new System.Drawing.Size(537, 101);
            this.gbTipoSeleccion.TabIndex = 4;
            this.gbTipoSeleccion.TabStop = false;
            this.gbTipoSeleccion.Text = "Tipo de Selección";
            // 
            // gbEfectoTecho
            // 
            this.gbEfectoTecho.Controls.Add(this.rbNO);
            this.gbEfectoTecho.Controls.Add(this.rbSi);
            this.gbEfectoTecho.Location = new System.Drawing.Point(155, 55);
            this.gbEfectoTecho.Name = "gbEfectoTecho";
            this.gbEfectoTecho.Size = new System.Drawing.Size(394, 101);
            this.gbEfectoTecho.TabIndex = 5;
            this.gbEfectoTecho.TabStop = false;
            this.gbEfectoTecho.Text = "Efecto techo";
            // 
            // rbNO
            // 
            this.rbNO.AutoSize = true;
            this.rbNO.Location = new System.Drawing.Point(6, 63);
            this.rbNO.Name = "rbNO";
            this.rbNO.Size = new System.Drawing.Size(41, 17);
            this.rbNO.TabIndex = 1;
            this.rbNO.TabStop = true;
            this.rbNO.Text = "NO";
            this.rbNO.UseVisualStyleBackColor = true;
            // 
            // rbSi
            // 
            this.rbSi.AutoSize = true;
            this.rbSi.Location = new System.Drawing.Point(6, 40);
            this.rbSi.Name = "rbSi";
            this.rbSi.Size = new System.Drawing.Size(35, 17);
            this.rbSi.TabIndex = 0;
            this.rbSi.TabStop = true;
            this.rbSi.Text = "SI";
            this.rbSi.UseVisualStyleBackColor = true;
            // 
            // gbAnguloLamas
            // 
            this.gbAnguloLamas.Controls.Add(this.rb67º);
            this.gbAnguloLamas.Controls.Add(this.rb45º);
            this.gbAnguloLamas.Controls.Add(this.rb22º);
            this.gbAnguloLamas.Controls.Add(this.rb0º);
            this.gbAnguloLamas.Location = new System.Drawing.Point(261, 55);
            this.gbAnguloLamas.Name = "gbAnguloLamas";
            this.gbAnguloLamas.Size = new System.Drawing.Size(138, 101);
            this.gbAnguloLamas.TabIndex = 6;
            this.gbAnguloLamas.TabStop = false;
            this.gbAnguloLamas.Text = "Ángulo de las lamas";
            // 
            // rb67º
            // 
            this.rb67º.AutoSize = true;
            this.rb67º.Location = new System.Drawing.Point(62, 63);
            this.rb67º.Name = "rb67º";
            this.rb67º.Size = new System.Drawing.Size(50, 17);
            this.rb67º.TabIndex = 3;
            this.rb67º.TabStop = true;
            this.rb67º.Text = "67.5º";
            this.rb67º.UseVisualStyleBackColor = true;
            // 
            // rb45º
            // 
            this.rb45º.AutoSize = true;
            this.rb45º.Location = new System.Drawing.Point(61, 40);
            this.rb45º.Name = "rb45º";
            this.rb45º.Size = new System.Drawing.Size(41, 17);
            this.rb45º.TabIndex = 2;
            this.rb45º.TabStop = true;
            this.rb45º.Text = "45º";
            this.rb45º.UseVisualStyleBackColor = true;
            // 
            // rb22º
            // 
            this.rb22º.AutoSize = true;
            this.rb22º.Location = new System.Drawing.Point(6, 63);
            this.rb22º.Name = "rb22º";
            this.rb22º.Size = new System.Drawing.Size(50, 17);
            this.rb22º.TabIndex = 1;
            this.rb22º.TabStop = true;
            this.rb22º.Text = "22.5º";
            this.rb22º.UseVisualStyleBackColor = true;
            // 
            // rb0º
            // 
            this.rb0º.AutoSize = true;
            this.rb0º.Location = new System.Drawing.Point(6, 40);
            this.rb0º.Name = "rb0º";
            this.rb0º.Size = new System.Drawing.Size(35, 17);
            this.rb0º.TabIndex = 0;
            this.rb0º.TabStop = true;
            this.rb0º.Text = "0º";
            this.rb0º.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(15, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 16);
            this.label1.TabIndex = 7;
            this.label1.Text = "label1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "label2";
            // 
            // gbCaudal
            // 
            this.gbCaudal.Controls.Add(this.textBox2);
            this.gbCaudal.Controls.Add(this.tbCaudal);
            this.gbCaudal.Controls.Add(this.label4);
            this.gbCaudal.Controls.Add(this.lbCaudal);
            this.gbCaudal.Location = new System.Drawing.Point(399, 55);
            this.gbCaudal.Name = "gbCaudal";
            this.gbCaudal.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gbCaudal.Size = new System.Drawing.Size(150, 101);
            this.gbCaudal.TabIndex = 9;
            this.gbCaudal.TabStop = false;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(97, 67);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(47, 20);
            this.textBox2.TabIndex = 3;
            // 
            // tbCaudal
            // 
            this.tbCaudal.Location = new System.Drawing.Point(97, 44);
            this.tbCaudal.Name = "tbCaudal";
            this.tbCaudal.Size = new System.Drawing.Size(47, 20);
            this.tbCaudal.TabIndex = 2;
            this.tbCaudal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCaudal_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 70);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "label4";
            this.label4.Click += new System.EventHandler(this.label4_Click);
            // 
            // lbCaudal
            // 
            this.lbCaudal.AutoSize = true;
            this.lbCaudal.Location = new System.Drawing.Point(6, 47);
            this.lbCaudal.Name = "lbCaudal";
            this.lbCaudal.Size = new System.Drawing.Size(74, 13);
            this.lbCaudal.TabIndex = 0;
            this.lbCaudal.Text = "Caudal (m³/h):";
            this.lbCaudal.Click += new System.EventHandler(this.lbCaudal_Click);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAceptar.Location = new System.Drawing.Point(555, 67);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(115, 35);
            this.btnAceptar.TabIndex = 10;
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelar.Location = new System.Drawing.Point(555, 109);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(115, 35);
            this.btnCancelar.TabIndex = 11;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnEsquema
            // 
            this.btnEsquema.Location = new System.Drawing.Point(555, 161);
            this.btnEsquema.Name = "btnEsquema";
            this.btnEsquema.Size = new System.Drawing.Size(97, 23);
            this.btnEsquema.TabIndex = 12;
            this.btnEsquema.Text = "Ver esquema";
            this.btnEsquema.UseVisualStyleBackColor = true;
            this.btnEsquema.Click += new System.EventHandler(this.btnEsquema_Click);
            // 
            // gbModelo
            // 
            this.gbModelo.Controls.Add(this.rb700);
            this.gbModelo.Controls.Add(this.rbDamrs);
            this.gbModelo.Controls.Add(this.rb1000);
            this.gbModelo.Controls.Add(this.rb500);
            this.gbModelo.Controls.Add(this.rb400);
            this.gbModelo.Location = new System.Drawing.Point(555, 184);
            this.gbModelo.Name = "gbModelo";
            this.gbModelo.Size = new System.Drawing.Size(115, 130);
            this.gbModelo.TabIndex = 13;
            this.gbModelo.TabStop = false;
            this.gbModelo.Text = "Modelo";
            this.gbModelo.Visible = false;
            // 
            // rb700
            // 
            this.rb700.AutoSize = true;
            this.rb700.Location = new System.Drawing.Point(6, 67);
            this.rb700.Name = "rb700";
            this.rb700.Size = new System.Drawing.Size(78, 17);
            this.rb700.TabIndex = 4;
            this.rb700.TabStop = true;
            this.rb700.Text = "DAMR 700";
            this.rb700.UseVisualStyleBackColor = true;
            this.rb700.CheckedChanged += new System.EventHandler(this.rb700_CheckedChanged);
            // 
            // rbDamrs
            // 
            this.rbDamrs.AutoSize = true;
            this.rbDamrs.Location = new System.Drawing.Point(6, 110);
            this.rbDamrs.Name = "rbDamrs";
            this.rbDamrs.Size = new System.Drawing.Size(64, 17);
            this.rbDamrs.TabIndex = 3;
            this.rbDamrs.TabStop = true;
            this.rbDamrs.Text = "DAMRS";
            this.rbDamrs.UseVisualStyleBackColor = true;
            this.rbDamrs.Visible = false;
            this.rbDamrs.CheckedChanged += new System.EventHandler(this.rbDamrs_CheckedChanged);
            // 
            // rb1000
            // 
            this.rb1000.AutoSize = true;
            this.rb1000.Location = new System.Drawing.Point(6, 89);
            this.rb1000.Name = "rb1000";
            this.rb1000.Size = new System.Drawing.Size(84, 17);
            this.rb1000.TabIndex = 2;
            this.rb1000.TabStop = true;
            this.rb1000.Text = "DAMR 1000";
            this.rb1000.UseVisualStyleBackColor = true;
            this.rb1000.CheckedChanged += new System.EventHandler(this.rb1000_CheckedChanged);
            // 
            // rb500
            // 
            this.rb500.AutoSize = true;
            this.rb500.Location = new System.Drawing.Point(6, 46);
            this.rb500.Name = "rb500";
            this.rb500.Size = new System.Drawing.Size(78, 17);
            this.rb500.TabIndex = 1;
            this.rb500.TabStop = true;
            this.rb500.Text = "DAMR 500";
            this.rb500.UseVisualStyleBackColor = true;
            this.rb500.CheckedChanged += new System.EventHandler(this.rb500_CheckedChanged);
            // 
            // rb400
            // 
            this.rb400.AutoSize = true;
            this.rb400.Location = new System.Drawing.Point(6, 25);
            this.rb400.Name = "rb400";
            this.rb400.Size = new System.Drawing.Size(78, 17);
            this.rb400.TabIndex = 0;
            this.rb400.TabStop = true;
            this.rb400.Text = "DAMR 400";
            this.rb400.UseVisualStyleBackColor = true;
            this.rb400.CheckedChanged += new System.EventHandler(this.rb400_CheckedChanged);
            // 
            // gbEsquema
            // 
            this.gbEsquema.Controls.Add(this.rbRetorno);
            this.gbEsquema.Controls.Add(this.rbImpulsion);
            this.gbEsquema.Location = new System.Drawing.Point(555, 315);
            this.gbEsquema.Name = "gbEsquema";
            this.gbEsquema.Size = new System.Drawing.Size(115, 88);
            this.gbEsquema.TabIndex = 14;
            this.gbEsquema.TabStop = false;
            this.gbEsquema.Text = "Esquema";
            this.gbEsquema.Visible = false;
            // 
            // rbRetorno
            // 
            this.rbRetorno.AutoSize = true;
            this.rbRetorno.Location = new System.Drawing.Point(7, 56);
            this.rbRetorno.Name = "rbRetorno";
            this.rbRetorno.Size = new System.Drawing.Size(63, 17);
            this.rbRetorno.TabIndex = 1;
            this.rbRetorno.TabStop = true;
            this.rbRetorno.Text = "Retorno";
            this.rbRetorno.UseVisualStyleBackColor = true;
            this.rbRetorno.CheckedChanged += new System.EventHandler(this.rbRetorno_CheckedChanged);
            // 
            // rbImpulsion
            // 
            this.rbImpulsion.AutoSize = true;
            this.rbImpulsion.Location = new System.Drawing.Point(7, 33);
            this.rbImpulsion.Name = "rbImpulsion";
            this.rbImpulsion.Size = new System.Drawing.Size(69, 17);
            this.rbImpulsion.TabIndex = 0;
            this.rbImpulsion.TabStop = true;
            this.rbImpulsion.Text = "Impulsión";
            this.rbImpulsion.UseVisualStyleBackColor = true;
            this.rbImpulsion.CheckedChanged += new System.EventHandler(this.rbImpulsion_CheckedChanged);
            // 
            // pb2
            // 
            this.pb2.Location = new System.Drawing.Point(12, 162);
            this.pb2.Name = "pb2";
            this.pb2.Size = new System.Drawing.Size(537, 337);
            this.pb2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb2.TabIndex = 15;
            this.pb2.TabStop = false;
            this.pb2.Visible = false;
            // 
            // pb1
            // 
            this.pb1.Location = new System.Drawing.Point(12, 162);
            this.pb1.Name = "pb1";
            this.pb1.Size = new System.Drawing.Size(537, 337);
            this.pb1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb1.TabIndex = 0;
            this.pb1.TabStop = false;
            // 
            // gbToberas
            // 
            this.gbToberas.Controls.Add(this.rb8tobera);
            this.gbToberas.Controls.Add(this.rb3tobera);
            this.gbToberas.Controls.Add(this.rbtodastobera);
            this.gbToberas.Controls.Add(this.rb4tobera);
            this.gbToberas.Controls.Add(this.rb2tobera);
            this.gbToberas.Controls.Add(this.rb1tobera);
            this.gbToberas.Location = new System.Drawing.Point(555, 398);
            this.gbToberas.Name = "gbToberas";
            this.gbToberas.Size = new System.Drawing.Size(115, 142);
            this.gbToberas.TabIndex = 14;
            this.gbToberas.TabStop = false;
            this.gbToberas.Text = "Toberas misma dir.";
            this.gbToberas.Visible = false;
            // 
            // rb8tobera
            // 
            this.rb8tobera.AutoSize = true;
            this.rb8tobera.Location = new System.Drawing.Point(6, 101);
            this.rb8tobera.Name = "rb8tobera";
            this.rb8tobera.Size = new System.Drawing.Size(69, 17);
            this.rb8tobera.TabIndex = 5;
            this.rb8tobera.TabStop = true;
            this.rb8tobera.Text = "8 toberas";
            this.rb8tobera.UseVisualStyleBackColor = true;
            // 
            // rb3tobera
            // 
            this.rb3tobera.AutoSize = true;
            this.rb3tobera.Location = new System.Drawing.Point(6, 58);
            this.rb3tobera.Name = "rb3tobera";
            this.rb3tobera.Size = new System.Drawing.Size(69, 17);
            this.rb3tobera.TabIndex = 4;
            this.rb3tobera.TabStop = true;
            this.rb3tobera.Text = "3 toberas";
            this.rb3tobera.UseVisualStyleBackColor = true;
            // 
            // rbtodastobera
            // 
            this.rbtodastobera.AutoSize = true;
            this.rbtodastobera.Location = new System.Drawing.Point(6, 124);
            this.rbtodastobera.Name = "rbtodastobera";
            this.rbtodastobera.Size = new System.Drawing.Size(109, 17);
            this.rbtodastobera.TabIndex = 3;
            this.rbtodastobera.TabStop = true;
            this.rbtodastobera.Text = "Todas las toberas";
            this.rbtodastobera.UseVisualStyleBackColor = true;
            // 
            // rb4tobera
            // 
            this.rb4tobera.AutoSize = true;
            this.rb4tobera.Location = new System.Drawing.Point(6, 80);
            this.rb4tobera.Name = "rb4tobera";
            this.rb4tobera.Size = new System.Drawing.Size(69, 17);
            this.rb4tobera.TabIndex = 2;
            this.rb4tobera.TabStop = true;
            this.rb4tobera.Text = "4 toberas";
            this.rb4tobera.UseVisualStyleBackColor = true;
            // 
            // rb2tobera
            // 
            this.rb2tobera.AutoSize = true;
            this.rb2tobera.Location = new System.Drawing.Point(6, 37);
            this.rb2tobera.Name = "rb2tobera";
            this.rb2tobera.Size = new System.Drawing.Size(69, 17);
            this.rb2tobera.TabIndex = 1;
            this.rb2tobera.TabStop = true;
            this.rb2tobera.Text = "2 toberas";
            this.rb2tobera.UseVisualStyleBackColor = true;
            // 
            // rb1tobera
            // 
            this.rb1tobera.AutoSize = true;
            this.rb1tobera.Location = new System.Drawing.Point(6, 16);
            this.rb1tobera.Name = "rb1tobera";
            this.rb1tobera.Size = new System.Drawing.Size(64, 17);
            this.rb1tobera.TabIndex = 0;
            this.rb1tobera.TabStop = true;
            this.rb1tobera.Text = "1 tobera";
            this.rb1tobera.UseVisualStyleBackColor = true;
            this.rb1tobera.CheckedChanged += new System.EventHandler(this.radioButton5_CheckedChanged);
            // 
            // pb3
            // 
            this.pb3.Location = new System.Drawing.Point(12, 162);
            this.pb3.Name = "pb3";
            this.pb3.Size = new System.Drawing.Size(537, 337);
            this.pb3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb3.TabIndex = 16;
            this.pb3.TabStop = false;
            this.pb3.Visible = false;
            // 
            // NextPhotoBtn
            // 
            this.NextPhotoBtn.Location = new System.Drawing.Point(12, 516);
            this.NextPhotoBtn.Name = "NextPhotoBtn";
            this.NextPhotoBtn.Size = new System.Drawing.Size(96, 23);
            this.NextPhotoBtn.TabIndex = 17;
            this.NextPhotoBtn.Text = "Siguiente foto";
            this.NextPhotoBtn.UseVisualStyleBackColor = true;
            this.NextPhotoBtn.Visible = false;
            this.NextPhotoBtn.Click += new System.EventHandler(this.NextPhotoBtn_Click);
            // 
            // lbError
            // 
            this.lbError.AutoSize = true;
            this.lbError.ForeColor = System.Drawing.Color.Red;
            this.lbError.Location = new System.Drawing.Point(107, 522);
            this.lbError.Name = "lbError";
            this.lbError.Size = new System.Drawing.Size(37, 13);
            this.lbError.TabIndex = 18;
            this.lbError.Text = "lbError";
            this.lbError.Visible = false;
            // 
            // btCaracteristicas
            // 
            this.btCaracteristicas.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btCaracteristicas.Location = new System.Drawing.Point(434, 510);
            this.btCaracteristicas.Name = "btCaracteristicas";
            this.btCaracteristicas.Size = new System.Drawing.Size(115, 35);
            this.btCaracteristicas.TabIndex = 19;
            this.btCaracteristicas.Text = "Características";
            this.btCaracteristicas.UseVisualStyleBackColor = true;
            this.btCaracteristicas.Click += new System.EventHandler(this.btCaracteristicas_Click);
            // 
            // Seleccion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(704, 551);
            this.Controls.Add(this.btCaracteristicas);
            this.Controls.Add(this.lbError);
            this.Controls.Add(this.NextPhotoBtn);
            this.Controls.Add(this.pb3);
            this.Controls.Add(this.gbToberas);
            this.Controls.Add(this.pb2);
            this.Controls.Add(this.gbEsquema);
            this.Controls.Add(this.gbModelo);
            this.Controls.Add(this.btnEsquema);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.gbCaudal);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gbAnguloLamas);
            this.Controls.Add(this.gbEfectoTecho);
            this.Controls.Add(this.gbTipoSeleccion);
            this.Controls.Add(this.pb1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Seleccion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Selección";
            this.Load += new System.EventHandler(this.Seleccion_Load_1);
            this.gbTipoSeleccion.ResumeLayout(false);
            this.gbTipoSeleccion.PerformLayout();
            this.gbEfectoTecho.ResumeLayout(false);
            this.gbEfectoTecho.PerformLayout();
            this.gbAnguloLamas.ResumeLayout(false);
            this.gbAnguloLamas.PerformLayout();
            this.gbCaudal.ResumeLayout(false);
            this.gbCaudal.PerformLayout();
            this.gbModelo.ResumeLayout(false);
            this.gbModelo.PerformLayout();
            this.gbEsquema.ResumeLayout(false);
            this.gbEsquema.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb1)).EndInit();
            this.gbToberas.ResumeLayout(false);
            this.gbToberas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
