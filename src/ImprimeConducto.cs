/*
 * Collects company and project contact details and writes the caller's duct drawing and two grids
 * into a multi-page A4 PDF. The constructor keeps references to the caller's PictureBox and two
 * DataGridViews, so cuadrarDibujo changes the caller's own image. btnImprimir_Click first
 * registers a CabeceraPDF handler with the typed fields, then adds the drawing page. Next come a
 * dimensions page from Camins with the material line, and a losses page from Perdues.
 * CreatePdfTableFromGrid turns each grid into a table. Once the writer is disposed, the file is
 * opened with the shell, then deleted and the form closed.
 */
using iText.IO.Image;
using iText.Kernel.Font;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Layout;
using iText.Layout.Borders;
using iText.Layout.Element;
using iText.Layout.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Image = System.Drawing.Image;
using Rectangle = System.Drawing.Rectangle;

namespace Tortavel
{
    public class ImprimeConducto : Form
    {
        private PictureBox pbDibujo;
        private DataGridView Perdues;
        private DataGridView Camins;
        private IContainer components;
        private TextBox tbDireccion;
        private TextBox tbPoblacion;
        private TextBox tbCP;
        private TextBox tbReferente;
        private TextBox tbFax;
        private TextBox tbTelefono;
        private TextBox tbEmpresa;
        private Button btnCancelar;
        private Button btnImprimir;
        private Button btnBorrar;
        private Label lbCP;
        private Label lbFax;
        private Label lbReferente;
        private Label lbPoblacion;
        private Label lbDirección;
        private Label lbTelefono;
        private Label lbEmpresa;
        private Label lbDatos;
        private TextBox tbEmail;
        private Label lbEmail;

        /// <summary>
        /// InitializeComponent runs first, then the three controls passed in replace the fields.
        /// They are never added to Controls, so disposing this form does not dispose them.
        /// </summary>
        public ImprimeConducto(PictureBox pbDibujo, DataGridView Perdues, DataGridView Camins)
        {
            this.InitializeComponent();
            this.pbDibujo = pbDibujo;
            this.Perdues = Perdues;
            this.Camins = Camins;
            FuncionesGenerales.centrarFormulario(this);
        }

        /// <summary>
        /// Cuts the left 150 pixels off the drawing at 1:1 scale. An 800x600 box gives a 650x600
        /// bitmap holding source columns 150 to 799; the rest of the destination rectangle falls
        /// outside the bitmap and is clipped. It needs an image already set and a box wider than
        /// 150, or the Bitmap constructor throws.
        /// </summary>
        public void cuadrarDibujo()
        {
            Image image = this.pbDibujo.Image;
            Rectangle rectangle1 = new Rectangle(0, 0, this.pbDibujo.Width, this.pbDibujo.Height);
            Rectangle rectangle2 = new Rectangle(150, 0, this.pbDibujo.Width, this.pbDibujo.Height);
            Bitmap image1 = new Bitmap(this.pbDibujo.Width - 150, this.pbDibujo.Height);
            using (Graphics graphics = Graphics.FromImage(image1))
                graphics.DrawImage(image, rectangle1, rectangle2, GraphicsUnit.Pixel);
            // The old image is disposed only after it has been drawn into the new bitmap;
            // disposing it earlier would leave DrawImage reading a freed image.
            this.pbDibujo.Image.Dispose();
            this.pbDibujo.Image = image1;
        }

