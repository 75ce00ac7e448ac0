// Stand-in for iText 7 (stubs/iText): iText.Layout document, canvas, elements and properties as
// the program calls them, handing on to iTextSharp.LGPLv2.Core (Paragraph, PdfPTable, Image).
using System.Collections.Generic;
using System.Linq;
using iText.Kernel.Colors;
using iText.Kernel.Font;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Kernel.Pdf.Canvas;
using iText.Kernel.Pdf.Canvas.Draw;
using iText.Layout.Borders;
using iText.Layout.Element;
using iText.Layout.Properties;
using ITS = iTextSharp.text;
using ITSP = iTextSharp.text.pdf;

namespace iText.Layout
{
    /// <summary>Flows elements onto the pages of a PdfDocument, top to bottom inside the margins.</summary>
    public class Document
    {
        private readonly PdfDocument pdf;

        public Document(PdfDocument pdfDoc, PageSize pageSize) : this(pdfDoc, pageSize, true)
        {
        }

        /// <summary>Without immediate flush, END_PAGE is raised for every page when the document closes.</summary>
        public Document(PdfDocument pdfDoc, PageSize pageSize, bool immediateFlush)
        {
            pdf = pdfDoc;
            pdf.Documento.SetPageSize(pageSize.ToITextSharp());
            pdf.Diferido = !immediateFlush;
        }

        public void SetMargins(float topMargin, float rightMargin, float bottomMargin, float leftMargin)
        {
            pdf.Documento.SetMargins(leftMargin, rightMargin, topMargin, bottomMargin);
        }

        public Document Add(IBlockElement element)
        {
            pdf.Abrir();
            pdf.Documento.Add(((IElementoNativo)element).Nativo());
            return this;
        }

        public Document Add(Image image)
        {
            pdf.Abrir();
            pdf.Documento.Add(image.Imagen);
            return this;
        }

        public Document Add(AreaBreak areaBreak)
        {
            pdf.Abrir();
            pdf.Documento.NewPage();
            return this;
        }

        /// <summary>Closes the PdfDocument too, which writes the file and closes its stream.</summary>
        public void Close() => pdf.Close();
    }

    /// <summary>Places content at given positions on a PdfCanvas; each call draws at once.</summary>
    public class Canvas
    {
        private readonly PdfCanvas pdfCanvas;
        private readonly Rectangle area;
        private PdfFont fuente;
        private float? tamaño;

        public Canvas(PdfCanvas pdfCanvas, Rectangle rootArea)
        {
            this.pdfCanvas = pdfCanvas;
            area = rootArea;
        }

        public Canvas SetFont(PdfFont font)
        {
            fuente = font;
            return this;
        }

        public Canvas SetFontSize(float fontSize)
        {
            tamaño = fontSize;
            return this;
        }

        /// <summary>An image without a fixed position goes to the top left of the canvas area.</summary>
        public Canvas Add(Image image)
        {
            ITS.Image imagen = image.Imagen;
            if (!image.PosicionFija)
                imagen.SetAbsolutePosition(0, area.GetTop() - imagen.ScaledHeight);
            pdfCanvas.Contenido.AddImage(imagen);
            return this;
        }

        /// <summary>One line of text whose anchor point, at the baseline, is (x, y).</summary>
        public Canvas ShowTextAligned(Paragraph p, float x, float y, TextAlignment? textAlign)
        {
            ITSP.ColumnText.ShowTextAligned(pdfCanvas.Contenido, (int?)textAlign ?? ITS.Element.ALIGN_LEFT,
                new ITS.Phrase(p.Texto, p.Fuente(fuente, tamaño)), x, y, 0);
            return this;
        }

        public Canvas ShowTextAligned(string text, float x, float y, TextAlignment? textAlign)
        {
            return ShowTextAligned(new Paragraph(text), x, y, textAlign);
        }

        /// <summary>Everything is already drawn; nothing is pending.</summary>
        public void Close()
        {
        }
    }
}

namespace iText.Layout.Element
{
    public interface IBlockElement
    {
    }

    /// <summary>Turns a block element into the iTextSharp element that does its work.</summary>
    internal interface IElementoNativo
    {
        ITS.IElement Nativo();
    }

