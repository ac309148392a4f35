// Stand-in for SpreadsheetGear's IRange: a rectangle of cells of an in-memory sheet, with values,
// number formats, borders, R1C1 formulas, inserting cells and copying a DataTable in.
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using NPOI.SS.UserModel;
using SpreadsheetGear.Data;

namespace SpreadsheetGear
{
    internal sealed class Range : IRange, IBorders
    {
        private readonly Worksheet sheet;
        private readonly int r1, c1, r2, c2;

        public Range(Worksheet sheet, int row1, int column1, int row2, int column2)
        {
            this.sheet = sheet;
            r1 = row1;
            c1 = column1;
            r2 = row2;
            c2 = column2;
        }

        public IRange this[int row, int column]
        {
            get { return new Range(sheet, r1 + row, c1 + column, r1 + row, c1 + column); }
        }

        public IRange this[int row1, int column1, int row2, int column2]
        {
            get { return new Range(sheet, r1 + row1, c1 + column1, r1 + row2, c1 + column2); }
        }

        /// <summary>An A1 address ("B3" or "A1:C2"), relative to this range.</summary>
        public IRange this[string address]
        {
            get
            {
                var corners = address.Split(':').Select(ParseA1).ToArray();
                var last = corners[corners.Length - 1];
                return this[corners[0].Item1, corners[0].Item2, last.Item1, last.Item2];
            }
        }

        public IRange Cells
        {
            get { return this; }
        }

        public IRange Rows
        {
            get { return this; }
        }

        public IRange Columns
        {
            get { return this; }
        }

        public IRange EntireRow
        {
            get { return new Range(sheet, r1, 0, r2, sheet.MaxColumns - 1); }
        }

        /// <summary>The block around the top left cell bounded by empty rows and columns.</summary>
        public IRange CurrentRegion
        {
            get
            {
                int top = r1, left = c1, bottom = r1, right = c1;
                bool grown = true;
                while (grown)
                {
                    grown = false;
                    if (top > 0 && AnyValue(top - 1, top - 1, left - 1, right + 1)) { top--; grown = true; }
                    if (AnyValue(bottom + 1, bottom + 1, left - 1, right + 1)) { bottom++; grown = true; }
                    if (left > 0 && AnyValue(top - 1, bottom + 1, left - 1, left - 1)) { left--; grown = true; }
                    if (AnyValue(top - 1, bottom + 1, right + 1, right + 1)) { right++; grown = true; }
                }
                return new Range(sheet, top, left, bottom, right);
            }
        }

        public int RowCount
        {
            get { return r2 - r1 + 1; }
        }

        public int ColumnCount
        {
            get { return c2 - c1 + 1; }
        }

        public object Value
        {
            get
            {
                var cell = sheet.Find(r1, c1);
                return cell == null ? null : cell.Value;
            }
            set
            {
                var stored = ToCellValue(value, false);
                ForEachCell(cell => { cell.Value = stored; cell.Formula = null; });
            }
        }

        public string NumberFormat
        {
            set { ForEachCell(cell => cell.NumberFormat = value); }
        }

        public NumberFormatType NumberFormatType
        {
            get
            {
                var cell = sheet.Find(r1, c1);
                var format = cell == null ? null : cell.NumberFormat;
                // Only dates and date-times are told apart here: every other format, and a
                // time-only format too, comes out as General or DateTime, while SpreadsheetGear
                // also reports kinds such as Number or Percent.
                if (format == null || !DateUtil.IsADateFormat(164, format)) return NumberFormatType.General;
                var unquoted = Regex.Replace(format, "\"[^\"]*\"|\\[[^\\]]*\\]", "");
                return unquoted.IndexOfAny(new[] { 'h', 'H', 's', 'S' }) >= 0 ? NumberFormatType.DateTime : NumberFormatType.Date;
            }
        }

        public string FormulaR1C1
        {
            set
            {
                for (int r = r1; r <= r2; r++)
                    for (int c = c1; c <= c2; c++)
                    {
                        var cell = sheet.Get(r, c);
                        cell.Formula = ToA1(value.TrimStart('='), r, c);
                        // The formula is only translated to A1 text and never calculated, so Value
                        // reads null for these cells afterwards, whereas SpreadsheetGear
                        // calculates the formula and returns its result.
                        cell.Value = null;
                    }
            }
        }

        public IBorders Borders
        {
            get { return this; }
        }

        public LineStyle LineStyle
        {
            // Any style other than None becomes a plain border flag, saved as thin lines on all
            // four sides of every cell, whereas SpreadsheetGear keeps the chosen line style and
            // edges.
            set { ForEachCell(cell => cell.Bordered = value != LineStyle.None); }
        }

