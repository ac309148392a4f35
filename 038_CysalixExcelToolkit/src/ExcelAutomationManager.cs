/*
 * Gives lazy, cached access to one SpreadsheetGear workbook named by the path passed to the
 * constructor, and reads its sheet names and first-row column headers. OpenWorkbook loads the file
 * on first use and keeps it in _workbook, so later reads share that instance until Dispose closes
 * it and clears the field; after that, the next read loads the file again. GetWorksheetNames and
 * GetExcelWorksheetColumns call their Native counterparts and wrap most failures in a
 * FileLoadException that carries the path.
 */
using Cysalix.Common;
using SpreadsheetGear;
using System;
using System.Collections.Generic;
using System.IO;

namespace Cysalix.ExcelToolkit
{
    /// <summary>
    /// Manages access to an Excel workbook.
    /// </summary>
    public class ExcelAutomationManager : IDisposable
    {
        private readonly string _workBookPathName;

        /// <summary>
        /// Null before the first OpenWorkbook call and after Dispose; every read method goes
        /// through OpenWorkbook to fill it.
        /// </summary>
        private IWorkbook _workbook;

        /// <summary>
        /// Initializes a new instance of an <see cref="ExcelAutomationManager"/> by specifying it's excel workbook's
        /// fullname.
        /// </summary>
        /// <param name="workBookPathName">Full name of the excel file to manage.</param>
        public ExcelAutomationManager(string workBookPathName)
        {
            _workBookPathName = workBookPathName;
        }

        /// <summary>
        /// Opens the workbook.
        /// </summary>
        /// <returns></returns>
        internal IWorkbook OpenWorkbook()
        {
            if (_workbook == null)
            {
                // The existence check runs only when nothing is cached, so once loaded the
                // workbook is reused even if the file later changes or disappears.
                if (!File.Exists(_workBookPathName))
                    throw new FileNotFoundException("File not found", _workBookPathName);

                _workbook = Factory.GetWorkbook(_workBookPathName);
            }

            return _workbook;
        }

        /// <summary>
        /// Gets the worksheet names in a file.
        /// </summary>
        /// <returns></returns>
        public string[] GetWorksheetNames()
        {
            try
            {
                string[] sheetNames = GetWorksheetNamesNative();
                // Sorted with the default string comparer, so callers get alphabetical order
                // rather than the workbook's tab order.
                Array.Sort(sheetNames);

                return sheetNames;
            }
            catch (FileNotFoundException)
            {
                // Leave the original file not found exception.
                throw;
            }
            catch (Exception ex)
            {
                // Every other failure, including a load error from the library, becomes a
                // FileLoadException with the original as its inner exception.
                throw new FileLoadException("Unable to get sheet names in the Excel file", _workBookPathName, ex);
            }
        }

        /// <summary>
        /// Returns names in the order the Worksheets collection enumerates them, without sorting
        /// them or wrapping exceptions.
        /// </summary>
        public string[] GetWorksheetNamesNative()
        {
            OpenWorkbook();

            List<string> sheetNames = new List<string>(_workbook.Worksheets.Count);
            foreach (IWorksheet worksheet in _workbook.Worksheets)
            {
                sheetNames.Add(worksheet.Name);
            }

            return sheetNames.ToArray();
        }

        public Dictionary<string, int> GetExcelWorksheetColumns(string workSheetName)
        {
            if (string.IsNullOrEmpty(workSheetName))
            {
                throw new ArgumentNullException("workSheetName", "Worksheet name cannot be empty or null");
            }

            Dictionary<string, int> columnNames;
            try
            {
                columnNames = GetExcelWorksheetColumnsNative(workSheetName);
            }
            catch (ArgumentException ex)
            {
                // An ArgumentException from the native method, such as a missing sheet or a
                // duplicate header, keeps its message in the new text. A FileNotFoundException
                // from OpenWorkbook falls to the general catch below and also becomes a
                // FileLoadException.
                throw new FileLoadException(string.Format("Unable to load Excel file due to: {0}", ex.Message), _workBookPathName, ex);
            }
            catch (Exception ex)
            {
                throw new FileLoadException("Unable to get column header names from Excel file", _workBookPathName, ex);
            }

            return columnNames;
        }

        public Dictionary<string, int> GetExcelWorksheetColumnsNative(string workSheetName)
        {
            OpenWorkbook();

            IWorksheet worksheet = null;
            foreach (IWorksheet ws in _workbook.Worksheets)
            {
                // Exact, case-sensitive name match.
                if (ws.Name.Equals(workSheetName))
                    worksheet = ws;
            }

            if (worksheet == null)
            {
                throw new ArgumentException(String.Format("Unable to load worksheet '{0}'", workSheetName));
            }

            var columns = new Dictionary<string, int>(worksheet.Cells.ColumnCount);
            for (int i = 0; i < worksheet.Cells.ColumnCount; i++)
            {
                IRange range = worksheet.Cells[0, i];
                // Blank header cells are skipped, so gaps are allowed: headers "Id", blank and
                // "Name" in columns 0 to 2 give {Id: 1, Name: 3}.
                if (range == null || range.Value == null || string.IsNullOrEmpty(range.Value.ToString()))
                    continue;

                string columnName = range.Value.ToString();

                if (columns.ContainsKey(columnName))
                {
                    throw new ArgumentException(String.Format("Duplicate header column name '{0}' in worksheet '{1}'", columnName, workSheetName));
                }

                // Positions are stored one-based, and readers subtract 1 to index Cells.
                columns.Add(columnName, i + 1);
            }

            return columns;
        }

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        public void Dispose()
        {
            // A second call does nothing, and clearing the field lets a later OpenWorkbook reload
            // the file.
            if (_workbook != null)
            {
                _workbook.Close();
                _workbook = null;
            }
        }

    }
}
