// Stand-in for SpreadsheetGear's workbook (Factory, IWorkbook, IWorksheet): sheets of cells in
// memory. .xlsx and .xls files are read and written by NPOI; CSV is read and written here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using SpreadsheetGear.Data;

namespace SpreadsheetGear
{
    public static class Factory
    {
        /// <summary>A new workbook with one empty sheet, "Sheet1".</summary>
        public static IWorkbook GetWorkbook()
        {
            var workbook = new Workbook();
            workbook.AddSheet("Sheet1");
            return workbook;
        }

        /// <summary>Opens an .xlsx, .xls or .csv file.</summary>
        public static IWorkbook GetWorkbook(string filename)
        {
            if (!File.Exists(filename)) throw new FileNotFoundException("File not found", filename);
            return string.Equals(Path.GetExtension(filename), ".csv", StringComparison.OrdinalIgnoreCase)
                ? Workbook.ReadCsv(filename)
                : Workbook.ReadExcel(filename);
        }
    }

    internal sealed class Cell
    {
        public object Value;
        public string NumberFormat;
        public string Formula;
        public bool Bordered;
    }

    internal sealed class Workbook : IWorkbook, IWorksheets, ISheets
    {
        private readonly List<Worksheet> sheets = new List<Worksheet>();

        public IWorksheets Worksheets
        {
            get { return this; }
        }

        public ISheets Sheets
        {
            get { return this; }
        }

        public int Count
        {
            get { return sheets.Count; }
        }

        public IWorksheet this[int index]
        {
            get { return sheets[index]; }
        }

        ISheet ISheets.this[int index]
        {
            get { return sheets[index]; }
        }

        internal Worksheet ActiveSheet { get; set; }

        public IWorksheet Add()
        {
            var n = sheets.Count + 1;
            while (sheets.Any(s => s.Name == "Sheet" + n)) n++;
            return AddSheet("Sheet" + n);
        }

        internal Worksheet AddSheet(string name)
        {
            var sheet = new Worksheet(this, name);
            sheets.Add(sheet);
            return sheet;
        }

        internal void Remove(Worksheet sheet)
        {
            sheets.Remove(sheet);
            if (ActiveSheet == sheet) ActiveSheet = null;
        }

