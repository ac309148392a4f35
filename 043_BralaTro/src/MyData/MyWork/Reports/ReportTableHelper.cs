using System;
using System.Collections;
using System.Data;
using DevExpress.XtraReports.UI;

namespace MyData.MyWork.Reports
{
    /// <summary>
    /// The rows and headings of the work management reports: a table of chosen fields of the
    /// reported objects (a field "Path|Caption" reads a property path, "WorkOrder.Asset.AssetID"
    /// say, under its caption), and a report header of text lines.
    /// </summary>
    internal static class ReportTableHelper
    {
        internal static DataTable ToTable(string tableName, IEnumerable items, params string[] fields)
        {
            var table = new DataTable(tableName);
            foreach (string field in fields)
            {
                table.Columns.Add(Caption(field), typeof(object));
            }
            if (items == null) return table;
            foreach (object item in items)
            {
                var values = new object[fields.Length];
                for (int i = 0; i < fields.Length; i++)
                {
                    values[i] = Read(item, fields[i].Split('|')[0]) ?? DBNull.Value;
                }
                table.Rows.Add(values);
            }
            return table;
        }

        private static string Caption(string field)
        {
            string[] parts = field.Split('|');
            return parts.Length > 1 ? parts[1] : parts[0];
        }

        private static object Read(object item, string path)
        {
            foreach (string member in path.Split('.'))
            {
                if (item == null) return null;
                var property = item.GetType().GetProperty(member);
                item = property == null ? null : property.GetValue(item, null);
            }
            return item;
        }

        /// <summary>A report header band with a label for each line (empty lines left out).</summary>
        internal static void AddHeader(XtraReport report, params string[] lines)
        {
            var header = new ReportHeaderBand();
            foreach (string line in lines)
            {
                if (!string.IsNullOrEmpty(line)) header.Controls.Add(new XRLabel { Text = line });
            }
            report.Bands.Add(header);
        }
    }
}