        /// <summary>Moves the cells at and after this range down (or right) by its size.</summary>
        public void Insert(InsertShiftDirection shift)
        {
            bool down = shift == InsertShiftDirection.Down;
            var moving = sheet.AllCells()
                .Where(e => down ? e.Key.Item1 >= r1 && e.Key.Item2 >= c1 && e.Key.Item2 <= c2
                                 : e.Key.Item2 >= c1 && e.Key.Item1 >= r1 && e.Key.Item1 <= r2)
                .ToList();
            foreach (var entry in moving) sheet.Set(entry.Key.Item1, entry.Key.Item2, null);
            // Only the stored cells are moved: formulas that point at the shifted cells keep their
            // old A1 references, whereas SpreadsheetGear rewrites such references.
            foreach (var entry in moving)
                sheet.Set(entry.Key.Item1 + (down ? RowCount : 0), entry.Key.Item2 + (down ? 0 : ColumnCount), entry.Value);
        }

        /// <summary>
        /// Writes the column names in the first row and the rows below them. Each column keeps the
        /// number format its first cell had; InsertCells first moves the cells there down out of the way.
        /// </summary>
        public void CopyFromDataTable(DataTable dataTable, SetDataFlags flags)
        {
            var formats = new string[dataTable.Columns.Count];
            for (int j = 0; j < formats.Length; j++)
            {
                var cell = sheet.Find(r1, c1 + j);
                formats[j] = cell == null ? null : cell.NumberFormat;
            }
            if ((flags & SetDataFlags.InsertCells) != 0)
                new Range(sheet, r1, c1, r1 + dataTable.Rows.Count, c1 + formats.Length - 1).Insert(InsertShiftDirection.Down);

            bool allText = (flags & SetDataFlags.AllText) != 0;
            for (int j = 0; j < formats.Length; j++)
            {
                // The header row is always written, and flags other than InsertCells and AllText
                // are not read, whereas SpreadsheetGear's SetDataFlags can also leave the column
                // names out.
                sheet.Set(r1, c1 + j, new Cell { Value = dataTable.Columns[j].ColumnName, NumberFormat = formats[j] });
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    var value = ToCellValue(dataTable.Rows[i][j], allText);
                    sheet.Set(r1 + 1 + i, c1 + j, new Cell { Value = value, NumberFormat = formats[j] });
                }
            }
        }

        /// <summary>Widens each column to its longest text.</summary>
        public void AutoFit()
        {
            foreach (var column in sheet.AllCells().Where(e => e.Key.Item1 >= r1 && e.Key.Item1 <= r2 && e.Key.Item2 >= c1 && e.Key.Item2 <= c2)
                .GroupBy(e => e.Key.Item2))
            {
                var longest = column.Max(e => sheet.Text(e.Key.Item1, e.Key.Item2).Length);
                // The width is counted in characters of displayed text rather than measured in the
                // cell font as SpreadsheetGear does; for example, a longest text of 10 characters
                // gives (10 + 2) * 256 = 3072, and widths stop at 255 characters.
                sheet.ColumnWidths[column.Key] = Math.Min(255, longest + 2) * 256;
            }
        }

        private void ForEachCell(Action<Cell> change)
        {
            for (int r = r1; r <= r2; r++)
                for (int c = c1; c <= c2; c++)
                    change(sheet.Get(r, c));
        }

        private bool AnyValue(int top, int bottom, int left, int right)
        {
            return sheet.AllCells().Any(e => e.Value.Value != null && e.Key.Item1 >= top && e.Key.Item1 <= bottom
                                             && e.Key.Item2 >= left && e.Key.Item2 <= right);
        }

        /// <summary>How a value is held in a cell: numbers and dates as doubles, text, booleans, or null.</summary>
        private static object ToCellValue(object value, bool allText)
        {
            if (value == null || value is DBNull) return null;
            if (allText) return Convert.ToString(value);
            if (value is DateTime) return ((DateTime)value).ToOADate();
            if (value is bool || value is string) return value;
            if (value is double || value is float || value is decimal || value is int || value is long || value is short || value is byte)
                return Convert.ToDouble(value);
            return value.ToString();
        }

        private static Tuple<int, int> ParseA1(string address)
        {
            var match = Regex.Match(address.Trim(), @"^\$?([A-Za-z]+)\$?(\d+)$");
            if (!match.Success) throw new ArgumentException("Not an A1 address: " + address, "address");
            int column = match.Groups[1].Value.ToUpperInvariant().Aggregate(0, (n, ch) => n * 26 + ch - 'A' + 1) - 1;
            return Tuple.Create(int.Parse(match.Groups[2].Value) - 1, column);
        }

        /// <summary>R1C1 references (R[-1]C, R2C3, RC[1]) of a formula in cell (row, column) as A1 references.</summary>
        private static string ToA1(string formula, int row, int column)
        {
            return Regex.Replace(formula, @"(?<![A-Za-z])R(\[-?\d+\]|\d+)?C(\[-?\d+\]|\d+)?(?![A-Za-z(])", m =>
            {
                int r = Part(m.Groups[1].Value, row), c = Part(m.Groups[2].Value, column);
                var letters = new StringBuilder();
                for (int n = c + 1; n > 0; n = (n - 1) / 26) letters.Insert(0, (char)('A' + (n - 1) % 26));
                return letters.ToString() + (r + 1);
            });
        }

        private static int Part(string text, int current)
        {
            if (text.Length == 0) return current;
            return text[0] == '[' ? current + int.Parse(text.Trim('[', ']')) : int.Parse(text) - 1;
        }
    }
}
