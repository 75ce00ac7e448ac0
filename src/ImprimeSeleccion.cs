/*
 * Turns the dialog's client fields, the selected element's name and description, and a grid's rows
 * into an A4 PDF, then opens it. The print button writes the file to a fixed path. It adds the
 * paragraphs in order, then a table: the first two grid rows become header cells and the remaining
 * rows become body cells. Two nested handlers hook page events on the same PdfDocument: one draws
 * the logo when each page starts, the other writes the page number when each page ends. After the
 * viewer is launched and the user confirms, the file is deleted unless still in use, and the dialog closes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using iText.IO.Font;
using iText.IO.Font.Constants;
using iText.Kernel.Pdf;
using iText.Kernel.Colors;
using iText.Kernel.Font;
using iText.Kernel.Pdf.Canvas.Draw;
using iText.Layout;
using iText.Layout.Element;
using iText.Layout.Properties;
using iText.Kernel.Events;
using iText.Kernel.Pdf.Canvas;
using iText.Kernel.Geom;
using iText.IO.Image;

namespace Tortavel
{
    public partial class ImprimeSeleccion : Form
    {
        private string caudal;
        /// <summary>
        /// Grid supplied by the caller. Its column count sets the table's width split, and its
        /// first two rows are read as headers, so it needs at least two rows for a table to be
        /// printed.
        /// </summary>
        private DataGridView gridDatos;

        public ImprimeSeleccion(string caudal, DataGridView gridDatos)
        {
            InitializeComponent();
            this.caudal = caudal;
            this.gridDatos = gridDatos;
            FuncionesGenerales.centrarFormulario(this);
        }

        /// <summary>
        /// Turns Enter into Tab, so pressing Enter moves through the text boxes in TabIndex order.
        /// The key is still passed on to the base handler afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnBorrar_Click(object sender, EventArgs e)
        {
            this.tbEmpresa.Clear();
            this.tbDireccion.Clear();
            this.tbPoblacion.Clear();
            this.tbCP.Clear();
            this.tbTelefono.Clear();
            this.tbFax.Clear();
            this.tbEmail.Clear();
            this.tbReferente.Clear();
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            try
            {
                string output = Constantes.PathFilePrint;
                string directorio = Constantes.PathDirectoryPrint;
                // The folder is created first because PdfWriter opens the output file straight
                // away and would fail if the folder were missing.
                if (!Directory.Exists(directorio))
                {
                    Directory.CreateDirectory(directorio);
                }

                // Writer and PDF are disposed when the block ends, so the file is finished and
                // released before it is opened below. If an exception is thrown inside, they are
                // still disposed before the catch runs.
                using (PdfWriter writer = new PdfWriter(output))
                using (var pdf = new PdfDocument(writer))
                {
                    Document document = new Document(pdf, PageSize.A4, false);
                    document.SetMargins(80, 40, 100, 40); // Ajusta márgenes para dejar espacio suficiente para encabezado y pie

                    // Fuentes
                    PdfFont font = PdfFontFactory.CreateFont("Helvetica");
                    PdfFont fontBold = PdfFontFactory.CreateFont("Helvetica-Bold");

                    // Registrar manejadores de eventos
                    pdf.AddEventHandler(PdfDocumentEvent.START_PAGE, new HeaderEventHandler());
                    pdf.AddEventHandler(PdfDocumentEvent.END_PAGE, new FooterEventHandler());

                    //datos empresa
                    document.Add(new Paragraph("Empresa: " + tbEmpresa.Text).SetFont(fontBold));
                    document.Add(new Paragraph("Dirección: " + tbDireccion.Text).SetFont(font));
                    document.Add(new Paragraph("Población: " + tbPoblacion.Text + "  CP: " + tbCP.Text).SetFont(font));
                    document.Add(new Paragraph("Teléfono: " + tbTelefono.Text).SetFont(font));
                    document.Add(new Paragraph("Email: " + tbEmail.Text).SetFont(font));
                    document.Add(new Paragraph("Referente a: " + tbReferente.Text).SetFont(font));
                    document.Add(new LineSeparator(new SolidLine()));
                    document.Add(new Paragraph(ModuloPublico.ProxyElemento.NombreCompletoLargo).SetFont(fontBold));
                    document.Add(new Paragraph(ModuloPublico.ProxyElemento.Descripcion).SetFont(font));
                    document.Add(new Paragraph("\n")); // Espacio

                    // Crear tabla con el número de columnas del DataGridView
                    float[] columnWidths = new float[gridDatos.Columns.Count];
                    for (int i = 0; i < columnWidths.Length; i++)
                    {
                        columnWidths[i] = 100f / gridDatos.Columns.Count; // Distribuir el ancho de manera equitativa
                    }

                    Table table = new Table(UnitValue.CreatePercentArray(columnWidths));
                    table.SetWidth(UnitValue.CreatePercentValue(100));

                    // Verificar si hay al menos 2 filas (la primera y la segunda)
                    if (gridDatos.Rows.Count >= 2)
                    {
                        // Los dos primeros registros son encabezados
                        for (int rowIndex = 0; rowIndex < 2; rowIndex++)
                        {
                            foreach (DataGridViewCell cell in gridDatos.Rows[rowIndex].Cells)
                            {
                                // Null cell values print as empty text instead of failing on
                                // ToString.
                                string cellValue = cell.Value != null ? cell.Value.ToString() : "";
                                Cell headerCell = new Cell()
                                    .Add(new Paragraph(cellValue).SetFont(fontBold).SetTextAlignment(TextAlignment.CENTER))
                                    .SetBackgroundColor(new DeviceRgb(200, 200, 200));
                                table.AddHeaderCell(headerCell);
                            }
                        }

                        // Agregar celdas de datos (excluyendo encabezados y fila nueva)
                        for (int rowIndex = 2; rowIndex < gridDatos.Rows.Count; rowIndex++)
                        {
                            DataGridViewRow row = gridDatos.Rows[rowIndex];
                            if (!row.IsNewRow)
                            {
                                foreach (DataGridViewCell cell in row.Cells)
                                {
                                    string cellValue = cell.Value != null ? cell.Value.ToString() : "";
                                    Cell dataCell = new Cell()
                                        .Add(new Paragraph(cellValue).SetFont(font).SetTextAlignment(TextAlignment.CENTER));
                                    table.AddCell(dataCell);
                                }
                            }
                        }

                        // Agregar tabla al documento
                        if (table.GetNumberOfRows() > 0) // Solo agregar la tabla si hay filas
                        {
                            document.Add(table);
                        }
                    }
                    else
                    {
                        MessageBox.Show("No hay suficientes filas para definir el encabezado y los datos.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    document.Close();
                }

                // Mostrar mensaje de confirmación
                System.Diagnostics.Process.Start(output);
                if (MessageBox.Show("Se ha generado la impresión.", "Impresión", MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    try
                    {
                        File.Delete(output); // Opcional, borrar el archivo temporal si ya no se necesita
                    }
                    catch (IOException)
                    {
                    }
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error en la impresión.\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Evento para añadir imagen al encabezado
        class HeaderEventHandler : IEventHandler
        {
            /// <summary>
            /// Runs on START_PAGE for every page and draws the logo onto that page's content.
            /// </summary>
            public void HandleEvent(Event currentEvent)
            {
                PdfDocumentEvent docEvent = (PdfDocumentEvent)currentEvent;
                PdfDocument pdfDoc = docEvent.GetDocument();
                PdfPage page = docEvent.GetPage();
                Rectangle pageSize = page.GetPageSize();

                try
                {
                    // Cargar la imagen
                    Image img = new Image(ImageDataFactory.Create(System.IO.Path.Combine(Constantes.MainPath, "Logo", "DIRULOGO.PNG")));

                    // Ajustar tamaño para ocupar máximo 15% del ancho de la página
                    float scaleFactor = pageSize.GetWidth() * 0.15f / 1000f; // Factor de escala
                    float newWidth = 1000f * scaleFactor;
                    float newHeight = 490f * scaleFactor;
                    img.ScaleToFit(newWidth, newHeight);
                    // Posicionar la imagen en la esquina superior derecha
                    float imgX = pageSize.GetWidth() - newWidth - 40;
                    float imgY = pageSize.GetTop() - newHeight - 10;
                    img.SetFixedPosition(imgX, imgY);

                    // Agregar la imagen al canvas
                    PdfCanvas pdfCanvas = new PdfCanvas(page);
                    Canvas canvas = new Canvas(pdfCanvas, pageSize);
                    canvas.Add(img);

                    // Dejar espacio para el contenido debajo de la imagen
                    float extraSpace = newHeight + 20; // Espacio adicional debajo de la imagen
                    pageSize.MoveDown(extraSpace); // Ajustar el espacio para el contenido
                }
                catch (Exception ex)
                {
                    // A logo that can't be loaded only shows this box, once per page; the page and
                    // the rest of the document are still produced.
                    MessageBox.Show("Error al cargar la imagen: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        // Evento para añadir el número de página en el pie
        class FooterEventHandler : IEventHandler
        {
            public void HandleEvent(Event currentEvent)
            {
                PdfDocumentEvent docEvent = (PdfDocumentEvent)currentEvent;
                PdfDocument pdfDoc = docEvent.GetDocument();
                PdfPage page = docEvent.GetPage();
                Rectangle pageSize = page.GetPageSize();

                // The page number is the page's position in the document; the total is read at the
                // moment this page ends, which is when the document closes, because it keeps its pages until then.
                int pageNumber = pdfDoc.GetPageNumber(page);
                int totalPages = pdfDoc.GetNumberOfPages();

                // Cambiar el texto para el número de página
                string pageText = string.Format("Página {0} de {1}", pageNumber, totalPages); // Cambiar el texto aquí
                PdfCanvas pdfCanvas = new PdfCanvas(page);
                Canvas canvas = new Canvas(pdfCanvas, pageSize);

                canvas.SetFont(PdfFontFactory.CreateFont("Helvetica")).SetFontSize(9);
                // Right-aligned 40 points from the right edge and 30 above the bottom, which is
                // inside the 100-point bottom margin set for body content.
                canvas.ShowTextAligned(pageText, pageSize.GetWidth() - 40, pageSize.GetBottom() + 30, TextAlignment.RIGHT);
                canvas.Close();
                pdfCanvas.Release();
            }
        }
    }
}
