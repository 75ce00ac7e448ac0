/*
 * Prints a duct report from a blank drawing and two one-row grids, then checks the PDF text for
 * the network, dimensions and losses headings, the material, the company box and a count of three
 * pages.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Tortavel.Tests
{
    public class ImpresionTests
    {
        /// <summary>
        /// Column count comes from the first row; AllowUserToAddRows false keeps the empty new-row
        /// out of the grid.
        /// </summary>
        static DataGridView Grid(params string[][] filas)
        {
            var g = new DataGridView { AllowUserToAddRows = false, ColumnCount = filas[0].Length };
            foreach (var f in filas) g.Rows.Add(f);
            return g;
        }

        [Fact]
        public void DuctReportHasDrawingDimensionsAndLossesPages()
        {
            var dibujo = new PictureBox { Width = 400, Height = 300, Image = new Bitmap(400, 300) };
            var perdues = Grid(new[] { "Tramo", "Pérdida (Pa)" }, new[] { "1", "12.5" });
            var camins = Grid(new[] { "Tramo", "Ancho", "Alto" }, new[] { "1", "300", "200" });
            Constantes.material_actual = "Chapa galvanizada";
            var form = new ImprimeConducto(dibujo, perdues, camins);
            Ui.Field<TextBox>(form, "tbEmpresa").Text = "Aire S.L.";
            // The print file is deleted first, so the text read afterwards comes from this print.
            if (File.Exists(Constantes.PathFilePrint)) File.Delete(Constantes.PathFilePrint);

            Ui.Run(() => Ui.Click(form, "btnImprimir_Click"));

            string texto = Ui.PdfText(Constantes.PathFilePrint);
            Assert.Contains("RED DE CONDUCTOS", texto);
            Assert.Contains("TABLA DE DIMENSIONES", texto);
            Assert.Contains("Material: Chapa galvanizada", texto);
            Assert.Contains("TABLA DE PÉRDIDAS", texto);
            Assert.Contains("Aire S.L.", texto);
            Assert.Contains("Página 3 de 3", texto);
        }
    }
}
