/*
 * Reads SQL Server tables into DataTables over a stored connection string, and builds connection
 * strings from login details. ReadTable returns a table's rows with each column turned to string
 * and byte[] columns dropped. ReadTableSchema returns only the columns and keys, with their source
 * types and no rows. Each read opens its own connection, issues SELECT * on the quoted table name
 * and returns a detached copy.
 */
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Cysalix.DataExchange.Provider.SqlServer
{
    public class SqlServerDbReadHelper
    {
        private readonly string _connString;

        /// <summary>
        /// Gets the conn string.
        /// </summary>        
        public string ConnectionString
        {
            get
            {
                return _connString;
            }
        }

        public SqlServerDbReadHelper(string connStr)
        {
            this._connString = connStr;

        }


        /// <summary>
        /// With Windows authentication, the user name and password are ignored. Otherwise a user id
        /// is set only if one is given, and a password only alongside a user id. Example:
        /// isUseWinAuth false, userName "", password "x" gives only Data Source and Initial
        /// Catalog.
        /// </summary>
        public static string GetConnectionString(string serverName, string database, bool isUseWinAuth,
                                                 string userName, string password)
        {
            SqlConnectionStringBuilder sqlConnectionStringBuilder = new SqlConnectionStringBuilder();
            sqlConnectionStringBuilder["Data Source"] = serverName;
            sqlConnectionStringBuilder["Initial Catalog"] = database;
            if (isUseWinAuth)
            {
                sqlConnectionStringBuilder["Integrated Security"] = "true";
            }
            else
            {
                if (!string.IsNullOrEmpty(userName))
                {
                    sqlConnectionStringBuilder["User Id"] = userName;
                    if (!string.IsNullOrEmpty(password))
                    {
                        sqlConnectionStringBuilder["Password"] = password;
                    }
                }
            }
            return sqlConnectionStringBuilder.ToString();
        }

        public DataTable ReadTable(string tableName)
        {
            using (SqlConnection conn = new SqlConnection(_connString))
            {
                conn.Open();
                SqlCommandBuilder commandBuilder = new SqlCommandBuilder();
                
                // QuoteIdentifier brackets the whole name as one identifier and doubles any ']'.
                // For example, "Order]s" becomes "[Order]]s]".
                var sql = string.Format("Select * from {0} ",commandBuilder.QuoteIdentifier(tableName));
                SqlCommand cmd = new SqlCommand(sql,conn);
                using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                {
                    DataSet dsTable = new DataSet();

                    //first: prepare the schema for a new datatable with all string columns
                    // get the current schema, albeit all additional byte[] columns
                    adapter.FillSchema(dsTable, SchemaType.Source, tableName);
                    // FillSchema with SchemaType.Source names the table tableName and gives it the
                    // database's own column types and keys.
                    var dtColumnSchema = dsTable.Tables[tableName];
                    // Force all other columns to be string
                    foreach (DataColumn dc in dtColumnSchema.Columns.Cast<DataColumn>().Where(dc =>
                        !shouldIgnoreColumnData(dc)))
                    {
                        // A column's DataType can only change while the table has no rows. This
                        // must therefore come before Fill, which then converts each loaded value
                        // to string.
                        dc.DataType = typeof (string);
                    }
                    //Second: fill the datatable with the above mention string column schema
                    adapter.Fill(dsTable, tableName);
                    // Copy yields a table outside any DataSet. Callers need that because they add
                    // the result to their own DataSet.
                    var dataTable = dsTable.Tables[tableName].Copy();
                    // find all columns which need to be omitted: data type = byte[]
                    var lstColumnsToIgnore = dtColumnSchema.Columns.Cast<DataColumn>().Where(dc =>
                        shouldIgnoreColumnData(dc)).Select(dc => dc.ColumnName).ToList();

                    // save all tableData to return
                    DataTable toReturn = dataTable.Copy();
                    
                        // remove all columns with name in lstColumnsToIgnore
                        foreach (DataColumn column in dataTable.Columns.Cast<DataColumn>().Where(
                            column => lstColumnsToIgnore.Contains(column.ColumnName)))
                        {
                            // Columns are removed from toReturn while the loop enumerates
                            // dataTable's columns. The collection being looped over is therefore
                            // never changed.
                            toReturn.Columns.Remove(column.ColumnName);
                        }
                    dataTable.Dispose();
                    dsTable.Dispose();
                    conn.Close();
                    return toReturn;
                }
            }
        }

        /// <summary>
        /// Binary SQL types, such as varbinary, image or rowversion, arrive as byte[] and are
        /// dropped from ReadTable's result.
        /// </summary>
        private bool shouldIgnoreColumnData(DataColumn column)
        {
            return column.DataType == typeof(byte[]);
        }

        /// <summary>
        /// Unlike ReadTable, this keeps the source column types and loads no rows.
        /// </summary>
        public DataTable ReadTableSchema(string tableName)
        {
            using (SqlConnection conn = new SqlConnection(_connString))
            {
                conn.Open();
                SqlCommandBuilder commandBuilder = new SqlCommandBuilder();

                var sql = string.Format("Select * from {0} ",commandBuilder.QuoteIdentifier(tableName));
                SqlCommand cmd = new SqlCommand(sql,conn);
                using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                {
                    DataSet dsTable = new DataSet();
                    //first: prepare the schema for a new datatable with all string columns
                    adapter.FillSchema(dsTable, SchemaType.Source, tableName);
                    // The copy is detached from dsTable, which is disposed next, so the caller can
                    // add it to another DataSet.
                    var dataTable = dsTable.Tables[tableName].Copy();
                    
                    dsTable.Dispose();
                    conn.Close();
                    return dataTable;
                }
            }
        }
    }
   
}
