// Stand-in for iText 7 (stubs/iText): the small iText.Kernel types the program calls (geometry,
// fonts, colours, events, form XObject), handing on to iTextSharp.LGPLv2.Core.
using iText.Kernel.Pdf;
using ITS = iTextSharp.text;
using ITSP = iTextSharp.text.pdf;

namespace iText.Kernel.Geom
{
    public class Rectangle
    {
        private readonly float x;
        private float y;
        private readonly float width;
        private readonly float height;

        public Rectangle(float width, float height) : this(0, 0, width, height)
        {
        }

        internal Rectangle(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public float GetWidth() => width;

        public float GetTop() => y + height;

        public float GetBottom() => y;

        public Rectangle MoveDown(float move)
        {
            y -= move;
            return this;
        }

        internal ITS.Rectangle ToITextSharp() => new ITS.Rectangle(x, y, x + width, y + height);
    }

    public class PageSize : Rectangle
    {
        public static readonly PageSize A4 = new PageSize(ITS.PageSize.A4.Width, ITS.PageSize.A4.Height);

        internal PageSize(float width, float height) : base(width, height)
        {
        }
    }
}

namespace iText.Kernel.Font
{
    public class PdfFont
    {
        internal readonly ITSP.BaseFont Fuente;

        internal PdfFont(ITSP.BaseFont fuente)
        {
            Fuente = fuente;
        }
    }

    public static class PdfFontFactory
    {
        /// <summary>Takes a standard font name, such as "Helvetica" or "Helvetica-Bold".</summary>
        public static PdfFont CreateFont(string fontProgram)
        {
            return new PdfFont(iText.IO.Font.FontProgramFactory.CreateFont(fontProgram));
        }
    }
}

namespace iText.Kernel.Colors
{
    public abstract class Color
    {
        internal readonly ITS.BaseColor Nativo;

        private protected Color(ITS.BaseColor nativo)
        {
            Nativo = nativo;
        }
    }

    public class DeviceRgb : Color
    {
        public DeviceRgb(int r, int g, int b) : base(new ITS.BaseColor(r, g, b))
        {
        }
    }

    public static class ColorConstants
    {
        public static readonly Color BLACK = new DeviceRgb(0, 0, 0);
    }
}

namespace iText.Kernel.Events
{
    public abstract class Event
    {
        internal readonly string Tipo;

        private protected Event(string tipo)
        {
            Tipo = tipo;
        }
    }

    public interface IEventHandler
    {
        void HandleEvent(Event @event);
    }

    /// <summary>
    /// Raised by PdfDocument from iTextSharp's page events: START_PAGE when a page begins,
    /// END_PAGE when it is finished, before the next one starts or the document closes.
    /// </summary>
    public class PdfDocumentEvent : Event
    {
        public const string START_PAGE = "StartPdfPage";
        public const string END_PAGE = "EndPdfPage";

        private readonly PdfDocument documento;
        private readonly PdfPage pagina;

        internal PdfDocumentEvent(string tipo, PdfDocument documento, PdfPage pagina) : base(tipo)
        {
            this.documento = documento;
            this.pagina = pagina;
        }

        public PdfDocument GetDocument() => documento;

        public PdfPage GetPage() => pagina;
    }
}

namespace iText.Kernel.Pdf.Xobject
{
    /// <summary>
    /// A box drawn on pages now and filled in later: an iTextSharp PdfTemplate, whose content is
    /// only written out when the document closes.
    /// </summary>
    public class PdfFormXObject
    {
        private readonly iText.Kernel.Geom.Rectangle caja;
        private ITSP.PdfTemplate plantilla;

        public PdfFormXObject(iText.Kernel.Geom.Rectangle bBox)
        {
            caja = bBox;
        }

        // The template needs a content byte of the document to be created from, so it is made
        // the first time it is drawn or drawn into.
        internal ITSP.PdfTemplate Plantilla(ITSP.PdfContentByte contenido)
        {
            return plantilla ??= contenido.CreateTemplate(caja.GetWidth(), caja.GetTop() - caja.GetBottom());
        }
    }
}
