using System.Data;
using SpreadsheetGear;
using SpreadsheetGear.Data;

namespace Cysalix.DataExchange.Provider.Csv
{
	/// <summary>
	/// CSV helper for cached Csv file transfer
	/// </summary>
	public static class CsvFileHelper
	{
		/// <summary>
		/// Read a csv file to DataTable
		/// </summary>
		/// <param name="path">Data file path</param>
		/// <returns>DataTable</returns>
		public static DataTable ReadFrom(string path)
		{
			IWorkbook workbook = Factory.GetWorkbook(path);

            DataSet ds = null;
            try
            {
                // FormattedText gives each cell as its displayed text, so every column is read as
                // text.
                ds = workbook.GetDataSet(GetDataFlags.FormattedText);
                // Only the first table is used. It is copied so that it stays usable after the
                // data set is disposed in the finally block.
                DataTable dt = ds.Tables[0].Copy();
                return dt;
            }
            finally
            {
			    // The workbook is closed even when reading fails.
			    if (workbook != null) workbook.Close();
                if(ds!=null) ds.Dispose();
            }
		}

		/// <summary>
		/// Populate workbook
		/// </summary>
		/// <param name="ds">workbook data source</param>
		/// <returns>Workbook object</returns>
		private static IWorkbook createWorkbook(DataSet ds)
		{
		    var dt = ds.Tables[0];
			IWorkbook workbook = Factory.GetWorkbook();
            IWorksheet worksheet = workbook.Worksheets[0];
            worksheet.Name = dt.TableName;
            IRange range = worksheet.Cells["A1"];
            // AllText writes every value as text, so the library does not turn numbers or dates
            // into typed cells.
            range.CopyFromDataTable(dt, SetDataFlags.AllText);
			return workbook;
		}

		/// <summary>
		/// Create and write csv file for <see cref="DataTable"/>
		/// </summary>
		/// <param name="targetFilePath">Target file path</param>
		/// <param name="dt"><see cref="DataTable"/></param>
		public static void WriteToFile(string targetFilePath, DataTable dt)
		{
			IWorkbook workbook = null;
		    var ds = new DataSet();
            try
            {
                // A DataTable can belong to only one DataSet, so a copy is added and the caller's
                // table stays in its own set.
                ds.Tables.Add(dt.Copy());
                workbook = createWorkbook(ds);
                //Set Column Width to Customized
                foreach (IWorksheet sheet in workbook.Worksheets)
                {
                    sheet.UsedRange.Columns.AutoFit();
                }

                workbook.SaveAs(targetFilePath, FileFormat.CSV);
            }
            finally
            {
                if (workbook != null) workbook.Close();
                if(ds!=null) ds.Dispose();
            }
		}
	}
}
