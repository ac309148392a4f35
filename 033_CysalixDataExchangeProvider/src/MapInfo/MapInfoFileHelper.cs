using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Cysalix.DataExchange.Provider.MapInfo
{
	/// <summary>
	/// Helper class for cached MapInfo file transfer
	/// </summary>
	public static class MapInfoFileHelper
	{
		/// <summary>
		/// Create and  write a MapInfo Datafile.
		/// </summary>
		/// <param name="path">Target data file path</param>
		/// <param name="dt"><see cref="DataTable"/></param>
		public static void WriteTo(string path, DataTable dt)
		{
		    // false puts the processor in create mode, so a new table file is made at path.
		    using (var processor = new MapInfoDataProcessor(path, false))
            {
                var columns = new List<String>();
                foreach (DataColumn column in dt.Columns)
                {
                    columns.Add(column.ColumnName);
                }

                // Fields are added in column order, and each index is a 0-based position, for
                // example the third column maps to 2.
                var fieldKvIndexes = processor.AddFields(columns.ToArray());
                foreach (DataRow dr in dt.Rows)
                {
                    var pairs = new List<KeyValuePair<int, string>>();
                    foreach (var columnName in columns)
                    {
                        // Every value is written as text through ToString; DBNull becomes an empty
                        // string.
                        pairs.Add(new KeyValuePair<int, string>(fieldKvIndexes[columnName],
                                                                dr[columnName].ToString()));
                    }
                    processor.AddFeature(pairs.ToArray());
                }
            }
		}

		/// <summary>
		/// Read a MapInfo file to DataTable
		/// </summary>
		/// <param name="path">Data file path</param>
		/// <returns>DataTable</returns>
		public static DataTable ReadFrom(string path)
		{
			// true opens an existing file for reading. The table is copied before the processor
			// closes the file.
			using (var processor = new MapInfoDataProcessor(path, true))
            {
                return processor.GetFeatures().Copy();
            }
		}
	}
}