        public IEnumerator<IWorksheet> GetEnumerator()
        {
            return sheets.Cast<IWorksheet>().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>Excel's 1900 date system.</summary>
        public DateTime NumberToDateTime(double serialDate)
        {
            // The workbook's date system is never read, so a 1904-based workbook is treated as
            // 1900-based here; and because OLE dates lack Excel's 29 February 1900, serials below
            // 61 come out one day earlier than Excel shows them.
            return DateTime.FromOADate(serialDate);
        }

        /// <summary>One table a sheet, named as the sheet: the first used row gives the column names.</summary>
        public DataSet GetDataSet(GetDataFlags flags)
        {
            var dataSet = new DataSet();
            foreach (var sheet in sheets)
            {
                var table = dataSet.Tables.Add(sheet.Name);
                var used = sheet.UsedBounds();
                if (used == null) continue;
                int r1 = used[0], c1 = used[1], r2 = used[2], c2 = used[3];
                for (int c = c1; c <= c2; c++)
                {
                    var name = sheet.Text(r1, c);
                    if (name.Length == 0 || table.Columns.Contains(name)) name = "Column" + (c - c1 + 1);
                    // Of the GetDataFlags, only FormattedText is read here; any other flag has no
                    // effect.
                    table.Columns.Add(name, (flags & GetDataFlags.FormattedText) != 0 ? typeof(string) : typeof(object));
                }
                for (int r = r1 + 1; r <= r2; r++)
                {
                    var row = table.NewRow();
                    for (int c = c1; c <= c2; c++)
                    {
                        var cell = sheet.Find(r, c);
                        object value = (flags & GetDataFlags.FormattedText) != 0 ? sheet.Text(r, c) : cell == null ? null : cell.Value;
                        row[c - c1] = value ?? DBNull.Value;
                    }
                    table.Rows.Add(row);
                }
            }
            return dataSet;
        }

        public void SaveAs(string filename, FileFormat fileFormat)
        {
            if (fileFormat == FileFormat.CSV)
            {
                WriteCsv(filename);
                return;
            }
            // Only values, formulas, number formats, thin borders, gridlines, column widths and
            // the active sheet are written, and formulas are stored without a calculated result,
            // whereas SpreadsheetGear saves the whole workbook.
            NPOI.SS.UserModel.IWorkbook book = fileFormat == FileFormat.Excel8 ? (NPOI.SS.UserModel.IWorkbook)new HSSFWorkbook() : new XSSFWorkbook();
            var styles = new Dictionary<string, ICellStyle>();
            foreach (var sheet in sheets)
            {
                var target = book.CreateSheet(sheet.Name);
                target.DisplayGridlines = sheet.DisplayGridlines;
                foreach (var entry in sheet.AllCells())
                {
                    var row = target.GetRow(entry.Key.Item1) ?? target.CreateRow(entry.Key.Item1);
                    var cell = row.CreateCell(entry.Key.Item2);
                    var source = entry.Value;
                    if (source.Formula != null) cell.SetCellFormula(source.Formula);
                    else if (source.Value is double) cell.SetCellValue((double)source.Value);
                    else if (source.Value is bool) cell.SetCellValue((bool)source.Value);
                    else if (source.Value != null) cell.SetCellValue(source.Value.ToString());
                    if (source.NumberFormat != null || source.Bordered)
                        cell.CellStyle = Style(book, styles, source.NumberFormat, source.Bordered);
                }
                foreach (var width in sheet.ColumnWidths) target.SetColumnWidth(width.Key, width.Value);
            }
            if (ActiveSheet != null) book.SetActiveSheet(sheets.IndexOf(ActiveSheet));
            using (var stream = new FileStream(filename, FileMode.Create, FileAccess.Write))
            {
                book.Write(stream);
            }
            book.Close();
        }

        private static ICellStyle Style(NPOI.SS.UserModel.IWorkbook book, Dictionary<string, ICellStyle> styles, string format, bool bordered)
        {
            var key = format + "|" + bordered;
            ICellStyle style;
            if (styles.TryGetValue(key, out style)) return style;
            style = book.CreateCellStyle();
            if (format != null) style.DataFormat = book.CreateDataFormat().GetFormat(format);
            if (bordered) style.BorderTop = style.BorderBottom = style.BorderLeft = style.BorderRight = BorderStyle.Thin;
            styles.Add(key, style);
            return style;
        }

        public void Close()
        {
            sheets.Clear();
        }

        internal static Workbook ReadExcel(string filename)
        {
            var workbook = new Workbook();
            NPOI.SS.UserModel.IWorkbook book;
            using (var stream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                book = WorkbookFactory.Create(stream);
            }
            for (int i = 0; i < book.NumberOfSheets; i++)
            {
                var source = book.GetSheetAt(i);
                var sheet = workbook.AddSheet(source.SheetName);
                sheet.DisplayGridlines = source.DisplayGridlines;
                sheet.MaxColumns = book is HSSFWorkbook ? 256 : 16384;
                sheet.MaxRows = book is HSSFWorkbook ? 65536 : 1048576;
                for (int r = source.FirstRowNum; r <= source.LastRowNum; r++)
                {
                    var row = source.GetRow(r);
                    if (row == null) continue;
                    foreach (var cell in row.Cells)
                    {
                        var type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
                        object value = null;
                        if (type == CellType.Numeric) value = cell.NumericCellValue;
                        else if (type == CellType.String) value = cell.StringCellValue;
                        else if (type == CellType.Boolean) value = cell.BooleanCellValue;
                        var format = cell.CellStyle == null || cell.CellStyle.DataFormat == 0 ? null : cell.CellStyle.GetDataFormatString();
                        // Error results and empty text read as null, and a cell left with neither
                        // a value nor a number format is dropped, so borders and other styling are
                        // lost on reading, unlike SpreadsheetGear.
                        if (value is string && ((string)value).Length == 0) value = null;
                        if (value != null || format != null)
                            sheet.Set(r, cell.ColumnIndex, new Cell { Value = value, NumberFormat = format, Formula = cell.CellType == CellType.Formula ? cell.CellFormula : null });
                    }
                }
            }
            book.Close();
            return workbook;
        }

        /// <summary>A CSV file as one sheet named after the file; every field is kept as text.</summary>
        internal static Workbook ReadCsv(string filename)
        {
            var workbook = new Workbook();
            var sheet = workbook.AddSheet(Path.GetFileNameWithoutExtension(filename));
            // Numeric fields stay text, and empty fields store no cell, whereas SpreadsheetGear,
            // as Excel does, turns numeric CSV fields into numbers.
            var text = File.ReadAllText(filename);
            int row = 0, column = 0, i = 0;
            var field = new StringBuilder();
            bool quoted = false, any = false;
            Action endField = () =>
            {
                if (field.Length > 0) sheet.Set(row, column, new Cell { Value = field.ToString() });
                field.Clear();
                column++;
            };
            while (i < text.Length)
            {
                char ch = text[i++];
                any = true;
                if (quoted)
                {
                    if (ch != '"') field.Append(ch);
                    else if (i < text.Length && text[i] == '"') { field.Append('"'); i++; }
                    else quoted = false;
                }
                else if (ch == '"') quoted = true;
                else if (ch == ',') endField();
                else if (ch == '\r' || ch == '\n')
                {
                    if (ch == '\r' && i < text.Length && text[i] == '\n') i++;
                    endField();
                    row++;
                    column = 0;
                    any = false;
                }
                else field.Append(ch);
            }
            if (any) endField();
            return workbook;
        }

        /// <summary>The used cells of the active (else the first) sheet, as their displayed text.</summary>
        private void WriteCsv(string filename)
        {
            var sheet = ActiveSheet ?? sheets.FirstOrDefault();
            var output = new StringBuilder();
            var used = sheet == null ? null : sheet.UsedBounds();
            if (used != null)
            {
                for (int r = used[0]; r <= used[2]; r++)
                {
                    for (int c = used[1]; c <= used[3]; c++)
                    {
                        if (c > used[1]) output.Append(',');
                        var value = sheet.Text(r, c);
                        output.Append(value.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0 ? "\"" + value.Replace("\"", "\"\"") + "\"" : value);
                    }
                    output.Append("\r\n");
                }
            }
            File.WriteAllText(filename, output.ToString(), new UTF8Encoding(false));
        }
    }

