/*
 * Stamps a company header, the logo and a "Página N de M" footer onto each PDF page as iText
 * raises the page event this handler is registered for. HandleEvent opens a canvas on the current
 * page and calls AddHeader, then AddFooter. The total M is one form XObject shared by every page.
 * The caller must therefore run WriteTotal once, after all pages have been added, to write the
 * count into it.
 */
using iText.IO.Image;
using iText.Kernel.Events;
using iText.Kernel.Font;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Kernel.Pdf.Canvas;
using iText.Kernel.Pdf.Xobject;
using iText.Layout;
using iText.Layout.Element;
using System;

namespace Tortavel
{
    class CabeceraPDF : IEventHandler
    {
        private string nEmpresa;
        private string dirEmpresa;
        private string poblacion;
        private string telefono;
        private string email;
        private string refa;
        private string CP;
        private PdfFont fuente;
        private ImageData imagenLogo;
        private PdfFormXObject placeholder;

        public CabeceraPDF(string nEmpresa, string dirEmpresa, string poblacion, string CP, string telefono, string email,
            string refa, PdfFont fuente)
        {
            this.nEmpresa = nEmpresa;
            this.dirEmpresa = dirEmpresa;
            this.poblacion = poblacion;
            this.CP = CP;
            this.telefono = telefono;
            this.email = email;
            this.refa = refa;
            this.fuente = fuente;
            // The image is loaded from a fixed disk path once per handler, so every page reuses
            // the same image data.
            this.imagenLogo = ImageDataFactory.Create(System.IO.Path.Combine(Constantes.MainPath, "Logo", "DIRULOGO.PNG"));
        }

        public void HandleEvent(iText.Kernel.Events.Event @event)
        {
            // This assumes the handler is registered only for document events; any other event
            // type makes the cast throw.
            PdfDocumentEvent docEvent = (PdfDocumentEvent)@event;
            PdfDocument pdfDoc = docEvent.GetDocument();
            PdfPage page = docEvent.GetPage();

            PdfCanvas canvas = new PdfCanvas(page);

            AddHeader(canvas, pdfDoc, page);
            AddFooter(canvas, pdfDoc, page);
        }

        private void AddHeader(PdfCanvas canvas, PdfDocument pdfDoc, PdfPage page)
        {
            float x = page.GetPageSize().GetWidth() / 2; // Centro horizontal de la página
            float y = page.GetPageSize().GetTop() - 36; // Espaciado del borde superior

            // The text starts 200 points left of the page centre and each line steps 10 points
            // down. On an A4 page, 595 points wide, it begins at x 97.5 and the six lines run from
            // top−36 down to top−86.
            canvas.BeginText()
                .SetFontAndSize(fuente, 9)
                .MoveText(x - 200, y)
                .ShowText("Empresa: " + nEmpresa)
                .MoveText(0, -10)
                .ShowText("Dirección: " + dirEmpresa)
                .MoveText(0, -10)
                .ShowText("Población: " + poblacion + "  CP: " + CP)
                .MoveText(0, -10)
                .ShowText("Teléfono: " + telefono)
                .MoveText(0, -10)
                .ShowText("Email: " + email)
                .MoveText(0, -10)
                .ShowText("Referente a: " + refa)
                .EndText();

            // Añadir el logo en la esquina superior derecha
            Image logo = new Image(imagenLogo);
            logo.ScaleToFit(100, 100);
            // ScaleToFit keeps the image's proportions inside a 100×100 box, and SetFixedPosition
            // sets its lower-left corner. The logo therefore starts 120 points from the right
            // edge, with its bottom 100 points below the top.
            logo.SetFixedPosition(page.GetPageSize().GetWidth() - 120, page.GetPageSize().GetTop() - 100); // Ajuste para que no se salga de la pantalla

            new Canvas(canvas, page.GetPageSize()).Add(logo);
        }

        private void AddFooter(PdfCanvas canvas, PdfDocument pdfDoc, PdfPage page)
        {
            int pageNumber = pdfDoc.GetPageNumber(page);
            float footerY = page.GetPageSize().GetBottom() + 30; // Espaciado del borde inferior
            canvas.BeginText()
                .SetFontAndSize(fuente, 9)
                .MoveText(page.GetPageSize().GetWidth() - 100, footerY) // Ajuste para que no se salga de la pantalla
                .ShowText(String.Format("Página {0} de ", pageNumber))
                .EndText();

            // Hueco para el total de páginas
            if (placeholder == null)
            {
                placeholder = new PdfFormXObject(new Rectangle(50, 12));
            }
            // The placeholder is a 50×12 box on the same baseline, 50 points right of where the
            // text starts, so the total must fit inside that box.
            canvas.AddXObjectAt(placeholder, page.GetPageSize().GetWidth() - 50, footerY);
        }

        public void WriteTotal(PdfDocument pdfDoc)
        {
            // Drawing into the shared placeholder updates the total on every page at once. Because
            // the placeholder is only created in AddFooter, at least one page must have been
            // handled before this is called.
            PdfCanvas canvas = new PdfCanvas(placeholder, pdfDoc);
            canvas.BeginText()
                .SetFontAndSize(fuente, 9)
                .MoveText(0, 0)
                .ShowText(pdfDoc.GetNumberOfPages().ToString())
                .EndText();
        }
    }
}
