/*
 * Returns the columns that exist on a database table but are not defined on an in-memory DataTable
 * of the same name. GetObsoleteSchemaContent opens its own connection and uses the connection's
 * "Tables" schema to check that the table exists. It then runs a schema-only query to read the
 * table's column metadata and filters those columns against DataTable.Columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Cysalix.Data.Database;

namespace MyData.Admin.Helpers
{
    public static class SchemaHelper
    {
        /// <summary>
        /// Gets the obsolete schema content. Obsolete is defined as a DateSchema Column that currently exists in the data-base but no longer defined
        /// in the schema of the corresponding data table;
        /// </summary>
        /// <param name="dataTable">The data table.</param>
        /// <param name="databaseService">The database service.</param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Security", "CA2100:ReviewSqlQueriesForSecurityVulnerabilities", Justification = "Reviewed; for data-base down only; no user inputs is not passed into the SQL query, Table name is the only substituted varibale and it comes from DataTable.TableName property which comes from Schema")]
        public static IEnumerable<string> GetObsoleteSchemaContent(this DataTable dataTable, IDatabaseService databaseService)
        {
            using (DbConnection connection = databaseService.CreateConnection())
            {
                connection.Open();
                // The restriction array filters the "Tables" collection by table name in its third
                // position; no rows means the table is absent, and an empty list is returned
                // rather than null.
                var data = connection.GetSchema("Tables", new string[] { null, null, dataTable.TableName, null });
                var doesTableExist = (data.Rows.Count > 0);
                if (!doesTableExist)
                {
                    return new List<string>();
                }
                var command = connection.CreateCommand();
                // Doubling every "]" keeps the name inside the bracketed identifier, e.g. a table
                // named a]b becomes [dbo].[a]]b].
                command.CommandText = "SELECT TOP 1 * FROM [dbo].[" + dataTable.TableName.Replace("]", "]]") + "]";
                // SchemaOnly returns column metadata without reading any rows; GetSchemaTable then
                // yields one row per column, with the name in "ColumnName".
                using (DbDataReader reader = command.ExecuteReader(CommandBehavior.SchemaOnly | CommandBehavior.KeyInfo))
                {
                    data = reader.GetSchemaTable();
                }
                var allColumns = data.Rows.Cast<DataRow>().Select(row => new { row, columnName = row["ColumnName"].ToString() });
                // E.g. database columns Id, Name and OldFlag checked against DataTable columns Id
                // and Name give ["OldFlag"], which is sorted before it is returned.
                List<string> obsoleteColumns = allColumns.Where(a => !dataTable.Columns.Contains(a.columnName)).Select(a=> a.row).Select(row => row["ColumnName"].ToString()).ToList();
                obsoleteColumns.Sort();
                return obsoleteColumns;
            }
        }
    }
}