    /// <summary>Text in Helvetica 12 unless a font or size is set, left-aligned unless set.</summary>
    public class Paragraph : IBlockElement, IElementoNativo
    {
        internal readonly string Texto;
        private PdfFont fuente;
        private float? tamaño;
        private TextAlignment? alineacion;

        public Paragraph(string text)
        {
            Texto = text;
        }

        public Paragraph SetFont(PdfFont font)
        {
            fuente = font;
            return this;
        }

        public Paragraph SetFontSize(float fontSize)
        {
            tamaño = fontSize;
            return this;
        }

        public Paragraph SetTextAlignment(TextAlignment? alignment)
        {
            alineacion = alignment;
            return this;
        }

        /// <summary>Its own font and size, else the given ones, else Helvetica 12.</summary>
        internal ITS.Font Fuente(PdfFont fuentePorDefecto, float? tamañoPorDefecto)
        {
            PdfFont f = fuente ?? fuentePorDefecto ?? PdfFontFactory.CreateFont(iText.IO.Font.Constants.StandardFonts.HELVETICA);
            return new ITS.Font(f.Fuente, tamaño ?? tamañoPorDefecto ?? 12f);
        }

        ITS.IElement IElementoNativo.Nativo()
        {
            ITS.Paragraph parrafo = new ITS.Paragraph(Texto, Fuente(null, null));
            if (alineacion != null)
                parrafo.Alignment = (int)alineacion;
            return parrafo;
        }
    }

    /// <summary>
    /// Cells fill the rows left to right, a new row after every column count. Header cells come
    /// first and repeat at the top of each page the table runs onto.
    /// </summary>
    public class Table : IBlockElement, IElementoNativo
    {
        private readonly float[] anchos;
        private readonly List<Cell> cabecera = [];
        private readonly List<Cell> cuerpo = [];
        private UnitValue ancho;
        private HorizontalAlignment? alineacion;

        public Table(UnitValue[] columnWidths)
        {
            anchos = columnWidths.Select(v => v.Valor).ToArray();
        }

        public Table SetWidth(UnitValue width)
        {
            ancho = width;
            return this;
        }

        public Table UseAllAvailableWidth() => SetWidth(UnitValue.CreatePercentValue(100f));

        public Table SetHorizontalAlignment(HorizontalAlignment? horizontalAlignment)
        {
            alineacion = horizontalAlignment;
            return this;
        }

        public Table AddHeaderCell(Cell headerCell)
        {
            cabecera.Add(headerCell);
            return this;
        }

        public Table AddCell(Cell cell)
        {
            cuerpo.Add(cell);
            return this;
        }

        /// <summary>Rows of the body; header rows are not counted.</summary>
        public int GetNumberOfRows() => (cuerpo.Count + anchos.Length - 1) / anchos.Length;

        ITS.IElement IElementoNativo.Nativo()
        {
            ITSP.PdfPTable tabla = new ITSP.PdfPTable(anchos);
            if (ancho != null && ancho.EsPorcentaje)
                tabla.WidthPercentage = ancho.Valor;
            else if (ancho != null)
            {
                tabla.TotalWidth = ancho.Valor;
                tabla.LockedWidth = true;
            }
            if (alineacion != null)
                tabla.HorizontalAlignment = (int)alineacion;
            // iTextSharp leaves out a table made only of header rows, so the header repeats
            // only when there are body rows.
            if (cuerpo.Count > 0)
                tabla.HeaderRows = (cabecera.Count + anchos.Length - 1) / anchos.Length;
            foreach (Cell celda in cabecera.Concat(cuerpo))
                tabla.AddCell(celda.Nativo());
            tabla.CompleteRow();
            return tabla;
        }
    }

    public class Cell
    {
        private readonly List<IBlockElement> contenido = [];
        private Color fondo;

        public Cell Add(IBlockElement element)
        {
            contenido.Add(element);
            return this;
        }

        public Cell SetBackgroundColor(Color backgroundColor)
        {
            fondo = backgroundColor;
            return this;
        }

