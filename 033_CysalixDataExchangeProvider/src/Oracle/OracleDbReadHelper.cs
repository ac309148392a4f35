using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Data.OracleClient;

namespace Cysalix.DataExchange.Provider.Oracle
{
	/// <summary> 
	/// Helper class for reading information out of OracleDB by using the Oracle managed driver
	/// </summary> 
	public class OracleDbReadHelper
	{
		private readonly string _connString;

		/// <summary>
		/// Connection string to the database
		/// </summary>
        public string ConnectionString { get { return _connString; } }

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="connStr">The connection string to connect to the database</param>
		public OracleDbReadHelper(string connStr)
		{
            _connString = connStr;
		}

		/// <summary>
		/// Creates a data table from SQL command. DataTable is not necessarily a true database table. It contains the data resulting from a query and might for example contain two join tables combined into a single table. 
		/// </summary>
		/// <param name="tableName">The name of the table to read from.</param>
		/// <returns><see cref="DataTable"/></returns>
		public DataTable ReadTable(string tableName)
		{
            using (OracleConnection conn = new OracleConnection(_connString))
            {
                conn.Open();
                string qualifiedName;
                // DBMS_ASSERT.QUALIFIED_SQL_NAME raises an Oracle error unless the input is a
                // qualified SQL name. Only the returned name is formatted into the SELECT text.
                using (var nameCmd = new OracleCommand("SELECT DBMS_ASSERT.QUALIFIED_SQL_NAME(:tableName) FROM DUAL", conn))
                {
                    nameCmd.Parameters.Add("tableName", OracleType.VarChar).Value = tableName;
                    qualifiedName = Convert.ToString(nameCmd.ExecuteScalar());
                }
                string strSQL = string.Format("Select * from {0} ", qualifiedName);
                var oleCmd = new OracleCommand(strSQL, conn);
				using (var da = new OracleDataAdapter(oleCmd))
                {
                    var ds = new DataSet();
                    // The schema is loaded first so that column types can be switched to string
                    // before Fill. Fill then converts each value into text. Binary (byte[])
                    // columns keep their type here.
                    da.FillSchema(ds, SchemaType.Source, tableName);
                    // The table in the data set is named after the tableName argument as given,
                    // not the qualified name.
                    var dt = ds.Tables[tableName];
                    IEnumerable<DataColumn> columns = dt.Columns.Cast<DataColumn>();
                    foreach (var column in columns.Where(dc => !ShouldIgnoreColumnData(dc)))
                    {
                        column.DataType = typeof(string);
                    }

                    da.Fill(ds, tableName);
                    var processingTable = ds.Tables[tableName].Copy();

                    // Binary columns are dropped after filling. For example, columns ID, NAME and
                    // a BLOB column come back as ID and NAME, both strings.
                    var columnsToIgnore = dt.Columns.Cast<DataColumn>().Where(dc => ShouldIgnoreColumnData(dc));
                    var lstColumnsToIgnore = columnsToIgnore.Select(dc => dc.ColumnName).ToList();

                    // Columns are removed from a second copy while processingTable is enumerated,
                    // so the collection being looped over is never modified.
                    var dtFiltered = processingTable.Copy();

                    bool IsColumnToIgnore(DataColumn column) => lstColumnsToIgnore.Contains(column.ColumnName);
                    foreach (var columnToIgnore in processingTable.Columns.Cast<DataColumn>().Where(IsColumnToIgnore))
                    {
                        dtFiltered.Columns.Remove(columnToIgnore.ColumnName);
                    }

                    processingTable.Dispose();

                    ds.Dispose();
                    conn.Close();
                    
                    return dtFiltered;
                }
            }
		}
        private bool ShouldIgnoreColumnData(DataColumn column)
	    {
	        return column.DataType == typeof(byte[]);
	    }
	}
}
