namespace Cysalix.Integration.MyData
{
    /// <summary>
    /// A class to lookup table/column name in the database side given integration table/column name provided by the tool
    /// </summary>
    public sealed class DataDictionary
    {
        /// <summary>
        /// Find the name of the column in the database side
        /// </summary>
        /// <param name="tableName">Integration table name</param>
        /// <param name="columnName">Integration column name</param>
        /// <returns>Database column name</returns>
        public static string Lookup(string tableName, string columnName) 
        {
            // Column names pass through unchanged and tableName is not used, so integration names
            // must equal the database names.
            return columnName;
        }
    }
}
