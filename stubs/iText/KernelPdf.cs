// Stand-in for iText 7 (stubs/iText): iText.Kernel.Pdf writer, document, pages and canvas as the
// program calls them, handing on to iTextSharp.LGPLv2.Core (Document, PdfWriter, PdfContentByte).
using System;
using System.Collections.Generic;
using System.IO;
using iText.Kernel.Events;
using iText.Kernel.Font;
using iText.Kernel.Pdf.Xobject;
using ITS = iTextSharp.text;
using ITSP = iTextSharp.text.pdf;

namespace iText.Kernel.Pdf
{
    /// <summary>The output stream; a file path is created (or overwritten) at once.</summary>
    public class PdfWriter : IDisposable
    {
        internal readonly Stream Salida;

        public PdfWriter(string filename) : this(new FileStream(filename, FileMode.Create))
        {
        }

        public PdfWriter(Stream os)
        {
            Salida = os;
        }

        public void Close() => Salida.Close();

        public void Dispose() => Close();
    }

    /// <summary>
    /// Holds the iTextSharp document and writer. iTextSharp fixes page size and margins when the
    /// document opens, so it is opened only when the layout Document adds its first content.
    /// </summary>
    public class PdfDocument : IDisposable
    {
        internal readonly ITS.Document Documento = new ITS.Document();
        internal readonly ITSP.PdfWriter Escritor;
        private readonly List<KeyValuePair<string, IEventHandler>> manejadores = [];
        private bool abierto;
        private bool cerrado;
        /// <summary>Set when END_PAGE waits for the close; each page keeps a layer drawn then.</summary>
        internal bool Diferido;
        private readonly List<ITSP.PdfTemplate> capasFinales = [];

        public PdfDocument(PdfWriter writer)
        {
            Escritor = ITSP.PdfWriter.GetInstance(Documento, writer.Salida);
            // An image that no longer fits moves to the next page and what follows comes after it.
            Escritor.StrictImageSequence = true;
            Escritor.PageEvent = new EventosPagina(this);
        }

        public void AddEventHandler(string type, IEventHandler handler)
        {
            manejadores.Add(new KeyValuePair<string, IEventHandler>(type, handler));
        }

        public PdfDocumentInfo GetDocumentInfo() => new PdfDocumentInfo(Documento);

        public int GetPageNumber(PdfPage page) => page.Numero;

        /// <summary>Pages so far, the current one included; all of them once END_PAGE waits for the close.</summary>
        public int GetNumberOfPages() => cerrado && Diferido ? capasFinales.Count : Escritor.PageNumber;

        public void Close()
        {
            if (cerrado)
                return;
            cerrado = true;
            Abrir();
            Documento.Close();
        }

        public void Dispose() => Close();

        internal void Abrir()
        {
            if (abierto)
                return;
            abierto = true;
            Documento.Open();
        }

        private void Lanzar(string tipo, PdfPage pagina)
        {
            PdfDocumentEvent evento = new PdfDocumentEvent(tipo, this, pagina);
            foreach (KeyValuePair<string, IEventHandler> manejador in manejadores)
                if (manejador.Key == evento.Tipo)
                    manejador.Value.HandleEvent(evento);
        }

        private class EventosPagina : ITSP.PdfPageEventHelper
        {
            private readonly PdfDocument pdf;

            public EventosPagina(PdfDocument pdf)
            {
                this.pdf = pdf;
            }

            public override void OnStartPage(ITSP.PdfWriter writer, ITS.Document document) => pdf.Lanzar(PdfDocumentEvent.START_PAGE, new PdfPage(pdf, writer.PageNumber));

            public override void OnEndPage(ITSP.PdfWriter writer, ITS.Document document)
            {
                if (!pdf.Diferido)
                {
                    pdf.Lanzar(PdfDocumentEvent.END_PAGE, new PdfPage(pdf, writer.PageNumber));
                    return;
                }
                ITSP.PdfTemplate capa = writer.DirectContent.CreateTemplate(document.PageSize.Width, document.PageSize.Height);
                writer.DirectContent.AddTemplate(capa, 0, 0);
                pdf.capasFinales.Add(capa);
            }

            public override void OnCloseDocument(ITSP.PdfWriter writer, ITS.Document document)
            {
                for (int i = 0; i < pdf.capasFinales.Count; i++)
                    pdf.Lanzar(PdfDocumentEvent.END_PAGE, new PdfPage(pdf, i + 1, pdf.capasFinales[i]));
            }
        }
    }

