/*
 * Reads rows from database tables using connections from IDatabaseService. GetInternalIds returns
 * a table's uniqueID column as ints. PopulateData filters through a WherePackage that is applied
 * to the command. PopulateSearchData builds an ANDed, parameterized equality filter from
 * field/value pairs. Each method opens and disposes its own connection and builds the command
 * before opening it. When the populate methods get no filter, they use 1=0, so they load no rows
 * instead of the whole table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using Cysalix.Data.Database;
using log4net;
using myDataWebService.Data;
using System.Data.Common;
using System.Text;
using System.Text.RegularExpressions;


namespace myDataWebService.Engine
{

    internal static class DataHelper
    {

        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Allows a letter or underscore first, then letters, digits, underscores or dots, so
        /// "Status" and "t.Status" pass while names with spaces, quotes or brackets are rejected
        /// before being put into the SQL text.
        /// </summary>
        private static readonly Regex FieldNamePattern = new Regex(@"^[A-Za-z_][A-Za-z0-9_.]*$");

        public static int[] GetInternalIds(string tableName, IDatabaseService databaseService)
        {
            // Null or empty names return null, not an empty array.
            if (string.IsNullOrEmpty(tableName)) return null;

            using (DbConnection connection = databaseService.CreateConnection())
            {
                DbCommand cmd = connection.CreateCommand();
                cmd.CommandText = string.Format("SELECT {0} FROM {1}", "uniqueID", tableName);
                connection.Open();

                using (DbDataReader reader = cmd.ExecuteReader())
                    return reader.Cast<IDataRecord>().Select(r => r.GetInt32(0)).ToArray();
            }
        }

        public static void PopulateData(this DataTable dataTable, IDatabaseService databaseService)
        {
            // An empty clause is passed, which the overload below turns into 1=0, so this call
            // loads no rows.
            PopulateData(dataTable, databaseService, new WherePackage(""));
        }

        public static void PopulateData(this DataTable dataTable, IDatabaseService databaseService, WherePackage wherePackage)
        {
            if (wherePackage == null || wherePackage.Clause == "")
            {
                // A filter that matches nothing is used instead of loading the whole table.
                wherePackage = new WherePackage("1=0 ");
            }

            using (DbConnection connection = databaseService.CreateConnection())
            {
                DbCommand cmd = connection.CreateCommand();
                cmd.CommandText = string.Format("SELECT * FROM {0} ", dataTable.TableName);
                wherePackage.ApplyTo(cmd);

                connection.Open();
                using (DbDataReader reader = cmd.ExecuteReader())
                {

                    // Load adds the reader's rows to any rows the table already holds.
                    dataTable.Load(reader);

                }
                
            }

        }
        /// <summary>
        /// Populates dataTable with values in db that match the criteria. No criteria returns no rows.
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="databaseService"></param>
        /// <param name="criteria"></param>
        public static void PopulateSearchData(this DataTable dataTable, IDatabaseService databaseService, IEnumerable<FieldValuePairContract> criteria)
        {
            using (DbConnection connection = databaseService.CreateConnection())
            {
                DbCommand cmd = connection.CreateCommand();
                var sb = new StringBuilder();
                if (criteria == null || criteria.Count() == 0)
                {
                    sb.Append("1=0 ");
                }
                else 
                {

                    foreach (var filter in criteria)
                    {
                        if (filter.FieldName == null || !FieldNamePattern.IsMatch(filter.FieldName))
                        {
                            throw new ArgumentException("Invalid field name in search criteria.", "criteria");
                        }
                        var param = cmd.CreateParameter();
                        // The parameter is named after the field, so {Status, 5} yields "Status =
                        // @Status AND " with @Status bound to 5.
                        param.ParameterName = "@" + filter.FieldName;
                        param.Value = filter.FieldValue;
                        cmd.Parameters.Add(param);
                        sb.AppendFormat("{0} = {1}", filter.FieldName, param.ParameterName);
                        sb.Append(" AND ");
                    }

                    if (sb.Length > 0)
                    {
                        // Trims the trailing " AND " (five characters), so "A = @A AND B = @B AND
                        // " becomes "A = @A AND B = @B".
                        sb.Remove(sb.Length - 5, 5); //remove " and "
                    }
                
                }

                cmd.CommandText = string.Format("SELECT * FROM {0} WHERE {1}", dataTable.TableName, sb);

                connection.Open();
                using (DbDataReader reader = cmd.ExecuteReader())
                {

                    dataTable.Load(reader);

                }

            }

        }
    }
}
