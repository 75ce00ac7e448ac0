/*
 * Fills and shows Windows Forms controls. Combo boxes are loaded from integer lists or from an
 * element's heights, and each is hidden with its label when empty. The chosen angle is read from
 * four radio buttons. Images are loaded into picture boxes, trying the given path, then an
 * optional default, then the file name with one character after its last hyphen removed. Misses go
 * to an error label that is shown only when the Depurador setting is on. All methods are static
 * and act directly on the controls passed in.
 */
using Tortavel.Models;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Tortavel
{
    public class GUICommon
    {
        /// <summary>
        /// rellena el combobox con los valores y muestra u oculta el combobox y su etiqueta
        /// </summary>
        public static void SetComboBox(Label lb, ComboBox cb, int[] data)
        {
            // Items are appended to whatever the list already holds, as the plain decimal text of
            // each value, so 250 becomes "250".
            foreach (int item in data)
            {
                cb.Items.Add(string.Format(item.ToString(), "#####"));
            }
            SetComboBoxLabels(lb, cb);
        }

        /// <summary>
        /// oculta el combobox y su etiqueta si no tiene valores, si no selecciona el primero
        /// </summary>
        protected static void SetComboBoxLabels(Label lb, ComboBox cb)
        {
            // Setting SelectedIndex to 0 selects the first item and raises the combo box's
            // selection-changed event.
            if (cb.Items.Count > 0)
            {
                cb.Visible = true;
                lb.Visible = true;
                cb.SelectedIndex = 0;
            }
            else
            {
                cb.Visible = false;
                lb.Visible = false;
            }
        }

        /// <summary>
        /// IsBoca is checked before IsDifusor, so an element that answers true to both gets the
        /// "Boca:" label.
        /// </summary>
        public static void SetComboBoxAltura(Label lb, ComboBox cb, NewElemento elemento)
        {
            foreach (int item in elemento.GetAlturas())
            {
                cb.Items.Add(elemento.GetNombreDimension(item));
            }
            SetComboBoxLabels(lb, cb);
            if(elemento.IsBoca())
            {
                lb.Text = "Boca:";
            }else if (elemento.IsDifusor())
            {
                lb.Text = "Ranuras:";
            }else
            {
                lb.Text = "Altura:";
            }
        }

        /// <summary>
        /// Every choice requires rb0 to be visible, so a hidden rb0 gives Grados.None whatever is
        /// checked. With rb0 visible and nothing checked, the result is Grados._0.
        /// </summary>
        public static Grados GetGrados(RadioButton rb0, RadioButton rb22, RadioButton rb45, RadioButton rb67)
        {
            if (rb0.Visible && rb0.Checked)
            {
                return Grados._0;
            }
            else if (rb0.Visible && rb22.Checked)
            {
                return Grados._22;
            }
            else if (rb0.Visible && rb45.Checked)
            {
                return Grados._45;
            }
            else if (rb0.Visible && rb67.Checked)
            {
                return Grados._67;
            }
            else if (rb0.Visible)
            {
                return Grados._0;
            }
            else
            {
                return Grados.None;
            }
        }

        /// <summary>
        /// Removes the character two places after the last hyphen, but only when at least one
        /// character follows it, so "foto-A1B.png" becomes "foto-AB.png". Without a hyphen, the
        /// input is returned unchanged.
        /// </summary>
        public static string ReemplazarCadenaFinal(string cadena)
        {
            string sustituto = cadena, busqueda = "-", resultado;

            int indice = sustituto.LastIndexOf(busqueda);
            if (indice != -1 && (indice + 3 < cadena.Length))
            {
                resultado = sustituto.Substring(0, indice + 2) + sustituto.Substring(indice + 3);
                return resultado;
            }
            return cadena;
        }

        /// <summary>
        /// When Depurador is off, the message is dropped, and this method never hides the label.
        /// </summary>
        public static void SetError(Label lbError, string text)
        {
            if (Properties.Settings.Default.Depurador)
            {
                lbError.Visible = true;
                lbError.Text = text;
            }
        }

        /// <summary>
        /// An empty pathDef gives a message that names only the missing file and folder.
        /// </summary>
        public static void SetErrorImagePath(Label lbError, string path, string pathDef = "")
        {
            string texto = "No encontrada imagen " + Path.GetFileName(path) + " en " + Path.GetDirectoryName(path);

            if (pathDef != "")
            {
                texto += ". Reemplazada por " + Path.GetFileName(pathDef);
            }

            SetError(lbError, texto);
        }

        private static void ReplaceImage(PictureBox pb, string path)
        {
            Image old = pb.Image;
            pb.Image = new Bitmap(path);
            if (old != null) old.Dispose();
        }

        public static void SetImage(PictureBox pb, string path)
        {
            if (File.Exists(path))
            {
                ReplaceImage(pb, path);
                pb.Visible = true;
            }
            else
            {
                pb.Visible = false;
            }
        }

        /// <summary>
        /// pbs and pbs_s need at least as many boxes as ImagePathNames and ImageSchemeNames have
        /// entries. A missing file hides its box.
        /// </summary>
        public static void SetArray_Images(PictureBox[] pbs, PictureBox[] pbs_s)
        {
            for (int i = 0; i < ModuloPublico.OldElemento.ImagePathNames.Count; i++)
            {
                SetImage(pbs[i], ModuloPublico.OldElemento.ImagePathNames[i]);
            }

            for (int i = 0; i < ModuloPublico.OldElemento.ImageSchemeNames.Count; i++)
            {
                SetImage(pbs_s[i], ModuloPublico.OldElemento.ImageSchemeNames[i]);
            }
        }

        /// <summary>
        /// Unlike the two-argument overload, this one never changes Visible. If no candidate file
        /// exists, the box keeps its current image and only the error is reported.
        /// </summary>
        public static void SetImage(PictureBox pb, Label lbError, string path, string defPath = "")
        {
            if (File.Exists(path))
            {
                ReplaceImage(pb, path);
                return;
            }

            if (defPath != "" && File.Exists(defPath))
            {
                ReplaceImage(pb, defPath);
                SetErrorImagePath(lbError, path, defPath);
                return;
            }

            string auxPath = ReemplazarCadenaFinal(path);
            if (File.Exists(auxPath))
            {
                ReplaceImage(pb, auxPath);
                SetErrorImagePath(lbError, path, auxPath);
                return;
            }

            SetErrorImagePath(lbError, path);
        }
    }
}