    /// <summary>Title and author go into the iTextSharp document before it opens.</summary>
    public class PdfDocumentInfo
    {
        private readonly ITS.Document documento;

        internal PdfDocumentInfo(ITS.Document documento)
        {
            this.documento = documento;
        }

        public PdfDocumentInfo SetTitle(string title)
        {
            documento.AddTitle(title);
            return this;
        }

        public PdfDocumentInfo SetAuthor(string author)
        {
            documento.AddAuthor(author);
            return this;
        }
    }

    /// <summary>The page iTextSharp is writing when an event is raised.</summary>
    public class PdfPage
    {
        internal readonly PdfDocument Documento;
        internal readonly int Numero;
        /// <summary>Where a PdfCanvas on this page draws: the page's layer once it has ended, else the writer's DirectContent.</summary>
        internal readonly ITSP.PdfContentByte Contenido;

        internal PdfPage(PdfDocument documento, int numero, ITSP.PdfContentByte contenido = null)
        {
            Documento = documento;
            Numero = numero;
            Contenido = contenido ?? documento.Escritor.DirectContent;
        }

        public iText.Kernel.Geom.Rectangle GetPageSize()
        {
            ITS.Rectangle tamaño = Documento.Documento.PageSize;
            return new iText.Kernel.Geom.Rectangle(tamaño.Left, tamaño.Bottom, tamaño.Width, tamaño.Height);
        }

        /// <summary>Content painted under the page's own content: iTextSharp's DirectContentUnder.</summary>
        public PdfStream NewContentStreamBefore() => new PdfStream(Documento.Escritor.DirectContentUnder);

        public PdfResources GetResources() => new PdfResources(this);
    }

    public class PdfStream
    {
        internal readonly ITSP.PdfContentByte Contenido;

        internal PdfStream(ITSP.PdfContentByte contenido)
        {
            Contenido = contenido;
        }
    }

    /// <summary>
    /// The resources of a page. iTextSharp registers fonts and images with the page through its
    /// content bytes, so nothing is handed on from here.
    /// </summary>
    public class PdfResources
    {
        internal readonly PdfPage Pagina;

        internal PdfResources(PdfPage pagina)
        {
            Pagina = pagina;
        }
    }
}

namespace iText.Kernel.Pdf.Canvas
{
    /// <summary>Low-level drawing on a page or a form XObject, through an iTextSharp PdfContentByte.</summary>
    public class PdfCanvas
    {
        private ITSP.PdfContentByte contenido;

        /// <summary>Draws over the page's content (iTextSharp's DirectContent, or the page's layer).</summary>
        public PdfCanvas(PdfPage page) : this(page.Contenido)
        {
        }

        public PdfCanvas(PdfStream contentStream, PdfResources resources, PdfDocument document) : this(contentStream.Contenido)
        {
        }

        public PdfCanvas(PdfFormXObject xObj, PdfDocument document) : this(xObj.Plantilla(document.Escritor.DirectContent))
        {
        }

        private PdfCanvas(ITSP.PdfContentByte contenido)
        {
            this.contenido = contenido;
        }

        internal ITSP.PdfContentByte Contenido => contenido;

        public PdfCanvas BeginText()
        {
            contenido.BeginText();
            return this;
        }

        public PdfCanvas SetFontAndSize(PdfFont font, float size)
        {
            contenido.SetFontAndSize(font.Fuente, size);
            return this;
        }

        public PdfCanvas MoveText(double x, double y)
        {
            contenido.MoveText((float)x, (float)y);
            return this;
        }

        public PdfCanvas ShowText(string text)
        {
            contenido.ShowText(text);
            return this;
        }

        public PdfCanvas EndText()
        {
            contenido.EndText();
            return this;
        }

        public PdfCanvas AddXObjectAt(PdfFormXObject xObject, float x, float y)
        {
            contenido.AddTemplate(xObject.Plantilla(contenido), x, y);
            return this;
        }

        /// <summary>What was drawn stays on the page; this canvas lets go of it.</summary>
        public void Release()
        {
            contenido = null;
        }
    }
}

namespace iText.Kernel.Pdf.Canvas.Draw
{
    /// <summary>A solid black line one point wide, the full width of the text area.</summary>
    public class SolidLine
    {
        internal ITSP.draw.LineSeparator Separador() => new ITSP.draw.LineSeparator(1f, 100f, null, ITS.Element.ALIGN_CENTER, 0f);
    }
}
