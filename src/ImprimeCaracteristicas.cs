/*
 * Builds a PDF report from the contact details typed into this dialog and from a grid and three
 * chart pictures that the calling form passes in. When Imprimir is clicked, btnImprimir_Click_1
 * writes a title block, the grid as a table and each chart into an A4 document. HeaderEventHandler
 * is registered on that document and draws the logo and contact lines at the start of every page.
 * The finished file is opened in the shell's default viewer and deleted once the confirmation box
 * is dismissed with OK.
 */
using iText.IO.Font;
using iText.IO.Font.Constants;
using iText.IO.Image;
using iText.Kernel.Colors;
using iText.Kernel.Events;
using iText.Kernel.Font;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Kernel.Pdf.Canvas;
using iText.Kernel.Pdf.Xobject;
using iText.Layout;
using iText.Layout.Borders;
using iText.Layout.Element;
using iText.Layout.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PdfPage = iText.Kernel.Pdf.PdfPage;
using Rectangle = iText.Kernel.Geom.Rectangle;
using Image = iText.Layout.Element.Image;
using Table = iText.Layout.Element.Table;
using Point = System.Drawing.Point;
using HorizontalAlignment = iText.Layout.Properties.HorizontalAlignment;
using System.Diagnostics;
using System.Drawing.Imaging;

namespace Tortavel
{
    /// <summary>
    /// Dialog that holds references to the caller's grid and pictures, and reads them only when
    /// Imprimir is clicked.
    /// </summary>
    public class ImprimeCaracteristicas : Form
    {
        /// <summary>
        /// Inserted as-is into the "Caudal: ... (m³/h)" line; it is never parsed, so any text the
        /// caller passes appears unchanged.
        /// </summary>
        private string caudal;
        private DataGridView gridDatos;
        private PictureBox pbGrafico1;
        private PictureBox pbGrafico2;
        private PictureBox pbGrafico3;

