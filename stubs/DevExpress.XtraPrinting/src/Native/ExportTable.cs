// Part of the DevExpress.XtraPrinting stand-in (no maker's code): the document of a printing link
// or a report as what it really holds here, a table of rows under header and footer lines. It is
// written as .xls/.xlsx through NPOI, as PDF through PdfPig, and as CSV, HTML, MHT, RTF or text by
// itself, and shown in a plain preview window.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;

namespace DevExpress.XtraPrinting.Native
{
    /// <summary>One cell: the value itself and the text it is shown as.</summary>
    public class ExportCell
    {
        public ExportCell(object value, string text)
        {
            Value = value is DBNull ? null : value;
            Text = text ?? string.Empty;
        }

        public ExportCell(object value) : this(value, TextOf(value)) { }

        public object Value { get; private set; }
        public string Text { get; private set; }

        public static string TextOf(object value)
        {
            if (value == null || value is DBNull) return string.Empty;
            if (value is DateTime)
            {
                var date = (DateTime)value;
                return date.TimeOfDay == TimeSpan.Zero ? date.ToShortDateString() : date.ToString(CultureInfo.CurrentCulture);
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }

    /// <summary>A component whose content a printing link exports (a pivot grid's cells).</summary>
    public interface IExportTableSource
    {
        ExportTable CreateExportTable();
    }

    public class ExportTable
    {
        public ExportTable()
        {
            HeaderLines = new List<string>();
            FooterLines = new List<string>();
            Columns = new List<string>();
            Rows = new List<ExportCell[]>();
        }

        public string Title { get; set; }
        public bool Landscape { get; set; }
        public List<string> HeaderLines { get; private set; }
        public List<string> FooterLines { get; private set; }
        public List<string> Columns { get; private set; }
        public List<ExportCell[]> Rows { get; private set; }

        public void AddRow(IEnumerable<ExportCell> cells)
        {
            var row = cells.ToList();
            while (row.Count < Columns.Count) row.Add(new ExportCell(null));
            Rows.Add(row.ToArray());
        }

        /// <summary>
        /// The rows of a bound data source (a DataSet with its member, a table, a view, a list or
        /// one object or DataRow), one column per bound property; child lists are left out. With
        /// members given, only those columns are taken, in that order.
        /// </summary>
        public static ExportTable FromDataSource(object dataSource, string dataMember, IList<string> members = null)
        {
            var table = new ExportTable();
            if (dataSource == null) return table;
            var row = dataSource as DataRow;
            if (row != null)
            {
                foreach (DataColumn column in row.Table.Columns)
                {
                    if (members != null && !members.Contains(column.ColumnName)) continue;
                    table.Columns.Add(column.ColumnName);
                }
                table.AddRow(table.Columns.Select(name => new ExportCell(row[name])));
                return table;
            }
            var list = ListBindingHelper.GetList(dataSource, dataMember);
            var properties = ListBindingHelper.GetListItemProperties(list)
                .Cast<PropertyDescriptor>()
                .Where(p => p.PropertyType == typeof(string) || p.PropertyType == typeof(byte[]) || !typeof(IEnumerable).IsAssignableFrom(p.PropertyType))
                .ToList();
            if (members != null && members.Count > 0)
                properties = members.Select(m => properties.FirstOrDefault(p => p.Name == m)).Where(p => p != null).ToList();
            table.Columns.AddRange(properties.Select(p => string.IsNullOrEmpty(p.DisplayName) ? p.Name : p.DisplayName));
            var items = list is IEnumerable && !(list is string) ? ((IEnumerable)list).Cast<object>() : new[] { list };
            foreach (var item in items)
            {
                var current = item;
                table.AddRow(properties.Select(p => new ExportCell(SafeValue(p, current))));
            }
            return table;
        }

        private static object SafeValue(PropertyDescriptor property, object item)
        {
            try
            {
                return property.GetValue(item);
            }
            catch (Exception)
            {
                return null;
            }
        }

        private IEnumerable<string> AllHeaderLines
        {
            get
            {
                if (!string.IsNullOrEmpty(Title)) yield return Title;
                foreach (var line in HeaderLines.Where(l => !string.IsNullOrEmpty(l))) yield return line;
            }
        }

        /// <summary>The rows as text, for showing.</summary>
        public DataTable ToDataTable()
        {
            var result = new DataTable(Title ?? "Document");
            foreach (var name in Columns)
            {
                var unique = name;
                for (var i = 2; result.Columns.Contains(unique); i++) unique = name + " (" + i + ")";
                result.Columns.Add(unique, typeof(string));
            }
            foreach (var row in Rows)
                result.Rows.Add(row.Take(Columns.Count).Select(c => (object)c.Text).ToArray());
            return result;
        }

        public void WriteXls(string path, bool xlsx, TextExportMode mode)
        {
            IWorkbook workbook = xlsx ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
            var sheet = workbook.CreateSheet(SheetName());
            var dateStyle = workbook.CreateCellStyle();
            // Every DateTime cell gets this one fixed Excel format, whatever text it was shown as,
            // while DevExpress's XLS export carries the display format of each cell over.
            dateStyle.DataFormat = workbook.CreateDataFormat().GetFormat("dd/mm/yyyy hh:mm");
            var boldFont = workbook.CreateFont();
            boldFont.IsBold = true;
            var boldStyle = workbook.CreateCellStyle();
            boldStyle.SetFont(boldFont);
            var rowIndex = 0;
            foreach (var line in AllHeaderLines)
                sheet.CreateRow(rowIndex++).CreateCell(0).SetCellValue(line);
            if (Columns.Count > 0)
            {
                var header = sheet.CreateRow(rowIndex++);
                for (var i = 0; i < Columns.Count; i++)
                {
                    var cell = header.CreateCell(i);
                    cell.SetCellValue(Columns[i]);
                    cell.CellStyle = boldStyle;
                }
            }
            foreach (var row in Rows)
            {
                var sheetRow = sheet.CreateRow(rowIndex++);
                for (var i = 0; i < row.Length; i++)
                {
                    var cell = sheetRow.CreateCell(i);
                    var value = row[i].Value;
                    if (mode == TextExportMode.Text || value == null || value is string) cell.SetCellValue(row[i].Text);
                    else if (value is bool) cell.SetCellValue((bool)value);
                    else if (value is DateTime)
                    {
                        cell.SetCellValue((DateTime)value);
                        cell.CellStyle = dateStyle;
                    }
                    else if (IsNumber(value)) cell.SetCellValue(Convert.ToDouble(value, CultureInfo.InvariantCulture));
                    else cell.SetCellValue(row[i].Text);
                }
            }
            foreach (var line in FooterLines.Where(l => !string.IsNullOrEmpty(l)))
                sheet.CreateRow(rowIndex++).CreateCell(0).SetCellValue(line);
            using (var stream = new FileStream(path, FileMode.Create, FileAccess.Write))
                workbook.Write(stream);
        }

        private string SheetName()
        {
            var name = string.IsNullOrEmpty(Title) ? "Sheet1" : new string(Title.Where(c => "[]*?/\\:".IndexOf(c) < 0).ToArray());
            return name.Length == 0 ? "Sheet1" : name.Length > 31 ? name.Substring(0, 31) : name;
        }

        private static bool IsNumber(object value)
        {
            return value is byte || value is short || value is int || value is long || value is float
                   || value is double || value is decimal || value is sbyte || value is ushort || value is uint || value is ulong;
        }

        public void WriteCsv(string path)
        {
            var text = new StringBuilder();
            Func<string, string> quote = s => s.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0 ? "\"" + s.Replace("\"", "\"\"") + "\"" : s;
            foreach (var line in AllHeaderLines) text.AppendLine(quote(line));
            if (Columns.Count > 0) text.AppendLine(string.Join(",", Columns.Select(quote)));
            foreach (var row in Rows) text.AppendLine(string.Join(",", row.Select(c => quote(c.Text))));
            foreach (var line in FooterLines.Where(l => !string.IsNullOrEmpty(l))) text.AppendLine(quote(line));
            File.WriteAllText(path, text.ToString(), Encoding.UTF8);
        }

        public string ToHtml()
        {
            Func<string, string> encode = WebUtility.HtmlEncode;
            var html = new StringBuilder();
            html.Append("<html><head><meta charset=\"utf-8\"><title>").Append(encode(Title ?? string.Empty)).AppendLine("</title></head><body>");
            foreach (var line in AllHeaderLines) html.Append("<p>").Append(encode(line)).AppendLine("</p>");
            html.AppendLine("<table border=\"1\" cellspacing=\"0\" cellpadding=\"2\">");
            if (Columns.Count > 0)
                html.Append("<tr>").Append(string.Concat(Columns.Select(c => "<th>" + encode(c) + "</th>"))).AppendLine("</tr>");
            foreach (var row in Rows)
                html.Append("<tr>").Append(string.Concat(row.Select(c => "<td>" + encode(c.Text) + "</td>"))).AppendLine("</tr>");
            html.AppendLine("</table>");
            foreach (var line in FooterLines.Where(l => !string.IsNullOrEmpty(l))) html.Append("<p>").Append(encode(line)).AppendLine("</p>");
            html.AppendLine("</body></html>");
            return html.ToString();
        }

        public void WriteHtml(string path)
        {
            File.WriteAllText(path, ToHtml(), Encoding.UTF8);
        }

        /// <summary>A web archive: one MIME part holding the HTML page.</summary>
        public void WriteMht(string path)
        {
            const string boundary = "----=_NextPart_Export";
            var text = new StringBuilder();
            text.Append("MIME-Version: 1.0\r\n");
            text.Append("Content-Type: multipart/related; boundary=\"").Append(boundary).Append("\"; type=\"text/html\"\r\n\r\n");
            text.Append("--").Append(boundary).Append("\r\n");
            text.Append("Content-Type: text/html; charset=\"utf-8\"\r\nContent-Transfer-Encoding: 8bit\r\nContent-Location: file:///export.html\r\n\r\n");
            text.Append(ToHtml().Replace("\n", "\r\n")).Append("\r\n");
            text.Append("--").Append(boundary).Append("--\r\n");
            File.WriteAllText(path, text.ToString(), new UTF8Encoding(false));
        }

        public void WriteRtf(string path)
        {
            Func<string, string> encode = s =>
            {
                var b = new StringBuilder();
                foreach (var c in s)
                {
                    if (c == '\\' || c == '{' || c == '}') b.Append('\\').Append(c);
                    else if (c == '\n') b.Append("\\line ");
                    else if (c == '\r') continue;
                    else if (c > 127) b.Append("\\u").Append((int)(short)c).Append('?');
                    else b.Append(c);
                }
                return b.ToString();
            };
            var rtf = new StringBuilder();
            rtf.Append("{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Arial;}}\\fs18 ");
            foreach (var line in AllHeaderLines) rtf.Append("{\\b ").Append(encode(line)).Append("}\\par ");
            if (Columns.Count > 0) rtf.Append("{\\b ").Append(string.Join("\\tab ", Columns.Select(encode))).Append("}\\par ");
            foreach (var row in Rows) rtf.Append(string.Join("\\tab ", row.Select(c => encode(c.Text)))).Append("\\par ");
            foreach (var line in FooterLines.Where(l => !string.IsNullOrEmpty(l))) rtf.Append(encode(line)).Append("\\par ");
            rtf.Append("}");
            File.WriteAllText(path, rtf.ToString(), Encoding.ASCII);
        }

        /// <summary>A4 pages of text lines in Helvetica: the header lines, then the rows in columns.</summary>
        public void WritePdf(string path)
        {
            const double fontSize = 8, lineHeight = 11, margin = 36;
            var builder = new PdfDocumentBuilder();
            var font = builder.AddStandard14Font(Standard14Font.Helvetica);
            var bold = builder.AddStandard14Font(Standard14Font.HelveticaBold);
            // With more than six columns the pages turn landscape even when Landscape is false,
            // whereas DevExpress takes the orientation from the page settings alone.
            var landscape = Landscape || Columns.Count > 6;
            PdfPageBuilder page = null;
            double y = 0, width = 0;
            Action newPage = () =>
            {
                page = builder.AddPage(PageSize.A4, !landscape);
                width = page.PageSize.Width - 2 * margin;
                y = page.PageSize.Height - margin;
            };
            newPage();
            Action<string, double, double, PdfDocumentBuilder.AddedFont> write = (text, x, size, f) =>
            {
                if (!string.IsNullOrEmpty(text)) page.AddText(Printable(text), size, new PdfPoint(margin + x, y), f);
            };
            foreach (var line in AllHeaderLines)
            {
                write(line, 0, fontSize + 4, bold);
                y -= lineHeight + 6;
            }
            var columnCount = Math.Max(Columns.Count, Rows.Count == 0 ? 0 : Rows.Max(r => r.Length));
            var columnWidth = columnCount == 0 ? width : width / columnCount;
            var maxChars = Math.Max(3, (int)(columnWidth / (fontSize * 0.5)) - 1);
            // Texts longer than a column are cut and end in "~", so the PDF holds truncated lines
            // of text, unlike DevExpress, which draws the document as it is laid out in its print
            // preview.
            Func<string, string> fit = s => s.Length > maxChars ? s.Substring(0, maxChars - 1) + "~" : s;
            Action writeHeader = () =>
            {
                for (var i = 0; i < Columns.Count; i++) write(fit(Columns[i]), i * columnWidth, fontSize, bold);
                y -= lineHeight;
            };
            writeHeader();
            foreach (var row in Rows)
            {
                if (y < margin)
                {
                    newPage();
                    writeHeader();
                }
                for (var i = 0; i < row.Length; i++) write(fit(row[i].Text), i * columnWidth, fontSize, font);
                y -= lineHeight;
            }
            foreach (var line in FooterLines.Where(l => !string.IsNullOrEmpty(l)))
            {
                if (y < margin) newPage();
                y -= 4;
                write(line, 0, fontSize, font);
                y -= lineHeight;
            }
            File.WriteAllBytes(path, builder.Build());
        }

        // Helvetica of the standard fonts covers Latin-1 only.
        private static string Printable(string text)
        {
            return new string(text.Select(c => c == '\t' ? ' ' : c < 32 || c > 255 ? '?' : c).ToArray());
        }

        /// <summary>A plain window with the header lines, the rows and the footer lines.</summary>
        public void ShowPreview(IWin32Window owner, bool modal)
        {
            var form = new PreviewForm(this);
            if (modal)
            {
                using (form) form.ShowDialog(owner);
            }
            else
            {
                form.Show(owner);
            }
        }
    }
}
