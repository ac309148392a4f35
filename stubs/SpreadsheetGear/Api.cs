// Stand-in for SpreadsheetGear's interfaces and enums (SpreadsheetGear, SpreadsheetGear.Data): the
// members the Excel toolkit and the CSV provider call. The workbook lives in memory; Factory and
// SaveAs hand the reading and writing of .xlsx/.xls files to NPOI.
using System;
using System.Collections.Generic;
using System.Data;

namespace SpreadsheetGear
{
    public enum FileFormat
    {
        OpenXMLWorkbook,
        Excel8,
        CSV
    }

    public enum NumberFormatType
    {
        General,
        Date,
        DateTime
    }

    public enum InsertShiftDirection
    {
        Down,
        Right
    }

    public enum LineStyle
    {
        None,
        Continuous
    }

    public interface IWorkbook
    {
        IWorksheets Worksheets { get; }

        ISheets Sheets { get; }

        DataSet GetDataSet(Data.GetDataFlags flags);

        DateTime NumberToDateTime(double serialDate);

        void SaveAs(string filename, FileFormat fileFormat);

        void Close();
    }

    public interface IWorksheets : IEnumerable<IWorksheet>
    {
        int Count { get; }

        IWorksheet this[int index] { get; }

        IWorksheet Add();
    }

    public interface ISheets
    {
        int Count { get; }

        ISheet this[int index] { get; }
    }

    public interface ISheet
    {
        string Name { get; set; }

        void Select();

        void Delete();
    }

    public interface IWorksheet : ISheet
    {
        /// <summary>All the cells of the sheet.</summary>
        IRange Cells { get; }

        /// <summary>All the cells of the sheet, as Cells.</summary>
        IRange Range { get; }

        /// <summary>From the first to the last cell that holds a value or a format.</summary>
        IRange UsedRange { get; }

        IWorksheetWindowInfo WindowInfo { get; }
    }

    public interface IWorksheetWindowInfo
    {
        bool DisplayGridlines { get; set; }
    }

    /// <summary>A rectangle of cells; indexers are relative to its top left cell.</summary>
    public interface IRange
    {
        IRange this[int row, int column] { get; }

        IRange this[int row1, int column1, int row2, int column2] { get; }

        IRange this[string address] { get; }

        IRange Cells { get; }

        IRange Rows { get; }

        IRange Columns { get; }

        IRange EntireRow { get; }

        IRange CurrentRegion { get; }

        int RowCount { get; }

        int ColumnCount { get; }

        /// <summary>The value of the top left cell: a double, string, bool, or null when empty. Setting it sets every cell.</summary>
        object Value { get; set; }

        string NumberFormat { set; }

        NumberFormatType NumberFormatType { get; }

        /// <summary>Sets a formula in R1C1 notation on every cell, relative to each cell.</summary>
        string FormulaR1C1 { set; }

        IBorders Borders { get; }

        void Insert(InsertShiftDirection shift);

        void CopyFromDataTable(DataTable dataTable, Data.SetDataFlags flags);

        void AutoFit();
    }

    public interface IBorders
    {
        LineStyle LineStyle { set; }
    }
}

namespace SpreadsheetGear.Data
{
    [Flags]
    public enum GetDataFlags
    {
        None = 0,
        FormattedText = 1
    }

    [Flags]
    public enum SetDataFlags
    {
        None = 0,
        AllText = 1,
        InsertCells = 2
    }
}
