/*
 * Builds SpreadsheetGear workbooks from DataSets and saves them in a format chosen by the file
 * extension. CreateWorkbook(DataSet, bool) adds one sheet per DataTable, cleans each sheet name,
 * presets number formats by column type, copies the table in, and then deletes the sheet at index
 * 0. The filePath overloads pass that workbook to SaveWorkbook. The header/footer overload also
 * inserts a title row and a footer row and draws borders on the first sheet before saving. The
 * remaining helpers format, insert or fill one column of an existing worksheet.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using SpreadsheetGear;
using System.Globalization;
using SpreadsheetGear.Data;
using Cysalix.Common;

namespace Cysalix.ExcelToolkit
{
    public class ExcelDataSetWriter
    {
        public static void CreateWorkbook(DataSet data, string filePath, string header, string footer, bool applyColumnCaption = false)
        {
            var wbk = CreateWorkbook(data, applyColumnCaption);
            if (wbk != null && wbk.Worksheets != null && wbk.Worksheets.Count > 0)
            {
                #region add header footer
                var ws1 = wbk.Worksheets[0];
                var irange = ws1.Range[0, 0].EntireRow;
                // Inserting a row above shifts the copied table down, so column names sit in row 1
                // and data in rows 2 to r_size+1, while the header text goes into A1.
                irange.Insert(InsertShiftDirection.Down);
                ws1.Range[0, 0].Value = header;

                // Sizes are taken from Tables[0] and applied to Worksheets[0].
                var r_size = data.Tables[0].Rows.Count;
                var c_size = data.Tables[0].Columns.Count;

                // Row r_size+2 is the first row after the data: with 5 data rows the title is row
                // 0, the names row 1, the data rows 2 to 6 and the footer row 7.
                var irangefooter = ws1.Range.Rows[r_size + 2, 0];
                irangefooter.Insert(InsertShiftDirection.Down);
                ws1.Range[r_size + 2, 0].Cells.Value = footer;

                // Borders cover rows 1 to r_size+1 of each column, which holds the names and the
                // data but not the title or the footer.
                for (int i = 0; i < c_size; i++)
                {
                    // setting borders
                    ws1.Range[1, i, r_size + 1, i].Rows.Borders.LineStyle = LineStyle.Continuous;                                        
                }

                //hide gridlines
                var window = ws1.WindowInfo;
                // Gridlines are hidden so only the drawn borders show.
                window.DisplayGridlines = false;

                #endregion

            }
            SaveWorkbook(wbk, filePath);
        }

        public static void CreateWorkbook(DataSet data, string filePath)
        {
            var wbk = CreateWorkbook(data);
            SaveWorkbook(wbk, filePath);
        }
      
        /// <summary>
        /// CreateWorkbook
        /// </summary>
        /// <param name="data"></param>
        /// <param name="applyColumnCaption"></param>
        public static IWorkbook CreateWorkbook(DataSet data, bool applyColumnCaption = false)
        {
            var workbook = SpreadsheetGear.Factory.GetWorkbook();
            foreach (DataTable dataTable in data.Tables)
            {
                var sheet = workbook.Worksheets.Add();
                var worksheetName = dataTable.TableName;
                // Sheet names over 31 characters become their first 28 characters plus "...",
                // exactly 31. Truncation happens before character replacement, which keeps that
                // length.
                if (worksheetName.Length > 31)
                {
                    worksheetName = worksheetName.Substring(0, 28) + "...";
                }

                // These characters cannot appear in sheet names, so each is replaced by a space.
                var chars = new[] { ':', '\\', '/', '?', '*', '[', ']' };
                foreach (var @char in chars)
                {
                    worksheetName = worksheetName.Replace(@char.ToString(CultureInfo.InvariantCulture), " ");
                }

                sheet.Name = worksheetName;
                
                if (dataTable.Columns.Count != 0)
                {
                    // The block spans rows 0 to 2 across all columns; formats are set on its
                    // per-column slices before the data is copied in.
                    var headerRange = sheet.Cells[0, 0, 2, dataTable.Columns.Count - 1];
                    for (int c = 0; c < dataTable.Columns.Count; c++)
                    {
                        var rowRange = headerRange.Cells[0, c, 2, c];
                        var type = dataTable.Columns[c].DataType;

                        if (applyColumnCaption)
                        {
                            // This renames columns in the caller's DataTable, so the captions
                            // become the sheet's header text and remain the column names
                            // afterwards.
                            dataTable.Columns[c].ColumnName = dataTable.Columns[c].Caption;
                        }                        

                        if (type == typeof(DateTime))
                            SetRangeDateTimeFormat(rowRange);                       

                        // "@" is the text format, so strings that look like numbers or dates stay
                        // text.
                        if (type == typeof(string))
                            SetRangeNumberFormat(rowRange, "@");
                    }

                    // Copies the table into the block starting at its top-left cell, using the
                    // InsertCells flag.
                    headerRange.CopyFromDataTable(dataTable, SpreadsheetGear.Data.SetDataFlags.InsertCells);
                }
            }
            workbook.Worksheets[0].Delete();
            return workbook;
        }

        public static void SetRangeDateTimeFormat (IRange range)
        {
            range.NumberFormat = "d/mm/yyy h:mm";
        }
        
        public static void SetRangeNumberFormat(IRange range, string formatString)
        {
            range.NumberFormat = formatString;
        }

        public static void SetColumnDateTimeFormat(IWorksheet worksheet, int columnIndex, int rowCount)
        {
            // Row 0 is left as the header; rows 1 to rowCount of the zero-based column get the
            // format.
            var range = worksheet.Range[1, columnIndex, rowCount, columnIndex]; 
            SetRangeDateTimeFormat(range);            
        }

        public static void SetColumnNumberFormat(IWorksheet worksheet, int columnIndex, int rowCount, string formatString)
        {
            var range = worksheet.Range[1, columnIndex, rowCount, columnIndex];
            SetRangeNumberFormat(range, formatString);
        }
        public static void SaveWorkbook(IWorkbook workbook, string filePath)
        {
            // The extension is checked first, so an unsupported one throws before anything is
            // written.
            var fileFormat = getFileFormat(filePath);            
          
            //select the worksheet to export
            if (workbook.Sheets.Count > 0)
                workbook.Sheets[0].Select();

            workbook.SaveAs(filePath, fileFormat);
        }

        private static FileFormat getFileFormat(string filePath)
        {
            // Lower-casing lets ".XLSX" match, and a path with no extension yields an empty string
            // that reaches the throw.
            var extension = Path.GetExtension(filePath).ToLower();
            switch (extension)
            {
                case ".xlsx":
                    return FileFormat.OpenXMLWorkbook;
                case ".xls":
                    return FileFormat.Excel8;
            }

            throw new ArgumentOutOfRangeException("filePath", String.Format("Excel does not support '{0}' extension.", extension));            
        }

        public static void InsertColumn(IWorksheet worksheet, int columnIndex , int rowCount, string insertColumnName)
        {
            // Unlike the SetColumn helpers, columnIndex here is one-based: 3 inserts at zero-based
            // column 2 over rows 0 to rowCount+1, shifting those cells right, and the name is
            // written in row 0.
            var r = worksheet.Range[0, columnIndex - 1, rowCount + 1, columnIndex -1];
            r.Insert(InsertShiftDirection.Right);
            var r1 = worksheet.Range[0, columnIndex - 1];
            r1.Value = insertColumnName;
        }
        public static void SetColumnFormulaR1C1(IWorksheet worksheet, int columnIndex, int rowCount, string formulaR1C1)
        {
            // The R1C1 formula is set on rows 1 to rowCount, so relative references resolve row by
            // row.
            var range = worksheet.Range[1, columnIndex, rowCount, columnIndex];
            range.FormulaR1C1 = formulaR1C1;     
        }
       
    }
}