    internal sealed class Worksheet : IWorksheet, IWorksheetWindowInfo
    {
        private readonly Workbook workbook;
        private readonly SortedDictionary<Tuple<int, int>, Cell> cells = new SortedDictionary<Tuple<int, int>, Cell>();
        private static readonly DataFormatter Formatter = new DataFormatter(CultureInfo.CurrentCulture);

        public Worksheet(Workbook workbook, string name)
        {
            this.workbook = workbook;
            Name = name;
            DisplayGridlines = true;
            MaxRows = 1048576;
            MaxColumns = 16384;
            ColumnWidths = new Dictionary<int, int>();
        }

        public string Name { get; set; }

        public bool DisplayGridlines { get; set; }

        internal int MaxRows { get; set; }

        internal int MaxColumns { get; set; }

        /// <summary>Column widths set by AutoFit, in 1/256 of a character.</summary>
        internal Dictionary<int, int> ColumnWidths { get; private set; }

        public IRange Cells
        {
            get { return new Range(this, 0, 0, MaxRows - 1, MaxColumns - 1); }
        }

        public IRange Range
        {
            get { return Cells; }
        }

        public IRange UsedRange
        {
            get
            {
                var used = UsedBounds();
                return used == null ? new Range(this, 0, 0, 0, 0) : new Range(this, used[0], used[1], used[2], used[3]);
            }
        }

        public IWorksheetWindowInfo WindowInfo
        {
            get { return this; }
        }

        public void Select()
        {
            workbook.ActiveSheet = this;
        }

        public void Delete()
        {
            workbook.Remove(this);
        }

        internal Cell Find(int row, int column)
        {
            Cell cell;
            return cells.TryGetValue(Tuple.Create(row, column), out cell) ? cell : null;
        }

        internal Cell Get(int row, int column)
        {
            var cell = Find(row, column);
            if (cell == null) cells.Add(Tuple.Create(row, column), cell = new Cell());
            return cell;
        }

        internal void Set(int row, int column, Cell cell)
        {
            var key = Tuple.Create(row, column);
            if (cell == null) cells.Remove(key);
            else cells[key] = cell;
        }

        internal IEnumerable<KeyValuePair<Tuple<int, int>, Cell>> AllCells()
        {
            return cells;
        }

        /// <summary>First row, first column, last row, last column of the cells in use; null if none.</summary>
        internal int[] UsedBounds()
        {
            if (cells.Count == 0) return null;
            var keys = cells.Keys;
            return new[] { keys.Min(k => k.Item1), keys.Min(k => k.Item2), keys.Max(k => k.Item1), keys.Max(k => k.Item2) };
        }

        /// <summary>The text a cell shows: numbers through their number format.</summary>
        internal string Text(int row, int column)
        {
            var cell = Find(row, column);
            if (cell == null || cell.Value == null) return string.Empty;
            if (cell.Value is double)
            {
                var format = cell.NumberFormat ?? "General";
                return Formatter.FormatRawCellContents((double)cell.Value, format == "General" ? 0 : 164, format);
            }
            if (cell.Value is bool) return (bool)cell.Value ? "TRUE" : "FALSE";
            return cell.Value.ToString();
        }
    }
}