        /// <summary>
        /// Only references are stored, so the report shows the grid and pictures as they stand when
        /// Imprimir is clicked, not as they were when the dialog opened.
        /// </summary>
        public ImprimeCaracteristicas(string caudal, DataGridView gridDatos, PictureBox pbGrafico1, PictureBox pbGrafico2, PictureBox pbGrafico3)
        {
            InitializeComponent();
            this.caudal = caudal;
            this.gridDatos = gridDatos;
            this.pbGrafico1 = pbGrafico1;
            this.pbGrafico2 = pbGrafico2;
            this.pbGrafico3 = pbGrafico3;
            FuncionesGenerales.centrarFormulario(this);
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Enter is turned into a Tab, so the user moves through the fields in TabIndex order:
        /// Empresa, Dirección, Población, CP, Teléfono, Email, Referente. The key is still passed
        /// to the base handler afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Steps run in a fixed order: build and close the PDF, open it in the viewer, then delete
        /// it after the user confirms. Any exception along the way ends in the error box at the
        /// bottom.
        /// </summary>
        private void btnImprimir_Click_1(object sender, EventArgs e)
        {
            try
            {
                // A null shared value becomes a single space. The space is written back into
                // ModuloPublico, so other code reading it later also sees the space instead of
                // null.
                if (ModuloPublico.elemento == null)
                {
                    ModuloPublico.elemento = " ";
                }
                if (ModuloPublico.descripcion == null)
                {
                    ModuloPublico.descripcion = " ";
                }

                // Both paths come from Constantes. The folder is created if it is missing because
                // FileMode.Create makes the file but not its directory. An existing file at that
                // path is overwritten.
                string documento = Constantes.PathFilePrint;
                string directoryPath = Constantes.PathDirectoryPrint;

                // Verificar si el directorio existe, si no, crear el directorio
                if (!Directory.Exists(directoryPath))
                {
                    Directory.CreateDirectory(directoryPath);
                }

                // Creación y configuración del documento PDF
                using (var fs = new FileStream(documento, FileMode.Create))
                {
                    var writer = new PdfWriter(fs);
                    var pdf = new PdfDocument(writer);
                    var doc = new iText.Layout.Document(pdf, PageSize.A4);
                    // Arguments are top, right, bottom, left. The 180 pt top margin keeps body
                    // text below the page header that the handler draws on every page.
                    doc.SetMargins(180f, 10f, 50, 50);

                    // Información del documento
                    pdf.GetDocumentInfo().SetTitle("Prueba");
                    pdf.GetDocumentInfo().SetAuthor("Autor de Ejemplo");

                    PdfFont fontNormal = PdfFontFactory.CreateFont(StandardFonts.HELVETICA);
                    PdfFont fontBold = PdfFontFactory.CreateFont(StandardFonts.HELVETICA_BOLD);

                    // The handler must be added before the first doc.Add. Otherwise page 1 would
                    // already exist without the header. The text box values are copied into the
                    // handler here, so edits made after this point do not reach the PDF.
                    pdf.AddEventHandler(PdfDocumentEvent.START_PAGE, new HeaderEventHandler(tbEmpresa.Text, tbDireccion.Text, tbPoblacion.Text, tbCP.Text, tbTelefono.Text, tbEmail.Text, tbReferente.Text, fontNormal));

                    // Añadir un salto de línea al principio
                    doc.Add(new Paragraph("\n\n"));

                    // Sección de datos de reparación
                    var reparacion = new Paragraph($"{ModuloPublico.elemento}")
                        .SetFont(fontBold)
                        .SetFontSize(9)
                        .SetTextAlignment(TextAlignment.CENTER);
                    doc.Add(reparacion);

                    // Añadir un salto de línea antes de la descripción
                    doc.Add(new Paragraph("\n"));

                    // Descripción de la reparación
                    var descripcionReparacion = new Paragraph($"{ModuloPublico.descripcion}")
                        .SetFont(fontNormal)
                        .SetFontSize(9)
                        .SetTextAlignment(TextAlignment.CENTER);
                    doc.Add(descripcionReparacion);

                    // Datos del caudal
                    var caudalReparacion = new Paragraph($"Caudal: {caudal} (m³/h)")
                        .SetFont(fontNormal)
                        .SetFontSize(9)
                        .SetTextAlignment(TextAlignment.CENTER);
                    doc.Add(caudalReparacion);

                    // Añadir un salto de línea antes de los cálculos de rodamiento
                    doc.Add(new Paragraph("\n"));

                    // Creación de la tabla para mostrar datos
                    var table = new Table(UnitValue.CreatePercentArray(gridDatos.ColumnCount)).UseAllAvailableWidth();
                    table.SetHorizontalAlignment(HorizontalAlignment.CENTER);

                    // Agregar datos del dataGridView a la tabla
                    foreach (DataGridViewRow row in gridDatos.Rows)
                    {
                        // Cells are added row by row. iText starts a new table row after every
                        // ColumnCount cells, which keeps the PDF rows aligned with the grid rows.
                        foreach (DataGridViewCell cell in row.Cells)
                        {
                            try
                            {
                                // A null cell value becomes an empty string, so the cell still
                                // takes its slot and later cells do not shift left.
                                var pdfCell = new iText.Layout.Element.Cell().Add(new Paragraph(cell.Value?.ToString() ?? "")
                                    .SetFont(fontNormal)
                                    .SetFontSize(9)
                                    .SetTextAlignment(TextAlignment.CENTER));
                                table.AddCell(pdfCell);
                            }
                            catch (Exception ex)
                            {
                                // Manejo de errores
                            }
                        }
                    }

                    doc.Add(table);

                    // Añadir un salto de línea antes de las imágenes de los gráficos
                    doc.Add(new Paragraph("\n\n"));

                    // Añadir gráficos al documento
                    AddImageToDocument(doc, pbGrafico1, "Presión(Pa) - Caudal(m³/ h)", fontNormal);
                    AddImageToDocument(doc, pbGrafico2, "Alcance(m) - Caudal(m³/h)", fontNormal);
                    AddImageToDocument(doc, pbGrafico3, "Ruido(dB(A)) - Caudal (m³/h)", fontNormal);

                    // Cerrar los documentos y liberar recursos
                    doc.Close();
                    pdf.Close();
                    writer.Close();
                    fs.Close();
                }

                // Abrir el PDF con la aplicación del visor
                var processStartInfo = new ProcessStartInfo(documento)
                {
                    UseShellExecute = true
                };
                // UseShellExecute lets Windows open the file with whatever application is
                // associated with .pdf.
                Process.Start(processStartInfo);

                // The box blocks until dismissed. Only OK deletes the file and closes the dialog.
                if (MessageBox.Show("Se ha generado la impresión.", "Impresión", MessageBoxButtons.OK, MessageBoxIcon.Asterisk)==DialogResult.OK)
                {
                    try
                    {
                        File.Delete(documento);
                    }
                    catch (IOException)
                    {
                        // The viewer may still hold the file open; it is overwritten on the next print.
                    }
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error en la impresión.\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Adds a centred title, the picture and a blank line. Nothing is added when the picture
        /// box has no image.
        /// </summary>
        private void AddImageToDocument(iText.Layout.Document doc, PictureBox pictureBox, string title, PdfFont font)
        {
            if (pictureBox.Image != null)
            {
                // Agregar título sobre la imagen
                var titulo = new Paragraph(title)
                    .SetFont(font)
                    .SetFontSize(9)
                    .SetTextAlignment(TextAlignment.CENTER);
                doc.Add(titulo);

                using (var ms = new MemoryStream())
                {
                    // The System.Drawing image is re-encoded as PNG bytes, which ImageDataFactory
                    // can read directly.
                    pictureBox.Image.Save(ms, ImageFormat.Png);
                    ms.Position = 0; // Resetear el puntero del MemoryStream
                    var pdfImage = new iText.Layout.Element.Image(iText.IO.Image.ImageDataFactory.Create(ms.ToArray()));
                    pdfImage.SetHorizontalAlignment(HorizontalAlignment.CENTER);
                    // Keeps the aspect ratio inside a 500 × 500 pt box. For example, a 1000 × 600
                    // pixel chart becomes 500 × 300 pt, which fits the 535 pt content width.
                    pdfImage.ScaleToFit(500, 500); // Ajusta el tamaño de la imagen a su gusto
                    doc.Add(pdfImage);

                    // Agregar espacio entre imágenes
                    doc.Add(new Paragraph("\n"));
                }
            }
        }

        /// <summary>
        /// Standard designer disposal of the components container before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Text of the contact boxes is read only at print time, when it is handed to
        /// HeaderEventHandler.
        /// </summary>
        private TextBox tbDireccion;
        private TextBox tbPoblacion;
        private TextBox tbCP;
        private TextBox tbReferente;
        private TextBox tbTelefono;
        private TextBox tbEmpresa;
        private Button btnCancelar;
        private Button btnImprimir;
        private Button btnBorrar;
        private Label lbCP;
        private Label lbReferente;
        private Label lbPoblacion;
        private Label lbDirección;
        private Label lbTelefono;
        private Label lbEmpresa;
        private Label lbDatos;
        private IContainer components;
        private TextBox tbEmail;
        private Label lbEmail;
        private Label lbFax;
        private TextBox tbFax;

        /// <summary>
        /// Designer layout: creates the labels, text boxes and buttons, sets their positions and
        /// tab order, and wires the two button click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ImprimeCaracteristicas));
            this.tbDireccion = new TextBox();
            this.tbPoblacion = new TextBox();
            this.tbCP = new TextBox();
            this.tbReferente = new TextBox();
            this.tbTelefono = new TextBox();
            this.tbEmpresa = new TextBox();
            this.btnCancelar = new Button();
            this.btnImprimir = new Button();
            this.btnBorrar = new Button();
            this.lbCP = new Label();
            this.lbReferente = new Label();
            this.lbPoblacion = new Label();
            this.lbDirección = new Label();
            this.lbTelefono = new Label();
            this.lbEmpresa = new Label();
            this.lbDatos = new Label();
            this.tbEmail = new TextBox();
            this.lbEmail = new Label();
            this.lbFax = new Label();
            this.tbFax = new TextBox();
            this.SuspendLayout();
            // 
            // tbDireccion
            // 
            this.tbDireccion.Location = new Point(92, 80);
            this.tbDireccion.Name = "tbDireccion";
            this.tbDireccion.Size = new Size(330, 20);
            this.tbDireccion.TabIndex = 1;
            // 
            // tbPoblacion
            // 
            this.tbPoblacion.Location = new Point(92, 103);
            this.tbPoblacion.Name = "tbPoblacion";
            this.tbPoblacion.Size = new Size(191, 20);
            this.tbPoblacion.TabIndex = 2;
            // 
            // tbCP
            // 
            this.tbCP.Location = new Point(322, 103);
            this.tbCP.Name = "tbCP";
            this.tbCP.Size = new Size(100, 20);
            this.tbCP.TabIndex = 3;
            // 
            // tbReferente
            // 
            this.tbReferente.Location = new Point(92, 172);
            this.tbReferente.Name = "tbReferente";
            this.tbReferente.Size = new Size(330, 20);
            this.tbReferente.TabIndex = 6;
            // 
            // tbTelefono
            // 
            this.tbTelefono.Location = new Point(92, 126);
            this.tbTelefono.Name = "tbTelefono";
            this.tbTelefono.Size = new Size(330, 20);
            this.tbTelefono.TabIndex = 4;
            // 
            // tbEmpresa
            // 
            this.tbEmpresa.Location = new Point(92, 57);
            this.tbEmpresa.Name = "tbEmpresa";
            this.tbEmpresa.Size = new Size(330, 20);
            this.tbEmpresa.TabIndex = 0;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new Point(443, 57);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new Size(92, 31);
            this.btnCancelar.TabIndex = 8;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new EventHandler(this.btnCancelar_Click);
            // 
            // btnImprimir
            // 
            this.btnImprimir.Location = new Point(443, 17);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new Size(92, 30);
            this.btnImprimir.TabIndex = 8;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new EventHandler(this.btnImprimir_Click_1);
            // 
            // btnBorrar
            // 
            this.btnBorrar.Location = new Point(229, 21);
            this.btnBorrar.Name = "btnBorrar";
            this.btnBorrar.Size = new Size(193, 22);
            this.btnBorrar.TabIndex = 9;
            this.btnBorrar.Text = "Borrar datos";
            this.btnBorrar.TextAlign = ContentAlignment.TopCenter;
            this.btnBorrar.UseVisualStyleBackColor = true;
            // 
            // lbCP
            // 
            this.lbCP.AutoSize = true;
            this.lbCP.Location = new Point(286, 107);
            this.lbCP.Name = "lbCP";
            this.lbCP.Size = new Size(30, 13);
            this.lbCP.TabIndex = 29;
            this.lbCP.Text = "C.P.:";
            // 
            // lbReferente
            // 
            this.lbReferente.AutoSize = true;
            this.lbReferente.Location = new Point(20, 176);
            this.lbReferente.Name = "lbReferente";
            this.lbReferente.Size = new Size(66, 13);
            this.lbReferente.TabIndex = 27;
            this.lbReferente.Text = "Referente a:";
            // 
            // lbPoblacion
            // 
            this.lbPoblacion.AutoSize = true;
            this.lbPoblacion.Location = new Point(20, 107);
            this.lbPoblacion.Name = "lbPoblacion";
            this.lbPoblacion.Size = new Size(60, 13);
            this.lbPoblacion.TabIndex = 26;
            this.lbPoblacion.Text = "Población: ";
            // 
            // lbDirección
            // 
            this.lbDirección.AutoSize = true;
            this.lbDirección.Location = new Point(20, 84);
            this.lbDirección.Name = "lbDirección";
            this.lbDirección.Size = new Size(55, 13);
            this.lbDirección.TabIndex = 25;
            this.lbDirección.Text = "Dirección:";
            // 
            // lbTelefono
            // 
            this.lbTelefono.AutoSize = true;
            this.lbTelefono.Location = new Point(20, 130);
            this.lbTelefono.Name = "lbTelefono";
            this.lbTelefono.Size = new Size(55, 13);
            this.lbTelefono.TabIndex = 24;
            this.lbTelefono.Text = "Teléfono: ";
            // 
            // lbEmpresa
            // 
            this.lbEmpresa.AutoSize = true;
            this.lbEmpresa.Location = new Point(20, 61);
            this.lbEmpresa.Name = "lbEmpresa";
            this.lbEmpresa.Size = new Size(51, 13);
            this.lbEmpresa.TabIndex = 23;
            this.lbEmpresa.Text = "Empresa:";
            // 
            // lbDatos
            // 
            this.lbDatos.AutoSize = true;
            this.lbDatos.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.lbDatos.Location = new Point(20, 25);
            this.lbDatos.Name = "lbDatos";
            this.lbDatos.Size = new Size(130, 13);
            this.lbDatos.TabIndex = 22;
            this.lbDatos.Text = "DATOS DEL PROYECTO";
            // 
            // tbEmail
            // 
            this.tbEmail.Location = new Point(92, 149);
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new Size(330, 20);
            this.tbEmail.TabIndex = 5;
            // 
            // lbEmail
            // 
            this.lbEmail.AutoSize = true;
            this.lbEmail.Location = new Point(20, 153);
            this.lbEmail.Name = "lbEmail";
            this.lbEmail.Size = new Size(35, 13);
            this.lbEmail.TabIndex = 40;
            this.lbEmail.Text = "Email:";
            // 
            // lbFax
            // 
            this.lbFax.AutoSize = true;
            this.lbFax.Location = new Point(289, 128);
            this.lbFax.Name = "lbFax";
            this.lbFax.Size = new Size(27, 13);
            this.lbFax.TabIndex = 28;
            this.lbFax.Text = "Fax:";
            this.lbFax.Visible = false;
            // 
            // tbFax
            // 
            this.tbFax.Location = new Point(322, 126);
            this.tbFax.Name = "tbFax";
            this.tbFax.Size = new Size(100, 20);
            this.tbFax.TabIndex = 2;
            this.tbFax.Visible = false;
            // 
            // ImprimeCaracteristicas
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(549, 231);
            this.Controls.Add(this.tbEmail);
            this.Controls.Add(this.lbEmail);
            this.Controls.Add(this.tbDireccion);
            this.Controls.Add(this.tbPoblacion);
            this.Controls.Add(this.tbCP);
            this.Controls.Add(this.tbReferente);
            this.Controls.Add(this.tbFax);
            this.Controls.Add(this.tbTelefono);
            this.Controls.Add(this.tbEmpresa);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnImprimir);
            this.Controls.Add(this.btnBorrar);
            this.Controls.Add(this.lbCP);
            this.Controls.Add(this.lbFax);
            this.Controls.Add(this.lbReferente);
            this.Controls.Add(this.lbPoblacion);
            this.Controls.Add(this.lbDirección);
            this.Controls.Add(this.lbTelefono);
            this.Controls.Add(this.lbEmpresa);
            this.Controls.Add(this.lbDatos);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "ImprimeCaracteristicas";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Imprimir Características";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
    /// <summary>
    /// Page-start handler that draws the logo and six centred contact lines on each new page. It
    /// uses values captured once, when it is created.
    /// </summary>
    public class HeaderEventHandler : IEventHandler
    {
        private string empresa;
        private string direccion;
        private string poblacion;
        private string cp;
        private string telefono;
        private string email;
        private string referente;
        /// <summary>
        /// Created by the same PdfDocument it draws into, so the header and the body share one
        /// embedded Helvetica.
        /// </summary>
        private PdfFont font;

        public HeaderEventHandler(string empresa, string direccion, string poblacion, string cp, string telefono, string email, string referente, PdfFont font)
        {
            this.empresa = empresa;
            this.direccion = direccion;
            this.poblacion = poblacion;
            this.cp = cp;
            this.telefono = telefono;
            this.email = email;
            this.referente = referente;
            this.font = font;
        }

        /// <summary>
        /// Runs once for each page as iText starts it, including every page added by table or image
        /// overflow.
        /// </summary>
        public void HandleEvent(Event @event)
        {
            PdfDocumentEvent docEvent = (PdfDocumentEvent)@event;
            PdfDocument pdfDoc = docEvent.GetDocument();
            PdfPage page = docEvent.GetPage();
            Rectangle pageSize = page.GetPageSize();
            // NewContentStreamBefore places the header in a stream ahead of the page's own
            // content, so body content is painted over it. The canvas covers the whole page.
            iText.Layout.Canvas canvas = new iText.Layout.Canvas(new PdfCanvas(page.NewContentStreamBefore(), page.GetResources(), pdfDoc), pageSize);

            // Definir la ruta de la imagen
            string imagePath = System.IO.Path.Combine(Constantes.MainPath, "Logo", "DIRULOGO.PNG");

            // Añadir la imagen en la parte superior derecha
            float imageTopMargin = 0;
            try
            {
                iText.Layout.Element.Image img = new iText.Layout.Element.Image(iText.IO.Image.ImageDataFactory.Create(imagePath));
                // On A4 (595 × 842 pt) this gives 89.3 pt. A 400 × 200 logo scales by 0.223 to
                // 89.3 × 44.6 and sits at x = 595 − 89.3 − 40 = 465.7, y = 842 − 44.6 − 10 =
                // 787.4.
                float maxWidth = pageSize.GetWidth() * 0.15f; // 15% del ancho de la página
                float originalWidth = img.GetImageWidth();
                float originalHeight = img.GetImageHeight();
                float scale = maxWidth / originalWidth;
                float newWidth = originalWidth * scale;
                float newHeight = originalHeight * scale;

                img.ScaleToFit(newWidth, newHeight);

                float imgX = pageSize.GetWidth() - newWidth - 40; // Ajustar la posición X dejando un margen derecho de 40
                float imgY = pageSize.GetTop() - newHeight - 10; // Ajustar la posición Y para que esté dentro de la página
                img.SetFixedPosition(imgX, imgY);
                canvas.Add(img);
                // The contact lines start below the logo. For the 44.6 pt logo above, this is
                // 64.6, which puts the first line at 842 − 64.6 − 30 = 747.4.
                imageTopMargin = newHeight + 20; // Añadir margen superior a partir de la imagen
            }
            catch (Exception ex)
            {
                // If the logo cannot be loaded, the margin stays 0 and the text starts 30 pt below
                // the page top. Because this runs on every page, the message appears once per
                // page.
                MessageBox.Show("Error al cargar la imagen: " + ex.Message, "Error al generar PDF", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Añadir los datos del proyecto en una nueva línea debajo de la imagen
            float x = pageSize.GetWidth() / 2;
            // x is the page centre, and each line is centred on it.
            float y = pageSize.GetTop() - imageTopMargin - 30;

            canvas.ShowTextAligned(new Paragraph($"Empresa: {empresa}")
                .SetFont(font)
                .SetFontSize(9),
                x, y, TextAlignment.CENTER);
            // Lines are 15 pt apart, so the six lines span 75 pt from the first baseline down.
            y -= 15;

            canvas.ShowTextAligned(new Paragraph($"Dirección: {direccion}")
                .SetFont(font)
                .SetFontSize(9),
                x, y, TextAlignment.CENTER);
            y -= 15;

            canvas.ShowTextAligned(new Paragraph($"Población: {poblacion}  CP: {cp}")
                .SetFont(font)
                .SetFontSize(9),
                x, y, TextAlignment.CENTER);
            y -= 15;

            canvas.ShowTextAligned(new Paragraph($"Teléfono: {telefono}")
                .SetFont(font)
                .SetFontSize(9),
                x, y, TextAlignment.CENTER);
            y -= 15;

            canvas.ShowTextAligned(new Paragraph($"Email: {email}")
                .SetFont(font)
                .SetFontSize(9),
                x, y, TextAlignment.CENTER);
            y -= 15;

            canvas.ShowTextAligned(new Paragraph($"Referente a: {referente}")
                .SetFont(font)
                .SetFontSize(9),
                x, y, TextAlignment.CENTER);

            // Closes this page's layout canvas once all header lines are drawn.
            canvas.Close();
        }
    }
}
