/*
 * Copies worksheets into DataTables whose columns are all string-typed. Each public method opens
 * an ExcelAutomationManager in a using block, so the workbook is closed before the built tables
 * are returned. PopulateDataTable takes column names and one-based positions from the header row,
 * then turns every cell of each later row into text. Date-formatted serial numbers become dates,
 * other doubles become plain decimals, and blank cells become null or an empty string according to
 * isDefaultValueNull.
 */
using System;
using System.Data;
using SpreadsheetGear;

namespace Cysalix.ExcelToolkit
{
    public class ExcelDataSetReader
    {
        /// <summary>
        ///  Method to create the dataset.
        /// </summary>
        public static DataSet CreateDataSet(string filePath, bool isDefaultValueNull)
        {
            //Open the Excel file
            using (var manager = new ExcelAutomationManager(filePath))
            {
                // The names come back sorted, so tables are added in alphabetical order; a failure
                // on any one sheet, such as a duplicate header, aborts the whole call.
                var names = manager.GetWorksheetNames();
                var workSheetTables = new DataSet();

                foreach (var name in names)
                {
                    workSheetTables.Tables.Add(PopulateDataTable(manager, name, isDefaultValueNull));
                }

                return workSheetTables;
            }
        }

        public static DataSet CreateDataSet(string filePath, string workSheetName, bool isDefaultValueNull)
        {
            //Open the Excel file
            using (var manager = new ExcelAutomationManager(filePath))
            {
                // Reads only the named sheet; an unknown name surfaces as a FileLoadException from
                // the header lookup.
                return new DataSet { Tables = { PopulateDataTable(manager, workSheetName, isDefaultValueNull) } };
            }
        }

        public static DataTable CreateDataTable(string filePath, string workSheetName, bool isDefaultValueNull)
        {
            using (var manager = new ExcelAutomationManager(filePath))
            {
                var ds = PopulateDataTable(manager, workSheetName, isDefaultValueNull);
                return ds;
            }
        }

        /// <summary>
        /// Method to read worksheet.
        /// </summary>
        private static DataTable PopulateDataTable(ExcelAutomationManager manager, string workSheetName, bool isDefaultValueNull)
        {
            IWorkbook workbook = manager.OpenWorkbook();
            var columnList = manager.GetExcelWorksheetColumns(workSheetName);
            DataTable dt = new DataTable(workSheetName);

            // A sheet with no non-empty header cells yields an empty table named after the sheet,
            // with no columns or rows.
            if (columnList.Count != 0)
            {
                IWorksheet workSheet = null;
                foreach (IWorksheet ws in workbook.Worksheets)
                {
                    if (ws.Name.Equals(workSheetName))
                        workSheet = ws;
                }

                if (workSheet == null)
                {
                    throw new ArgumentException(String.Format("Worksheet {0} does not exist.", workSheetName));
                }

                foreach (var columnName in columnList)
                {
                    if (string.IsNullOrEmpty(columnName.Key))
                    {
                        continue;
                    }

                    // Add(string) creates a string column, which is why every value below is
                    // converted to text.
                    dt.Columns.Add(columnName.Key);
                }

                // Row 0 holds the headers, so data rows run from 1 to the region's row count minus
                // one; a region of 4 rows gives data rows 1, 2 and 3.
                int maxRowCount = workSheet.Cells.CurrentRegion.RowCount;
                for (int rowno = 1; rowno < maxRowCount; rowno++)
                {
                    DataRow dr = dt.NewRow();
                    dr.BeginEdit();
                    foreach (var item in columnList)
                    {
                        if (string.IsNullOrEmpty(item.Key))
                        {
                            continue;
                        }

                        // Converts back to zero-based: a header in column C is stored as 3 and
                        // read from Cells[rowno, 2].
                        int columnIndex = item.Value - 1;
                        IRange range = workSheet.Cells[rowno, columnIndex];

                        var columnValue = isDefaultValueNull ? null : String.Empty;
                        if (range != null && range.Value != null)
                        {
                            // Dates are held as serial doubles, so only a double in a Date- or
                            // DateTime-formatted cell goes through the workbook's date conversion.
                            if (range.NumberFormatType == NumberFormatType.Date && range.Value is double)

                            {
                                var datetime = NumberToDateTime(workbook, (double)range.Value);
                                // Short date text follows the current culture, so the output can
                                // differ between machines.
                                columnValue = datetime.ToShortDateString();
                            }
                            else if (range.NumberFormatType == NumberFormatType.DateTime && range.Value is double)
                            {
                                var datetime = NumberToDateTime(workbook, (double)range.Value);
                                columnValue = datetime.ToString();
                            }
                            else
                                if (range.Value is double)
                                {
                                    // Prints up to 16 decimals without exponent or grouping, e.g.
                                    // 1234.5 as "1234.5" and 3 as "3", using the current culture's
                                    // decimal separator.
                                    columnValue = ((double)range.Value).ToString("0.################");
                                }
                                else
                                {
                                    columnValue = range.Value.ToString();
                                }
                        }

                        dr[item.Key] = columnValue;
                    }
                    dr.EndEdit();
                    dt.Rows.Add(dr);
                }
            }
            return dt;
        }

        private static DateTime NumberToDateTime(SpreadsheetGear.IWorkbook workbook, double number)
        {
            if (workbook == null)
                throw new ArgumentNullException();

            // A negative serial is counted back from the date for serial 0, so -1.5 gives that
            // date minus a day and a half.
            if (number < 0)
            {
                //for negative values
                return workbook.NumberToDateTime(0).AddDays(number);
            }
            else
            {
                return workbook.NumberToDateTime(number);
            }

        }
        
    }
}
