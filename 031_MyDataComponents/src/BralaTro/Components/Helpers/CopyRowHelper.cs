using System.Data;
using MyData.Metadata;

namespace MyData.Components.Helpers
{
    /// <summary>
    /// Helper class to copy a DataRow
    /// Similar to the DataRow.NewRow() method, but the difference is that
    /// CopyRowHelper.CopyRow() will also populate the data values in addition to
    /// assigning schema adn adding the new row in data table.
    /// </summary>
    public static class CopyRowHelper
    {
        /// <summary>
        /// The copied values must fit the metadata table's columns in order, and the source row may
        /// not have more items than the table has columns. Any columns left over stay null.
        /// </summary>
        public static DataRow CopyRow(DataRow sourceRow, IDataMetadata _metadata)
        {
            DataTable table = _metadata.ToDataTable();
            DataRow newRow = table.NewRow();
            object[] objArray = new object[table.Columns.Count];
            // Copying into an array the size of the target allows a source with fewer columns.
            sourceRow.ItemArray.CopyTo(objArray, 0);

            newRow.ItemArray = objArray;
            // The row is added to a fresh table on each call, so every copy has its own table.
            table.Rows.Add(newRow);
            return newRow;
        }
    }
}
