/*
 * Loads the photo and schematics of a new model (VL) into a sizing form: the photo in pb1, the
 * supply schematic (or the plain one) in pb2 and the return schematic in pb3. Only the photo stays
 * visible; the schematic button and the Impulsión/Retorno choice show the others. The next-photo
 * button appears when the model has more photos (-f2.jpg, ...).
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Tortavel.Models;

namespace Tortavel.Classes
{
    public static class VLFormCommon
    {
        public static void VLLoadImages(NewElemento elemento, GroupBox gbEsquema, PictureBox pb1, PictureBox pb2, PictureBox pb3, Button nextPhotoBtn, ref int currentPhoto)
        {
            Dictionary<string, string> paths = ModuloPublico.VLGetImagePaths(elemento);
            currentPhoto = 1;

            GUICommon.SetImage(pb1, paths["foto"]);
            GUICommon.SetImage(pb2, File.Exists(paths["impulsion"]) ? paths["impulsion"] : paths["esquema"]);
            GUICommon.SetImage(pb3, paths["retorno"]);

            // particular 1 hace que "Ver esquema" ofrezca Impulsión/Retorno (Seleccion.btnEsquema_Click).
            ModuloPublico.particular = File.Exists(paths["retorno"]) ? 1 : 0;
            gbEsquema.Visible = false;
            pb1.Visible = true;
            pb2.Visible = false;
            pb3.Visible = false;
            nextPhotoBtn.Visible = paths.ContainsKey("foto2");
        }
    }
}
