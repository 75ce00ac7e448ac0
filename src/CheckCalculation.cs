/*
 * Finds the worksheet for a model among every .xlsx workbook in the configured folder, reads its
 * table values into XData records, and writes summary rows to a new results workbook. The calls
 * run in order: Open loads the workbooks, FindModel sets SelectedSheet and IsDbl, and Prepare
 * scans that sheet for label cells and fills DataList through ExtractXData and its helpers.
 * Separately, Create starts the results package, WriteResults and the WriteError methods append
 * rows through GetCheckWorksheet, and SaveResults merges cells and writes the file. State is
 * carried between calls in mLastResultRow, _lastTypeName, SelectedSheet and DataList.
 */
#nullable disable
using Tortavel.Handlers;
using Tortavel.Models;
using Tortavel.Utilities;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace Tortavel
{
    public class CheckCalculation
    {
        /// <summary>
        /// One package per .xlsx file found by Open; FindModel walks them in the order
        /// Directory.GetFiles returned them.
        /// </summary>
        private ExcelPackage[] mCalculationsXls;
        /// <summary>
        /// Created by Create, filled by the Write methods, then saved and disposed by SaveResults;
        /// WriteHeader and WriteResults do nothing while it is null.
        /// </summary>
        private ExcelPackage mResultsXls;

        /// <summary>
        /// Row that the next result or error line goes to; GetCheckWorksheet sets it below the last
        /// row of the sheet it turns to (3 for a new sheet), and each writer advances it by one.
        /// </summary>
        protected int mLastResultRow;

        /// <summary>
        /// One entry per table block that Prepare finds on SelectedSheet, rebuilt on every Prepare
        /// call.
        /// </summary>
        private List<XModeloInfo> mCoordData = [];
        /// <summary>
        /// Values extracted from SelectedSheet; Prepare clears it and the Extract methods append to
        /// it.
        /// </summary>
        public List<XData> DataList = [];
        /// <summary>
        /// Set by FindModel when the model contains "-DBL"; in the boca layout Prepare uses it to
        /// keep tables with 2 lines instead of 1.
        /// </summary>
        protected bool IsDbl;

        /// <summary>
        /// Sheet chosen by FindModel; every Find and Extract method reads from it, so FindModel
        /// must succeed before Prepare is called.
        /// </summary>
        public ExcelWorksheet SelectedSheet { get; protected set; }

        /// <summary>
        /// Folder read from application settings; any exception while reading the setting yields
        /// null.
        /// </summary>
        public static string Path
        {
            get
            {
                try { return Properties.Settings.Default.pathCalculos; } catch { }
                return null;
            }
        }

        /// <summary>
        /// File name read from application settings, or null if reading the setting throws.
        /// </summary>
        public static string File
        {
            get
            {
                try { return Properties.Settings.Default.fileCalculos; } catch { }
                return null;
            }
        }

        /// <summary>
        /// True only when the configured folder exists; a null Path makes Directory.Exists return
        /// false rather than throw.
        /// </summary>
        public static bool Enabled
        {
            get
            {
                try { return Directory.Exists(Path); } catch { }
                return false;
            }
        }

        /// <summary>
        /// Loads every .xlsx file in the top level of Path as an ExcelPackage and returns true; any
        /// exception returns false and leaves the earlier array in place.
        /// </summary>
        public bool Open()
        {
            try
            {
                mCalculationsXls = Directory.GetFiles(Path, "*.xlsx").Select(f => new ExcelPackage(new FileInfo(f))).ToArray();
                return true;
            }
            catch { }

            return false;
        }

        /// <summary>
        /// Every sheet of the workbooks that Open loaded.
        /// </summary>
        public IEnumerable<ExcelWorksheet> Hojas => mCalculationsXls.SelectMany(p => p.Workbook.Worksheets);

        /// <summary>
        /// Starts an empty in-memory results package; the destination path is given later to
        /// SaveResults, and the result sheets are added on demand by WriteHeader.
        /// </summary>
        public bool Create(string fileName)
        {
            try
            {
                mResultsXls = new ExcelPackage();
                return true;
            }
            catch { }

            return false;
        }

        /// <summary>
        /// For each result sheet, finds the end of column A from row 3, merges runs of equal sheet
        /// names in column A, and autofits B:L. It then writes the package to path and disposes it,
        /// so no Write call may follow.
        /// </summary>
        public void SaveResults(string path)
        {
            foreach (ExcelWorksheet ws in mResultsXls.Workbook.Worksheets)
            {
                int first = 3;
                int end = first;
                // end becomes the first row whose column A cell is empty, so data rows are first
                // through end-1.
                while (ws.Cells[$"A{end}"].Value != null)
                {
                    end++;
                }
                while (first < end)
                {
                    string curModel = ws.Cells[$"A{first}"].Value.ToString();
                    int idx = first;
                    // Extends idx while the next row holds the same text. For example, rows 3 to 5
                    // reading "S1" and row 6 reading "S2" give idx 5, so A3:A5 is merged.
                    for (; idx + 1 < end && curModel == ws.Cells[$"A{idx + 1}"].Value.ToString(); idx++) { }
                    if (idx != first)
                    {
                        ws.Cells[$"A{first}:A{idx}"].Merge = true;
                        ws.Cells[$"A{first}:A{idx}"].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                        ws.Cells[$"A{first}:A{idx}"].AutoFitColumns();
                        // first moves to the group's last row rather than past it, so the next
                        // pass starts from that row.
                        first = idx;
                    }
                    else
                    {
                        first++;
                    }
                }
                ws.Cells[$"B1:L{end - 1}"].AutoFitColumns();
            }
            // The stream is closed once SaveAs returns, and disposing the package releases it.
            var fs = new FileStream(path, FileMode.Create);
            mResultsXls.SaveAs(fs);
            fs.Close();
            mResultsXls.Dispose();
        }

        /// <summary>
        /// Adds a sheet named typeName only when none exists: row 1 holds the bold merged H1:L1
        /// group title and row 2 holds the column titles, so data starts at row 3. An existing
        /// sheet is left untouched.
        /// </summary>
        public void WriteHeader(string typeName)
        {
            if (mResultsXls == null)
                return;
            if (mResultsXls.Workbook.Worksheets[typeName] == null)
            {
                var ws = mResultsXls.Workbook.Worksheets.Add(typeName);

                ws.Cells["A2"].Value = "Pestaña";
                ws.Cells["B2"].Value = "Modelo";
                ws.Cells["C2"].Value = "Totales";
                ws.Cells["D2"].Value = "Ok";
                ws.Cells["E2"].Value = "Porcentajes";
                ws.Cells["F2"].Value = "Porcentaje";

                ws.Cells["H1"].Value = "Diferencias medias";
                ws.Cells["H1"].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                ws.Cells["H1"].Style.Font.Bold = true;
                ws.Cells["H1:L1"].Merge = true;

                ws.Cells["H2"].Value = "Velocidad";
                ws.Cells["I2"].Value = "Presión";
                ws.Cells["J2"].Value = "Alcance";
                ws.Cells["K2"].Value = "Alc Max";
                ws.Cells["L2"].Value = "Ruido";

                ws.Cells["A2:L2"].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                ws.Cells["A2:L2"].Style.Font.Bold = true;

                mLastResultRow = 3;
            }
        }

        /// <summary>
        /// Type of the last sheet written; GetCheckWorksheet calls WriteHeader only when the type
        /// changes.
        /// </summary>
        protected string _lastTypeName = "";
        /// <summary>
        /// Writes a double shown with two decimals, so 1.2345 displays as 1.23.
        /// </summary>
        protected void SetRowCell(string typeName, string address, double value)
        {
            var ws = mResultsXls.Workbook.Worksheets[typeName];
            ws.Cells[address].Value = value;
            ws.Cells[address].Style.Numberformat.Format = "0.00";
        }
        /// <summary>
        /// Writes a ratio in percent format, so 0.94 displays as 94%.
        /// </summary>
        protected void SetRowCellPercent(string typeName, string address, double value)
        {
            var ws = mResultsXls.Workbook.Worksheets[typeName];
            ws.Cells[address].Value = value;
            ws.Cells[address].Style.Numberformat.Format = "0%";
        }
        /// <summary>
        /// Returns the results sheet for typeName, calling WriteHeader first when the type differs
        /// from the previous call; the next row is then the one below that sheet's last row, so a
        /// type that comes back goes on after its own rows.
        /// </summary>
        protected ExcelWorksheet GetCheckWorksheet(string typeName)
        {
            if (_lastTypeName != typeName)
            {
                WriteHeader(typeName);
                mLastResultRow = mResultsXls.Workbook.Worksheets[typeName].Dimension.End.Row + 1;
            }
            _lastTypeName = typeName;
            return mResultsXls.Workbook.Worksheets[typeName];
        }

        /// <summary>
        /// Marks a sheet that failed to read: sheet name in A, model in B, message in M, and the
        /// whole A:M row filled dark orange.
        /// </summary>
        public void WriteErrorInSheet(string sheetName, string typeName, string model)
        {
            ExcelWorksheet ws = GetCheckWorksheet(typeName);
            ws.Cells[$"A{mLastResultRow}"].Value = sheetName;
            ws.Cells[$"B{mLastResultRow}"].Value = model;
            ws.Cells[$"M{mLastResultRow}"].Value = "Error leyendo excel";
            ws.Cells[$"A{mLastResultRow}:M{mLastResultRow}"].Style.Fill.PatternType = ExcelFillStyle.Solid;
            ws.Cells[$"A{mLastResultRow}:M{mLastResultRow}"].Style.Fill.BackgroundColor.SetColor(Color.DarkOrange);

            mLastResultRow++;
        }
        /// <summary>
        /// Writes "NoENC" with the model and a message in M when no equations were found; the row
        /// is not coloured.
        /// </summary>
        public void WriteErrorNotFound(string typeName, string model)
        {
            ExcelWorksheet ws = GetCheckWorksheet(typeName);
            ws.Cells[$"A{mLastResultRow}"].Value = "NoENC";
            ws.Cells[$"B{mLastResultRow}"].Value = model;
            ws.Cells[$"M{mLastResultRow}"].Value = "Ecuaciones no encontradas";

            mLastResultRow++;
        }

        /// <summary>
        /// Always writes to the "Otros" sheet and colours the A:M background red.
        /// </summary>
        public void WriteErrorNotImplemented(string model)
        {
            ExcelWorksheet ws = GetCheckWorksheet("Otros");
            ws.Cells[$"A{mLastResultRow}"].Value = "NoENC";
            ws.Cells[$"B{mLastResultRow}"].Value = model;
            ws.Cells[$"M{mLastResultRow}"].Value = "No implementado en la App";
            ws.Cells[$"A{mLastResultRow}:M{mLastResultRow}"].Style.Fill.PatternType = ExcelFillStyle.Solid;
            ws.Cells[$"A{mLastResultRow}:M{mLastResultRow}"].Style.Fill.BackgroundColor.SetColor(Color.Red);

            mLastResultRow++;
        }

        /// <summary>
        /// Writes one summary row: total and ok counts in C and D, their ratio in F, and the
        /// averages of the summed differences in H to L, each divided by totalCount. A null
        /// Alcance, AlcanceMax or Ruido leaves its cell blank.
        /// </summary>
        public void WriteResults(string sheetName, string typeName, string model, int totalCount, int okCount, XResultData resultTotal)
        {
            if (mResultsXls == null)
                return;
            ExcelWorksheet ws = GetCheckWorksheet(typeName);

            ws.Cells[$"A{mLastResultRow}"].Value = sheetName;
            ws.Cells[$"B{mLastResultRow}"].Value = model;
            ws.Cells[$"C{mLastResultRow}"].Value = totalCount;
            ws.Cells[$"D{mLastResultRow}"].Value = okCount;
            // The cast makes this a floating-point division, so a totalCount of 0 gives NaN or
            // infinity instead of throwing. Example: 47 ok out of 50 gives 0.94.
            var percent = ((double)okCount / totalCount);
            SetRowCellPercent(typeName, $"F{mLastResultRow}", percent);

            SetRowCell(typeName, $"H{mLastResultRow}", resultTotal.Velocidad / totalCount);
            SetRowCell(typeName, $"I{mLastResultRow}", resultTotal.Presion / totalCount);
            if (resultTotal.Alcance.HasValue)
                SetRowCell(typeName, $"J{mLastResultRow}", resultTotal.Alcance.Value / totalCount);
            if (resultTotal.AlcanceMax.HasValue)
                SetRowCell(typeName, $"K{mLastResultRow}", resultTotal.AlcanceMax.Value / totalCount);
            if (resultTotal.Ruido.HasValue)
                SetRowCell(typeName, $"L{mLastResultRow}", resultTotal.Ruido.Value / totalCount);

            // The font colour follows the ratio: 0.99 or more is green, 0.9 to under 0.99 is dark
            // orange, and anything lower is red, so 0.94 is dark orange.
            if (percent >= 0.99)
                ws.Cells[$"A{mLastResultRow}:L{mLastResultRow}"].Style.Font.Color.SetColor(Color.Green);
            else if (percent >= 0.9)
                ws.Cells[$"A{mLastResultRow}:L{mLastResultRow}"].Style.Font.Color.SetColor(Color.DarkOrange);
            else
                ws.Cells[$"A{mLastResultRow}:L{mLastResultRow}"].Style.Font.Color.SetColor(Color.Red);

            mLastResultRow++;
        }

        /// <summary>
        /// Searches every cell of ws containing "TABLA", strips either spelling of "TABLA DE
        /// SELECCIÓN", and splits the rest on '/'. Example: "Tabla de selección AB-1 / AB-2" yields
        /// "AB-1" and "AB-2" after trimming, so model "ab-2" matches without regard to case.
        /// </summary>
        public bool CompareInSheet(ExcelWorksheet ws, string model)
        {
            var points = FindText("TABLA", ws);
            if (points.Count > 0)
            {
                foreach (var point in points)
                {
                    if (ws.Cells[point.Row, point.Column].Value != null)
                    {
                        var text = ws.Cells[point.Row, point.Column].Value.ToString().ToUpper().Replace("TABLA DE SELECCIÓN", "").Replace("TABLA DE SELECCION", "").Trim();
                        var datos = text.Split('/');
                        foreach (var dato in datos)
                        {
                            if (dato.Trim().Equals(model, StringComparison.OrdinalIgnoreCase))
                                return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Tries the model as given first, then with its spaces replaced by hyphens.
        /// </summary>
        public bool CompareSheetName(string complexName, string model)
        {
            if (_CompareSheetName(complexName, model))
                return true;
            else
                return _CompareSheetName(complexName, model.Replace(" ", "-"));
        }
        /// <summary>
        /// The substring test is only a quick filter. A match also needs one token of the name
        /// split on separator, or the whole name, to equal the model. Example: sheet "DF 20"
        /// matches model "DF" through the token "DF", while sheet "DF20" does not match model
        /// "DF2".
        /// </summary>
        protected bool _CompareSheetName(string complexName, string model, char separator = ' ')
        {
            if (complexName.ToUpper().Contains(model.ToUpper()))
            {
                string[] items = complexName.Split(separator);
                foreach (var item in items)
                {
                    if (item.Equals(model, StringComparison.OrdinalIgnoreCase))
                        return true;
                }
                if (complexName.Equals(model, StringComparison.OrdinalIgnoreCase))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// FindModel tries these search modes in their declared order.
        /// </summary>
        public enum FindType
        {
            SheetName,
            SheetNameSplit,
            InSheet
        }
        /// <summary>
        /// Removes "-DBL" from the model and records it in IsDbl, then runs three passes. Each pass
        /// covers every workbook and sheet before the next begins, so a sheet-name match in any
        /// workbook wins over an in-sheet match in an earlier workbook. The first hit sets
        /// SelectedSheet; if nothing matches, SelectedSheet keeps its earlier value.
        /// </summary>
        public bool FindModel(string model)
        {
            IsDbl = false;
            if (model.Contains("-DBL"))
            {
                IsDbl = true;
                model = model.Replace("-DBL", "");
            }

            foreach (FindType findType in (FindType[])Enum.GetValues(typeof(FindType)))
            {
                foreach (ExcelPackage p in mCalculationsXls)
                {
                    foreach (ExcelWorksheet ws in p.Workbook.Worksheets)
                    {
                        string sheetName = ws.Name.Trim();
                        switch (findType)
                        {
                            case FindType.SheetName:
                            case FindType.SheetNameSplit:
                                if (findType == FindType.SheetName)
                                {
                                    // Only the first pass turns hyphens into spaces, so sheet
                                    // "DF-20" is compared as "DF 20"; the second pass uses the
                                    // trimmed name unchanged.
                                    sheetName = ws.Name.Trim().Replace("-", " ");
                                }
                                if (CompareSheetName(sheetName, model))
                                {
                                    SelectedSheet = ws;
                                    return true;
                                }
                                break;
                            case FindType.InSheet:
                                if (CompareInSheet(ws, model))
                                {
                                    SelectedSheet = ws;
                                    return true;
                                }
                                break;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Scans the rows strictly between the LONGITUD label row and the DATOS row in one column.
        /// It returns the first non-empty cell as an int, with its row in the out parameter, or 0
        /// with row 0 when all are empty. Text that is not an integer makes int.Parse throw, and
        /// Prepare catches that.
        /// </summary>
        protected int FindLongitud(int idxLongitud, int idxData, int column, out int row)
        {
            row = 0;
            for (int idx = idxLongitud + 1; idx < idxData; idx++)
            {
                if (SelectedSheet.Cells[idx, column].Value != null)
                {
                    row = idx;
                    return int.Parse(SelectedSheet.Cells[idx, column].Value.ToString());
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns the text directly below the MODELO label in this column, or null when that cell
        /// is empty.
        /// </summary>
        protected string FindModelo(int idxRow, int column)
        {
            if (SelectedSheet.Cells[idxRow + 1, column].Value != null)
            {
                var modelo = SelectedSheet.Cells[idxRow + 1, column].Value.ToString();
                return modelo;
            }
            return null;
        }

        /// <summary>
        /// Walks down from the row below the label until it reaches a non-empty cell, and parses
        /// that cell as a short.
        /// </summary>
        protected short? FindBocas(int idxRow, int column)
        {
            int i = 1;
            while (SelectedSheet.Cells[idxRow + i, column].Value == null)
                i++;
            if (SelectedSheet.Cells[idxRow + i, column].Value != null)
            {
                var bocas = short.Parse(SelectedSheet.Cells[idxRow + i, column].Value.ToString());
                return bocas;
            }
            return null;
        }

        public void ExtractXData(XModeloInfo xd, int? _columnEnd = default)
        {
            var provider = System.Globalization.CultureInfo.CurrentCulture;
            // Difusor tables start two rows below the CAUDAL label and other tables one row below.
            // Each airflow block spans 4 rows, or 5 for difusor tables: with CAUDAL at row 10 and
            // a non-difusor table, rows 11, 15, 19 and so on are read. Empty airflow cells are
            // skipped, but the stepping continues.
            int row = !xd.IsDifusor ? xd.Caudal.Row + 1 : xd.Caudal.Row + 2;
            int step = !xd.IsDifusor ? 4 : 5;

            // Bucle
            while (row < SelectedSheet.Dimension.End.Row)
            {
                if (SelectedSheet.Cells[row, xd.Caudal.Column].Value != null)
                {
                    int caudal = int.Parse(SelectedSheet.Cells[row, xd.Caudal.Column].Value.ToString());
                    ExtractXDataForCaudal(xd, provider, row, caudal, _columnEnd);
                }
                row += step;
            }
        }

        /// <summary>
        /// Walks the columns to the right of the DATOS label up to columnEnd, exclusive, for a
        /// single airflow row. It dispatches on the table kind: length and height when Longitude is
        /// set, otherwise difusor, otherwise boca. grades and lastLongitud are passed by ref so a
        /// column can reuse values from the previous one.
        /// </summary>
        private void ExtractXDataForCaudal(XModeloInfo xd, System.IFormatProvider provider, int r, int caudal, int? _columnEnd = default)
        {
            int columnEnd = _columnEnd ?? SelectedSheet.Dimension.End.Column + 1;
            double? grades = null;
            bool hasGrades = false;
            int? lastLongitud = null;
            int altura = 0;
            // A value right of the DATOS label on its own row means that header row carries an
            // angle per column.
            if (SelectedSheet.Cells[xd.DataName.Row, xd.DataName.Column + 1].Value != null)
            {
                hasGrades = true;
            }

            byte idxModelo = 0;
            for (int c = xd.DataName.Column + 1; c < columnEnd; c++)
            {
                if (SelectedSheet.Cells[r, c].Value != null)
                {
                    if (xd.Longitude != null)
                    {
                        ExtractDataLAndH(xd, provider, r, caudal, ref grades, hasGrades, ref lastLongitud, ref altura, c);
                    }
                    else if (xd.IsDifusor)
                    {
                        ExtractDataDifusor(xd, provider, r, caudal, c, idxModelo);

                    }
                    else if (xd.IsBoca)
                    {
                        ExtractDataBoca(xd, provider, r, caudal, c);
                    }
                }
                // Counted for every column, empty or not, so it is the offset from the first data
                // column; being a byte, it wraps to 0 after 255.
                idxModelo++;
            }
        }

        /// <summary>
        /// Takes the model name from below the MODELO label in column c, velocity from row r and
        /// pressure from r+1. The "ALC min", "ALC max" and "DB" values come from labelled rows
        /// within the next four rows, and each is 0 when its label is missing. Returns false when
        /// the column has no model name.
        /// </summary>
        private bool ExtractDataDifusor(XModeloInfo xd, System.IFormatProvider provider, int r, int caudal, int c, byte idxModelo)
        {
            var modelo = FindModelo(xd.ModeloDifusor.Row, c);
            if (modelo != null && SelectedSheet.Cells[r, c].Value.ToString() != null && SelectedSheet.Cells[r, c].Value.ToString() != "")
            {
                double velocity = GetVelocidad(provider, r, c);
                double pression = GetPresion(provider, r, c);
                var aMin = GetAlcance(xd, provider, r, c, "ALC min");
                var aMax = GetAlcance(xd, provider, r, c, "ALC max");
                var ruido = GetRuido(xd, provider, r, c);
                var data = new XData(SelectedSheet.Name, velocity, pression, aMin, aMax, ruido);
                data.Set(modelo, idxModelo, caudal);
                DataList.Add(data);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Searches the DATOS label column in rows r+1 to r+4 for a row whose label contains the
        /// text, ignoring case, and parses column c of that row. The first containing label wins,
        /// so "ALC" also matches labels such as "ALC min". Returns 0 when no label is found.
        /// </summary>
        private double GetAlcance(XModeloInfo xd, System.IFormatProvider provider, int r, int c, string _textToFind = "ALC")
        {
            double alcance = 0;
            var rowAlcance = FindRowText(xd.DataName, _textToFind, r);
            if (rowAlcance.HasValue)
            {
                alcance = double.Parse(SelectedSheet.Cells[rowAlcance.Value, c].Value.ToString(), provider);
            }

            return alcance;
        }

        private double GetRuido(XModeloInfo xd, System.IFormatProvider provider, int r, int c)
        {
            double ruido = 0;
            var rowRuido = FindRowText(xd.DataName, "DB", r);
            if (rowRuido.HasValue)
            {
                // A noise value containing "<" is recorded as 0 instead of being parsed.
                ruido = SelectedSheet.Cells[rowRuido.Value, c].Value.ToString().Contains("<") ? 0 : double.Parse(SelectedSheet.Cells[rowRuido.Value, c].Value.ToString(), provider);
            }

            return ruido;
        }

        /// <summary>
        /// Pressure is always the row directly below the velocity row.
        /// </summary>
        private double GetPresion(System.IFormatProvider provider, int r, int c)
        {
            return double.Parse(SelectedSheet.Cells[r + 1, c].Value.ToString(), provider);
        }

        private double GetVelocidad(System.IFormatProvider provider, int r, int c)
        {
            return double.Parse(SelectedSheet.Cells[r, c].Value.ToString(), provider);
        }

        /// <summary>
        /// Reads the outlet count below the BOCAS or MODELO label, and the velocity, pressure,
        /// throw ("ALC") and noise for column c. When the throw comes out as 0 because the label is
        /// missing or the value is zero, the record is rebuilt from the "A min" and "A max" rows
        /// instead. Returns false when no outlet count is found.
        /// </summary>
        private bool ExtractDataBoca(XModeloInfo xd, System.IFormatProvider provider, int r, int caudal, int c)
        {
            var bocas = FindBocas(xd.Bocas.Row, c);
            if (bocas.HasValue && SelectedSheet.Cells[r, c].Value.ToString() != null && SelectedSheet.Cells[r, c].Value.ToString() != "")
            {
                double velocity = GetVelocidad(provider, r, c);
                double pression = GetPresion(provider, r, c);
                var alcance = GetAlcance(xd, provider, r, c, "ALC");
                var ruido = GetRuido(xd, provider, r, c);

                var data = new XData(SelectedSheet.Name, velocity, pression, alcance, ruido);

                //Comprobamos que el alcance sea debil o fuerte si no es normal
                if (alcance == 0)
                {
                    var aMin = GetAlcance(xd, provider, r, c, "A min");
                    var aMax = GetAlcance(xd, provider, r, c, "A max");
                    
                    data = new XData(SelectedSheet.Name, velocity, pression, aMin, aMax, ruido);
                }

                data.SetBocas(bocas.Value, caudal, xd.Lineas);
                DataList.Add(data);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the length from the rows between LONGITUD and DATOS in column c. When the ALTURA
        /// label cell is not merged, the height is read from that same row in the ALTURA column.
        /// When it is merged, the columns from min(Height+1, Longitude column) down to Height-1 are
        /// scanned for the first non-zero integer: with Height in column 2 and Longitude in column
        /// 4, that means columns 3, 2 and 1.
        /// </summary>
        private void ExtractDataLAndH(XModeloInfo xd, System.IFormatProvider provider, int r, int caudal, ref double? grades, bool hasGrades, ref int? lastLongitud, ref int altura, int c)
        {
            int longitudRow;
            int longitud = FindLongitud(xd.Longitude.Row, xd.DataName.Row, c, out longitudRow);

            if (longitud > 0)
            {
                var celda = SelectedSheet.Cells[xd.Height.Row, xd.Height.Column];
                altura = 0;
                if (!celda.Merge)
                {
                    altura = int.Parse(SelectedSheet.Cells[longitudRow, xd.Height.Column].Value.ToString());
                }
                else
                {
                    for (int i = Math.Min(xd.Height.Column + 1, xd.Longitude.Column); i >= xd.Height.Column - 1 && altura == 0; i--)
                    {
                        if (SelectedSheet.Cells[longitudRow, i].Value != null)
                        {
                            int.TryParse(SelectedSheet.Cells[longitudRow, i].Value.ToString(), out altura);
                        }
                    }
                }
            }

            // When the header row holds angles, "º" is stripped and the angle is parsed. A column
            // with no length of its own reuses the last length found. If the first column has
            // none, lastLongitud.Value throws, and Prepare catches it.
            if (hasGrades)
            {
                grades = double.Parse(SelectedSheet.Cells[xd.DataName.Row, c].Value.ToString().Replace("º", ""), provider);
                if (longitud > 0)
                    lastLongitud = longitud;
                else
                    longitud = lastLongitud.Value;
            }
            // Without any length, current or remembered, extraction for this sheet stops with an
            // exception that makes Prepare return false.
            if (longitud == 0 && !lastLongitud.HasValue)
                throw new Exception();
            double velocity = double.Parse(SelectedSheet.Cells[r, c].Value.ToString(), provider);
            double pression = double.Parse(SelectedSheet.Cells[r + 1, c].Value.ToString(), provider);
            double? alcance = null;
            double? ruido = null;
            var rowAlcance = FindRowText(xd.DataName, "ALC", r);
            if (rowAlcance.HasValue)
            {
                alcance = double.Parse(SelectedSheet.Cells[rowAlcance.Value, c].Value.ToString(), provider);
            }
            var rowRuido = FindRowText(xd.DataName, "DB", r);
            if (rowRuido.HasValue)
            {
                ruido = SelectedSheet.Cells[rowRuido.Value, c].Value.ToString().Contains("<") ? 0 : double.Parse(SelectedSheet.Cells[rowRuido.Value, c].Value.ToString(), provider);
            }

            // Throw and noise stay null here when their labelled rows are missing, unlike the
            // difusor and boca readers, which store 0.
            var data = new XData(SelectedSheet.Name, velocity, pression, alcance, ruido);
            data.Set(altura, longitud, caudal, grades);
            DataList.Add(data);
        }

        /// <summary>
        /// Clears the earlier state and collects the label cells of SelectedSheet, each list sorted
        /// by column, then picks a layout. An ALTURA label selects the length and height layout;
        /// otherwise the element's IsDifusor or IsBoca flag decides. Labels of different kinds are
        /// paired by position, so the k-th CAUDAL goes with the k-th DATOS. Returns true only when
        /// at least one value was extracted; any exception, including a missing paired label,
        /// yields false.
        /// </summary>
        public bool Prepare(SupraElement ele)
        {
            try
            {
                mCoordData = [];
                DataList = [];

                var xAltura = FindText("ALTURA");
                var xLongitud = FindText("LONGITUD");
                var xCaudal = FindText("CAUDAL");
                var xData = FindText("DATOS");
                var xModelo = FindText("MODELO");

                if (xModelo.Count == 0)
                {
                    // Outlet tables may label their header row BOCAS instead of MODELO.
                    xModelo = FindText("BOCAS");
                }

                if (xAltura.Count > 0)
                {
                    for (int idx = 0; idx < xAltura.Count; idx++)
                    {
                        var coord = new XModeloInfo
                        {
                            Height = xAltura[idx],
                            Longitude = xLongitud[idx],
                            Caudal = xCaudal[idx],
                            DataName = xData[idx],
                        };
                        mCoordData.Add(coord);
                    }
                    ExtractDataToCoordData();
                    if (DataList.Count > 0)
                        return true;
                }
                else if (ele.IsDifusor)
                {
                    for (int idx = 0; idx < xModelo.Count; idx++)
                    {
                        var coord = new XModeloInfo
                        {
                            ModeloDifusor = xModelo[idx],
                            Caudal = xCaudal[idx],
                            DataName = xData[idx],
                        };
                        mCoordData.Add(coord);
                    }
                    ExtractDataToCoordData();
                    if (DataList.Count > 0)
                        return true;
                }
                else if (ele.IsBoca)
                {
                    int? columnEnd = null;
                    // Reads the line count from text before " LÍNEA". Example: "X 2 LÍNEAS" gives
                    // "X 2", and the text after the last space parses to 2.
                    var xLineas = FindText("LÍNEA");
                    for (int idx = 0; idx < xModelo.Count; idx++)
                    {
                        bool add = false;
                        var coord = new XModeloInfo
                        {
                            Bocas = xModelo[idx],
                            Caudal = xCaudal[idx],
                            DataName = xData[idx],
                        };
                        if (xLineas.Count > 0)
                        {
                            var rangeStr = SelectedSheet.Cells[xLineas[idx].Row, xLineas[idx].Column];
                            if (rangeStr != null)
                            {
                                var strLineas = rangeStr.Value.ToString();
                                var idxLinea = strLineas.ToUpper().IndexOf(" LÍNEA");
                                var strLinea = strLineas.Substring(0, idxLinea);
                                coord.Lineas = byte.Parse(strLinea.Substring(strLinea.LastIndexOf(" ") + 1));
                                // Keeps a table only when its line count fits the model: 2 for a
                                // -DBL model and 1 otherwise. A one-line table is bounded by the
                                // next CAUDAL column, which must exist or the index throws.
                                if ((IsDbl && coord.Lineas == 2) || (!IsDbl && coord.Lineas == 1))
                                {
                                    add = true;
                                    if (coord.Lineas == 1)
                                    {
                                        columnEnd = xCaudal[idx + 1].Column;
                                    }
                                }
                            }
                        }
                        else
                        {
                            add = true;
                        }
                        if (add)
                            mCoordData.Add(coord);
                    }
                    // The same columnEnd bound is passed on for every block kept.
                    ExtractDataToCoordData(columnEnd);
                    if (DataList.Count > 0)
                        return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return false;
        }

        /// <summary>
        /// Extracts every block in mCoordData. With no bound passed, each block's bound is the next
        /// block's CAUDAL column, and the last block reads to the sheet's last column.
        /// </summary>
        private void ExtractDataToCoordData(int? columnEnd = default)
        {
            for (int idx = 0; idx < mCoordData.Count; idx++)
            {
                int? end = columnEnd;
                if (end == default && idx < mCoordData.Count - 1)
                {
                    end = mCoordData[idx + 1].Caudal.Column;
                }
                ExtractXData(mCoordData[idx], end);
            }
        }

        /// <summary>
        /// Looks only at the four rows below fromRow in the label's column and returns the first
        /// whose text contains the given text, ignoring case, or null if none does.
        /// </summary>
        protected int? FindRowText(XCoordenate xData, string text, int fromRow)
        {
            for (int row = fromRow + 1; row <= fromRow + 4; row++)
            {
                var range = SelectedSheet.Cells[row, xData.Column];
                if (range.Value != null && range.Value.ToString().ToUpper().Contains(text.ToUpper()))
                {
                    return row;
                }
            }
            return null;
        }

        ///Busca de forma secuencial las celdas que contengan el texto buscado. Devuelve todas las coincidencias ordenadas por columna.
        protected List<XCoordenate> FindText(string text, ExcelWorksheet sheet = null)
        {
            // Defaults to SelectedSheet, so Prepare's calls search the sheet chosen by FindModel.
            var ws = sheet ?? SelectedSheet;
            var list = new List<XCoordenate>();
            for (int r = 1; r <= (ws.Dimension?.End.Row ?? 0); r++)
            {
                for (int c = 1; c <= ws.Dimension.End.Column; c++)
                {
                    // Matching is by case-insensitive substring, so a longer label containing the
                    // text also counts.
                    if (ws.Cells[r, c].Value != null && ws.Cells[r, c].Value.ToString().ToUpper().Contains(text.ToUpper()))
                    {
                        list.Add(new XCoordenate(r, c));
                    }
                }
            }

            // OrderBy is stable, so hits in the same column keep their row order; Prepare relies
            // on this to line up the k-th hit of each label.
            return list.OrderBy(d => d.Column).ToList();
        }
    }
}