        internal ITSP.PdfPCell Nativo()
        {
            ITSP.PdfPCell celda = new ITSP.PdfPCell();
            foreach (IBlockElement elemento in contenido)
                celda.AddElement(((IElementoNativo)elemento).Nativo());
            if (fondo != null)
                celda.BackgroundColor = fondo.Nativo;
            return celda;
        }
    }

    /// <summary>A picture at its own size in points (one per pixel) until scaled.</summary>
    public class Image
    {
        // A copy of the shared picture, so scaling and placing one Image leaves the others alone;
        // iTextSharp still writes the picture data once.
        internal readonly ITS.Image Imagen;
        internal bool PosicionFija;

        public Image(iText.IO.Image.ImageData img)
        {
            Imagen = ITS.Image.GetInstance(img.Imagen);
        }

        public Image ScaleToFit(float fitWidth, float fitHeight)
        {
            Imagen.ScaleToFit(fitWidth, fitHeight);
            return this;
        }

        public Image SetBorder(Border border)
        {
            border.Aplicar(Imagen);
            return this;
        }

        public Image SetFixedPosition(float left, float bottom)
        {
            Imagen.SetAbsolutePosition(left, bottom);
            PosicionFija = true;
            return this;
        }

        public Image SetHorizontalAlignment(HorizontalAlignment? horizontalAlignment)
        {
            Imagen.Alignment = (int?)horizontalAlignment ?? ITS.Element.ALIGN_LEFT;
            return this;
        }

        public float GetImageWidth() => Imagen.Width;

        public float GetImageHeight() => Imagen.Height;
    }

    /// <summary>Ends the current page; what follows starts on a new one (NEXT_PAGE, the only kind).</summary>
    public class AreaBreak
    {
        public AreaBreak(AreaBreakType? areaBreakType)
        {
        }
    }

    /// <summary>A horizontal rule across the text area, on a line of its own.</summary>
    public class LineSeparator : IBlockElement, IElementoNativo
    {
        private readonly SolidLine linea;

        public LineSeparator(SolidLine lineDrawer)
        {
            linea = lineDrawer;
        }

        ITS.IElement IElementoNativo.Nativo() => new ITS.Paragraph(new ITS.Chunk(linea.Separador()));
    }
}

namespace iText.Layout.Properties
{
    public enum TextAlignment
    {
        CENTER = ITS.Element.ALIGN_CENTER,
        RIGHT = ITS.Element.ALIGN_RIGHT,
    }

    public enum HorizontalAlignment
    {
        CENTER = ITS.Element.ALIGN_CENTER,
    }

    public enum AreaBreakType
    {
        NEXT_PAGE,
    }

    /// <summary>A width in percent or in points.</summary>
    public class UnitValue
    {
        internal readonly bool EsPorcentaje;
        internal readonly float Valor;

        private UnitValue(bool esPorcentaje, float valor)
        {
            EsPorcentaje = esPorcentaje;
            Valor = valor;
        }

        public static UnitValue CreatePercentValue(float value) => new UnitValue(true, value);

        /// <summary>The widths as shares of their sum, in percent.</summary>
        public static UnitValue[] CreatePercentArray(float[] values)
        {
            float suma = values.Sum();
            return values.Select(v => CreatePercentValue(v * 100f / suma)).ToArray();
        }

        public static UnitValue[] CreatePercentArray(int columnsNumber)
        {
            return CreatePercentArray(Enumerable.Repeat(1f, columnsNumber).ToArray());
        }
    }
}

namespace iText.Layout.Borders
{
    public abstract class Border
    {
        internal abstract void Aplicar(ITS.Rectangle rectangulo);
    }

    /// <summary>A plain line of the given colour and width all round.</summary>
    public class SolidBorder : Border
    {
        private readonly Color color;
        private readonly float ancho;

        public SolidBorder(Color color, float width)
        {
            this.color = color;
            ancho = width;
        }

        internal override void Aplicar(ITS.Rectangle rectangulo)
        {
            rectangulo.Border = ITS.Rectangle.BOX;
            rectangulo.BorderWidth = ancho;
            rectangulo.BorderColor = color.Nativo;
        }
    }
}