        /// <summary>
        /// Enter sends a Tab keystroke, so it walks the fields in TabIndex order; the key still
        /// goes on to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
                SendKeys.Send("{TAB}");
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// The grid's first row, not its column headers, becomes the grey bold header row, and null
        /// values print as empty text. Columns share the width equally, so 4 columns get 25% each.
        /// A grid with no rows returns null, and the caller then prints a notice instead.
        /// </summary>
        private Table CreatePdfTableFromGrid(
          DataGridView grid,
          PdfFont normalFont,
          PdfFont boldFont)
        {
            if (grid.Rows.Count < 1)
                return null;
            int columnCount = grid.ColumnCount;
            float[] columnWidth = new float[columnCount];
            for (int index = 0; index < columnCount; ++index)
                columnWidth[index] = 100f / columnCount;
            Table table = new Table(UnitValue.CreatePercentArray(columnWidth)).SetWidth(UnitValue.CreatePercentValue(100f));
            foreach (DataGridViewCell cell in grid.Rows[0].Cells)
            {
                string str = cell.Value != null ? cell.Value.ToString() : "";
                Cell cell1 = new Cell().Add(new Paragraph(str).SetFont(boldFont).SetTextAlignment(TextAlignment.CENTER)).SetBackgroundColor(new iText.Kernel.Colors.DeviceRgb(200, 200, 200));
                table.AddHeaderCell(cell1);
            }
            // Cells are added one after another, and iText starts a new table row after every
            // ColumnCount cells. This keeps rows aligned because each grid row supplies exactly
            // ColumnCount cells.
            for (int index = 1; index < grid.Rows.Count; ++index)
            {
                foreach (DataGridViewCell cell in grid.Rows[index].Cells)
                {
                    string str = cell.Value != null ? cell.Value.ToString() : "";
                    Cell cell2 = new Cell().Add(new Paragraph(str).SetFont(normalFont).SetTextAlignment(TextAlignment.CENTER));
                    table.AddCell(cell2);
                }
            }
            return table;
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            try
            {
                string pathFilePrint = Constantes.PathFilePrint;
                string printDirectoryPrint = Constantes.PathDirectoryPrint;
                if (!Directory.Exists(printDirectoryPrint))
                    Directory.CreateDirectory(printDirectoryPrint);
                // PdfWriter overwrites any file left at this path. The directory is created just
                // before because the writer cannot create it.
                using (PdfWriter writer = new PdfWriter(pathFilePrint))
                {
                    using (PdfDocument pdf = new PdfDocument(writer))
                    {
                        Document document = new Document(pdf, PageSize.A4);
                        // Margins are top, right, bottom, left; the 150-point top margin keeps
                        // body content below the header that CabeceraPDF draws.
                        document.SetMargins(150f, 50f, 50f, 50f);
                        PdfFont font = PdfFontFactory.CreateFont("Helvetica");
                        PdfFont boldFont = PdfFontFactory.CreateFont("Helvetica-Bold");
                        CabeceraPDF headerEventHandler = new CabeceraPDF(this.tbEmpresa.Text, this.tbDireccion.Text, this.tbPoblacion.Text, this.tbCP.Text, this.tbTelefono.Text, this.tbEmail.Text, this.tbReferente.Text, font);
                        // Registered before any content is added, so the handler also fires for
                        // the first page.
                        pdf.AddEventHandler("StartPdfPage", headerEventHandler);
                        document.Add(new Paragraph("RED DE CONDUCTOS").SetFont(boldFont).SetFontSize(9f).SetTextAlignment(TextAlignment.CENTER));
                        document.Add(new Paragraph("\n"));
                        if (this.pbDibujo.Image != null)
                        {
                            using (MemoryStream memoryStream = new MemoryStream())
                            {
                                this.pbDibujo.Image.Save(memoryStream, ImageFormat.Png);
                                // The bitmap is re-encoded as PNG bytes for iText. It is scaled to
                                // at most 500 points wide, keeping its aspect ratio; the 5000
                                // height bound rarely limits it.
                                iText.Layout.Element.Image slideImage = new iText.Layout.Element.Image(ImageDataFactory.Create(memoryStream.ToArray())).ScaleToFit(500f, 5000f).SetBorder(new SolidBorder(iText.Kernel.Colors.ColorConstants.BLACK, 4f));
                                document.Add(slideImage);
                                document.Add(new Paragraph("\n"));
                            }
                        }
                        // Each table starts on its own page, so a long drawing never shares a page
                        // with a table.
                        document.Add(new AreaBreak(AreaBreakType.NEXT_PAGE));
                        document.Add(new Paragraph("TABLA DE DIMENSIONES").SetFont(boldFont).SetFontSize(9f).SetTextAlignment(TextAlignment.CENTER));
                        document.Add(new Paragraph("\n"));
                        Table table1 = this.CreatePdfTableFromGrid(this.Camins, font, boldFont);
                        if (table1 != null)
                        {
                            document.Add(table1);
                            document.Add(new Paragraph("\n"));
                        }
                        else
                            document.Add(new Paragraph("No hay filas suficientes para la tabla de dimensiones."));
                        // The material line is printed even when the dimensions grid has no rows.
                        document.Add(new Paragraph("Material: " + Constantes.material_actual + " " + Constantes.gruix_material.ToString()).SetFont(font).SetFontSize(9f).SetTextAlignment(TextAlignment.CENTER));
                        document.Add(new AreaBreak(AreaBreakType.NEXT_PAGE));
                        document.Add(new Paragraph("TABLA DE PÉRDIDAS").SetFont(boldFont).SetFontSize(9f).SetTextAlignment(TextAlignment.CENTER));
                        document.Add(new Paragraph("\n"));
                        Table table2 = this.CreatePdfTableFromGrid(this.Perdues, font, boldFont);
                        if (table2 != null)
                        {
                            document.Add(table2);
                            document.Add(new Paragraph("\n"));
                        }
                        else
                            document.Add(new Paragraph("No hay filas suficientes para la tabla de pérdidas."));
                        // Called after all content is added and before Close, while the PDF is
                        // still open for writing.
                        headerEventHandler.WriteTotal(pdf);
                        // Document.Close also closes the PdfDocument and writer, so the enclosing
                        // using blocks only dispose objects that are already closed.
                        document.Close();
                    }
                }
                // Started after both using blocks, so the viewer gets a complete, released file.
                System.Diagnostics.Process.Start(pathFilePrint);
                if (MessageBox.Show("Se ha generado la impresión.", "Impresión", MessageBoxButtons.OK, MessageBoxIcon.Asterisk) != DialogResult.OK)
                    return;
                // The file is deleted right after the message box closes. If the viewer still
                // locks it, Delete throws, the catch reports the error, and the form stays open.
                FileInfo fileInfo = new FileInfo(pathFilePrint);
                fileInfo.Delete();
                this.Close();
            }
            catch (Exception ex)
            {
                // Any failure, from creating the directory to launching the viewer, lands here; a
                // partly written file may remain at the path.
                MessageBox.Show("Error en la impresión.\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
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

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The visible text boxes have TabIndex 0 to 6 in the order Empresa, Dirección, Población,
        /// C.P., Teléfono, Email, Referente, which is the path Enter follows. The hidden fax box is
        /// given no part in the PDF.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ImprimeConducto));
            this.tbDireccion = new TextBox();
            this.tbPoblacion = new TextBox();
            this.tbCP = new TextBox();
            this.tbReferente = new TextBox();
            this.tbFax = new TextBox();
            this.tbTelefono = new TextBox();
            this.tbEmpresa = new TextBox();
            this.btnCancelar = new Button();
            this.btnImprimir = new Button();
            this.btnBorrar = new Button();
            this.lbCP = new Label();
            this.lbFax = new Label();
            this.lbReferente = new Label();
            this.lbPoblacion = new Label();
            this.lbDirección = new Label();
            this.lbTelefono = new Label();
            this.lbEmpresa = new Label();
            this.lbDatos = new Label();
            this.tbEmail = new TextBox();
            this.lbEmail = new Label();
            this.SuspendLayout();
            this.tbDireccion.Location = new Point(89, 78);
            this.tbDireccion.Name = "tbDireccion";
            this.tbDireccion.Size = new Size(330, 20);
            this.tbDireccion.TabIndex = 1;
            this.tbPoblacion.Location = new Point(89, 104);
            this.tbPoblacion.Name = "tbPoblacion";
            this.tbPoblacion.Size = new Size(191, 20);
            this.tbPoblacion.TabIndex = 2;
            this.tbCP.Location = new Point(319, 104);
            this.tbCP.Name = "tbCP";
            this.tbCP.Size = new Size(100, 20);
            this.tbCP.TabIndex = 3;
            this.tbReferente.Location = new Point(89, 179);
            this.tbReferente.Name = "tbReferente";
            this.tbReferente.Size = new Size(330, 20);
            this.tbReferente.TabIndex = 6;
            this.tbFax.Location = new Point(319, 129);
            this.tbFax.Name = "tbFax";
            this.tbFax.Size = new Size(100, 20);
            this.tbFax.TabIndex = 57;
            this.tbFax.Visible = false;
            this.tbTelefono.Location = new Point(89, 129);
            this.tbTelefono.Name = "tbTelefono";
            this.tbTelefono.Size = new Size(330, 20);
            this.tbTelefono.TabIndex = 4;
            this.tbEmpresa.Location = new Point(89, 53);
            this.tbEmpresa.Name = "tbEmpresa";
            this.tbEmpresa.Size = new Size(330, 20);
            this.tbEmpresa.TabIndex = 0;
            this.btnCancelar.Location = new Point(440, 49);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new Size(92, 31);
            this.btnCancelar.TabIndex = 8;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new EventHandler(this.btnCancelar_Click);
            this.btnImprimir.Location = new Point(440, 13);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new Size(92, 30);
            this.btnImprimir.TabIndex = 8;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new EventHandler(this.btnImprimir_Click);
            this.btnBorrar.Location = new Point(226, 17);
            this.btnBorrar.Name = "btnBorrar";
            this.btnBorrar.Size = new Size(193, 22);
            this.btnBorrar.TabIndex = 9;
            this.btnBorrar.Text = "Borrar datos";
            this.btnBorrar.TextAlign = ContentAlignment.TopCenter;
            this.btnBorrar.UseVisualStyleBackColor = true;
            this.btnBorrar.Click += new EventHandler(this.btnBorrar_Click);
            this.lbCP.AutoSize = true;
            this.lbCP.Location = new Point(283, 108);
            this.lbCP.Name = "lbCP";
            this.lbCP.Size = new Size(30, 13);
            this.lbCP.TabIndex = 51;
            this.lbCP.Text = "C.P.:";
            this.lbFax.AutoSize = true;
            this.lbFax.Location = new Point(286, 132);
            this.lbFax.Name = "lbFax";
            this.lbFax.Size = new Size(27, 13);
            this.lbFax.TabIndex = 50;
            this.lbFax.Text = "Fax:";
            this.lbFax.Visible = false;
            this.lbReferente.AutoSize = true;
            this.lbReferente.Location = new Point(17, 183);
            this.lbReferente.Name = "lbReferente";
            this.lbReferente.Size = new Size(66, 13);
            this.lbReferente.TabIndex = 49;
            this.lbReferente.Text = "Referente a:";
            this.lbPoblacion.AutoSize = true;
            this.lbPoblacion.Location = new Point(17, 108);
            this.lbPoblacion.Name = "lbPoblacion";
            this.lbPoblacion.Size = new Size(60, 13);
            this.lbPoblacion.TabIndex = 48;
            this.lbPoblacion.Text = "Población: ";
            this.lbDirección.AutoSize = true;
            this.lbDirección.Location = new Point(17, 82);
            this.lbDirección.Name = "lbDirección";
            this.lbDirección.Size = new Size(55, 13);
            this.lbDirección.TabIndex = 47;
            this.lbDirección.Text = "Dirección:";
            this.lbTelefono.AutoSize = true;
            this.lbTelefono.Location = new Point(17, 133);
            this.lbTelefono.Name = "lbTelefono";
            this.lbTelefono.Size = new Size(55, 13);
            this.lbTelefono.TabIndex = 46;
            this.lbTelefono.Text = "Teléfono: ";
            this.lbEmpresa.AutoSize = true;
            this.lbEmpresa.Location = new Point(17, 57);
            this.lbEmpresa.Name = "lbEmpresa";
            this.lbEmpresa.Size = new Size(51, 13);
            this.lbEmpresa.TabIndex = 45;
            this.lbEmpresa.Text = "Empresa:";
            this.lbDatos.AutoSize = true;
            this.lbDatos.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline, GraphicsUnit.Point, (byte)0);
            this.lbDatos.Location = new Point(17, 21);
            this.lbDatos.Name = "lbDatos";
            this.lbDatos.Size = new Size(130, 13);
            this.lbDatos.TabIndex = 44;
            this.lbDatos.Text = "DATOS DEL PROYECTO";
            this.tbEmail.Location = new Point(89, 153);
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new Size(330, 20);
            this.tbEmail.TabIndex = 5;
            this.lbEmail.AutoSize = true;
            this.lbEmail.Location = new Point(17, 160);
            this.lbEmail.Name = "lbEmail";
            this.lbEmail.Size = new Size(35, 13);
            this.lbEmail.TabIndex = 62;
            this.lbEmail.Text = "Email:";
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(537, 230);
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
            this.Name = "ImprimeConducto";
            this.Text = "ImprimeConducto";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
