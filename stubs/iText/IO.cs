// Stand-in for iText 7 (stubs/iText): the iText.IO types the program calls, handing on to
// iTextSharp.LGPLv2.Core.
using System.IO;
using ITS = iTextSharp.text;
using ITSP = iTextSharp.text.pdf;

namespace iText.IO.Image
{
    /// <summary>Decoded picture, shared by every layout Image made from it.</summary>
    public class ImageData
    {
        internal readonly ITS.Image Imagen;

        internal ImageData(ITS.Image imagen)
        {
            Imagen = imagen;
        }
    }

    public static class ImageDataFactory
    {
        // The file is read here, so a missing file throws at once, as the callers expect.
        public static ImageData Create(string filename)
        {
            return Create(File.ReadAllBytes(filename));
        }

        public static ImageData Create(byte[] bytes)
        {
            return new ImageData(ITS.Image.GetInstance(bytes));
        }
    }
}

namespace iText.IO.Font
{
    /// <summary>Loads the standard (not embedded) fonts, in WinAnsi so Spanish accents print.</summary>
    internal static class FontProgramFactory
    {
        internal static ITSP.BaseFont CreateFont(string nombre)
        {
            return ITSP.BaseFont.CreateFont(nombre, ITSP.BaseFont.CP1252, ITSP.BaseFont.NOT_EMBEDDED);
        }
    }
}

namespace iText.IO.Font.Constants
{
    public static class StandardFonts
    {
        public const string HELVETICA = ITSP.BaseFont.HELVETICA;
        public const string HELVETICA_BOLD = ITSP.BaseFont.HELVETICA_BOLD;
    }
}
