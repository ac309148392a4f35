/*
 * Inserts every row of a DataSet into the SQL Server tables of the same names by bulk copy, all
 * inside one transaction. InsertNew marks each row of a copy of each table as Added and hands it
 * to sqlBulkUpdate. sqlBulkUpdate maps columns by name and writes with constraint checking on. Any
 * failure rolls back the whole DataSet and is rethrown wrapped in a CException.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Cysalix.Common.Util;

namespace Cysalix.DataExchange.Provider.SqlServer
{
    public class SqlServerDbUpdateHelper
    {
        public string ConnectionString { get; private set; }

        #region constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="connStr"></param>        
        public SqlServerDbUpdateHelper(string connStr)
        {
            // Parsing through the builder normalizes the string, and it throws here if the string
            // holds an unknown keyword.
            SqlConnectionStringBuilder oSqlConnectionStringBuilder = new SqlConnectionStringBuilder(connStr);
            ConnectionString = oSqlConnectionStringBuilder.ToString();
        }



        #endregion


        public void InsertNew(DataSet ds)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(ConnectionString))
                {
                    connection.Open();
                    SqlTransaction trans = connection.BeginTransaction();

                    try
                    {
                        foreach (DataTable dt in ds.Tables)
                        {
                            // Working on a copy leaves the caller's DataSet and its row states
                            // untouched.
                            DataTable dtWithAddedRows = dt.Copy();
                            // SetAdded works only on Unchanged rows, so every row is first made
                            // Unchanged. Rows marked Deleted are dropped by this call.
                            dtWithAddedRows.AcceptChanges();
                            foreach (DataRow row in dtWithAddedRows.Rows)
                            {
                                row.SetAdded();
                            }
                            sqlBulkUpdate(dtWithAddedRows, connection, trans);
                        }
                        // Commit happens only after every table is written. A failure in any table
                        // undoes all of them.
                        trans.Commit();
                    }
                    catch
                    {
                        trans.Rollback();
                        throw;
                    }

                   connection.Close();
                }
            }
            catch (Exception ex)
            {
                throw new CException("Fail to update the target Microsoft SQL Server database.", ex);
            }
        }



        private void sqlBulkUpdate(DataTable dt, SqlConnection sqlConn, SqlTransaction trans)
        {
            // SqlBulkCopy.WriteToServer(dt) sends the table to the destination named by
            // dt.TableName.
            SqlBulkCopy bulkCopy = new SqlBulkCopy(sqlConn, SqlBulkCopyOptions.CheckConstraints, trans);
            bulkCopy.DestinationTableName = dt.TableName;
            foreach (DataColumn dc in dt.Columns)
            {
                // Mapping by name means the column order need not match the destination table. A
                // column missing from the destination makes WriteToServer throw.
                bulkCopy.ColumnMappings.Add(dc.ColumnName, dc.ColumnName);
            }
            bulkCopy.WriteToServer(dt);
        }

    }
}
