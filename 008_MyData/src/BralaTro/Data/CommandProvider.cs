/*
 * Builds provider-neutral SELECT, DELETE, INSERT and UPDATE commands from lists of column and
 * parameter pairs, then rewrites the placeholder text for the actual provider. Each builder writes
 * '@'-prefixed parameter names into the SQL, adds the parameters to the command, and finishes with
 * ParseParameterString, which turns each name into '?' for OleDb and Odbc or a bracket-free
 * '@name' for SqlClient. WHERE clauses use a null-tolerant equality so a null key value still
 * matches a null column. Helpers return SQL Server or Access text for identity lookup, date
 * literals and the current date, and RowCount counts table rows.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using Cysalix.Data.Database;
using PostSharp.Aspects;

namespace MyData.Data
{
    public static class CommandProvider
    {
        /// <summary>
        /// Every parameter name passed to the builders must start with this prefix, because
        /// GetCorrectedParamNameString strips that many characters before rewriting.
        /// </summary>
        public static string ParameterString
        {
            get { return "@"; }
        }

        public static string WildCardString
        {
            get { return "%"; }
        }

        /// <summary>
        /// Columns are wrapped in square brackets but tableName is inserted as given, so the caller
        /// supplies any quoting the table needs.
        /// </summary>
        public static DbCommand CreateSelectCmd(DbConnection connection, List<string> columns, string tableName, List<DbCmdParameter> whereParameters)
        {
            DbCommand dbCommand = connection.CreateCommand();
            string strCmdText = string.Empty;
            string strColumns = string.Empty;
            string strSelectWhereClause = string.Empty;

            // Check if the list of columns is null or empty
            if (columns == null || columns.Count == 0)
            {
                // If the list of columns is null or empty, 
                // select the all columns (*)
                strColumns = "*";
            }
            else
            {
                // If the list of columns is not null, 
                // select the only columns in the list
                foreach (string strColumn in columns)
                {
                    strColumns = strColumns + "[" + strColumn + "], ";
                }
                // Removes the trailing ', ': columns A and B give '[A], [B], ' and then '[A],
                // [B]'.
                strColumns = strColumns.Remove(strColumns.Length - 2, 2);
            }

            // Check if there is where clause parameter
            if (whereParameters == null || whereParameters.Count == 0)
            {
                // Select without where clause in the statement
                strCmdText = strCmdText + "SELECT " + strColumns + " FROM " + tableName;
            }
            else
            {
                // There are where clause parameter, so parse them
                foreach (DbCmdParameter whereParameter in whereParameters)
                {
                    // Change the parameter name, so it won't conflict with the 
                    // one that is using in the set field
                    whereParameter.Parameter.ParameterName = whereParameter.Parameter.ParameterName + "_Original";
                    // Original version means that when a data adapter fills this parameter from a
                    // DataRow, it takes the value the row had when it was loaded.
                    whereParameter.Parameter.SourceVersion = DataRowVersion.Original;

                    // A second parameter carries the same value for the IS NULL test: once OleDb
                    // or Odbc names become positional '?' marks, every occurrence in the text
                    // needs its own parameter, in text order.
                    DbParameter activeParameter = dbCommand.CreateParameter();
                    activeParameter.ParameterName = whereParameter.Parameter.ParameterName + "_1";
                    activeParameter.SourceColumn = whereParameter.Parameter.SourceColumn;
                    activeParameter.SourceVersion = DataRowVersion.Original;
                    activeParameter.Value = whereParameter.Parameter.Value;

                    // AND binds tighter than OR, so each condition reads column equals value, or
                    // both value and column are NULL; for column Name with parameter @Name this
                    // gives '(Name = @Name_Original OR @Name_Original_1 IS NULL AND Name IS
                    // NULL)'.
                    strSelectWhereClause = strSelectWhereClause + "(" + whereParameter.Column + " = " + whereParameter.Parameter.ParameterName + " OR " +
                        activeParameter.ParameterName + " IS NULL AND " + whereParameter.Column + " IS NULL) AND ";

                    // The caller's own parameter object is added and has already been renamed, so
                    // passing the same list to a second call appends '_Original' again.
                    dbCommand.Parameters.Add(whereParameter.Parameter);
                    dbCommand.Parameters.Add(activeParameter);
                }
                // Drops the final ' AND ' so the conditions are joined only between entries.
                strSelectWhereClause = strSelectWhereClause.Remove(strSelectWhereClause.Length - " AND ".Length);

                strCmdText = strCmdText + "SELECT " + strColumns + " FROM " + tableName + " WHERE " + strSelectWhereClause;
            }

            dbCommand.CommandText = strCmdText;

            // Must run after CommandText is set, since the rewrite searches that text for each
            // parameter name.
            ParseParameterString(dbCommand);

            return dbCommand;
        }

        /// <summary>
        /// With no where parameters the statement deletes every row in the table; otherwise the
        /// WHERE clause is built exactly as in CreateSelectCmd.
        /// </summary>
        public static DbCommand CreateDeleteCmd(DbConnection connection, string tableName, List<DbCmdParameter> whereParameters)
        {
            DbCommand dbCommand = connection.CreateCommand();
            string strCmdText = string.Empty;
            string strDeleteWhereClause = string.Empty;

            // Check for the number of where clause parameter
            if (whereParameters == null || whereParameters.Count == 0)
            {
                // There is no where clause, so we delete all records in 
                // the table
                strCmdText = strCmdText + "DELETE FROM " + tableName;
            }
            else
            {
                // There are some parameters for the where clause
                // So parse each of them and put them into the where clause
                foreach (DbCmdParameter whereParameter in whereParameters)
                {
                    // Change the parameter name, so it won't conflict with the 
                    // one that is using in the set field
                    whereParameter.Parameter.ParameterName = whereParameter.Parameter.ParameterName + "_Original";
                    whereParameter.Parameter.SourceVersion = DataRowVersion.Original;

                    DbParameter activeParameter = dbCommand.CreateParameter();
                    activeParameter.ParameterName = whereParameter.Parameter.ParameterName + "_1";
                    activeParameter.SourceColumn = whereParameter.Parameter.SourceColumn;
                    activeParameter.SourceVersion = DataRowVersion.Original;
                    activeParameter.Value = whereParameter.Parameter.Value;

                    strDeleteWhereClause = strDeleteWhereClause + "(" + whereParameter.Column + " = " + whereParameter.Parameter.ParameterName + " OR " +
                        activeParameter.ParameterName + " IS NULL AND " + whereParameter.Column + " IS NULL) AND ";

                    dbCommand.Parameters.Add(whereParameter.Parameter);
                    dbCommand.Parameters.Add(activeParameter);
                }
                strDeleteWhereClause = strDeleteWhereClause.Remove(strDeleteWhereClause.Length - " AND ".Length);

                // Contruct the query string
                strCmdText = strCmdText + "DELETE FROM " + tableName + " WHERE " + strDeleteWhereClause;
            }

            dbCommand.CommandText = strCmdText;

            ParseParameterString(dbCommand);

            return dbCommand;
        }

        /// <summary>
        /// Requires at least one parameter; columns and placeholders are listed in the same order,
        /// and neither the columns nor the table name are bracketed.
        /// </summary>
        public static DbCommand CreateInsertCmd(DbConnection connection, string tableName, List<DbCmdParameter> insertParameters)
        {
            DbCommand dbCommand = connection.CreateCommand();
            string strCmdText = string.Empty;
            string strInsertCols = string.Empty;
            string strInsertValues = string.Empty;

            // Check for the number of insert parameter
            if (insertParameters == null || insertParameters.Count == 0)
            {
                throw new Exception("The list of insert parameter(s) cannot be null or empty.");
            }
            else
            {
                // There are some parameters for the insert clause
                // So parse each of them and put them into the insert clause
                foreach (DbCmdParameter insertParam in insertParameters)
                {
                    strInsertCols = strInsertCols + insertParam.Column + ", ";                    
                    strInsertValues = strInsertValues + insertParam.Parameter.ParameterName + ", ";

                    dbCommand.Parameters.Add(insertParam.Parameter);
                }

                // Example: columns A and B with parameters @A and @B give '(A, B) VALUES (@A, @B)'
                // once the trailing separators are removed.
                strInsertCols = strInsertCols.Remove(strInsertCols.Length - ", ".Length);
                strInsertValues = strInsertValues.Remove(strInsertValues.Length - ", ".Length);

                // Construct the query string
                strCmdText = strCmdText + "INSERT INTO " + tableName + " (" + strInsertCols + ") VALUES (" + strInsertValues + ")";
            }

            dbCommand.CommandText = strCmdText;

            ParseParameterString(dbCommand);

            return dbCommand;
        }

        public static DbCommand CreateUpdateCmd(DbConnection connection, List<DbCmdParameter> columnParameters, string tableName, List<DbCmdParameter> whereParameters)
        {
            DbCommand dbCommand = connection.CreateCommand();
            string strCmdText = string.Empty;
            string strSetFields = string.Empty;
            string strUpdateWhereClause = string.Empty;

            // Check for the number of column parameter
            if (columnParameters == null || columnParameters.Count == 0)
            {
                throw new Exception("The list of column parameter(s) cannot be null or empty.");
            }
            else
            {
                // There are some parameters for the columns
                // So parse each of them
                foreach (DbCmdParameter columnParameter in columnParameters)
                {
                    strSetFields = strSetFields + columnParameter.Column + " = " + columnParameter.Parameter.ParameterName + ", ";
                    dbCommand.Parameters.Add(columnParameter.Parameter);
                }
                strSetFields = strSetFields.Remove(strSetFields.Length - ", ".Length);
            }

            // Check for the number of where clause parameter
            if (whereParameters == null || whereParameters.Count == 0)
            {
                // Without where parameters every row in the table receives the new values.
                strCmdText = strCmdText + "UPDATE " + tableName + " SET " + strSetFields;
            }
            else
            {
                // There are some parameters for the where clause
                // So parse each of them and put them into the where clause
                foreach (DbCmdParameter whereParameter in whereParameters)
                {
                    // Change the parameter name, so it won't conflict with the 
                    // one that is using in the set field
                    whereParameter.Parameter.ParameterName = whereParameter.Parameter.ParameterName + "_Original";
                    whereParameter.Parameter.SourceVersion = DataRowVersion.Original;

                    DbParameter activeParameter = dbCommand.CreateParameter();
                    activeParameter.ParameterName = whereParameter.Parameter.ParameterName + "_1";
                    activeParameter.SourceColumn = whereParameter.Parameter.SourceColumn;
                    activeParameter.SourceVersion = DataRowVersion.Original;
                    activeParameter.Value = whereParameter.Parameter.Value;

                    strUpdateWhereClause = strUpdateWhereClause + "(" + whereParameter.Column + " = " + whereParameter.Parameter.ParameterName + " OR " +
                        activeParameter.ParameterName + " IS NULL AND " + whereParameter.Column + " IS NULL) AND ";

                    dbCommand.Parameters.Add(whereParameter.Parameter);
                    dbCommand.Parameters.Add(activeParameter);
                }
                strUpdateWhereClause = strUpdateWhereClause.Remove(strUpdateWhereClause.Length - " AND ".Length);

                // Construct the query string
                strCmdText = strCmdText + "UPDATE " + tableName + " SET " + strSetFields + " WHERE " + strUpdateWhereClause;
            }

            dbCommand.CommandText = strCmdText;

            ParseParameterString(dbCommand);

            return dbCommand;
        }

        /// <summary>
        /// For each parameter, replaces the first occurrence of its name in CommandText with the
        /// provider form and then renames the parameter itself; because only the first match is
        /// replaced, the text must name parameters in the same order as the collection, which the
        /// builders above keep.
        /// </summary>
        public static void ParseParameterString(DbCommand dbCommand)
        {
            System.Text.StringBuilder sbCmd;
            foreach (DbParameter param in dbCommand.Parameters)
            {
                sbCmd = new System.Text.StringBuilder(dbCommand.CommandText);
                // The text is replaced before the parameter is renamed, because the search uses
                // the old name; a parameter absent from the text gives IndexOf -1, and Replace
                // then throws ArgumentOutOfRangeException.
                dbCommand.CommandText = sbCmd.Replace(param.ParameterName, GetCorrectedParamNameString(param.ParameterName, param.GetType()), dbCommand.CommandText.IndexOf(param.ParameterName), param.ParameterName.Length).ToString();

                ParseDbParameter(param);
            }
        }

        public static void ParseDbParameter(DbParameter param)
        {
            // Only SqlClient parameters are renamed, to match their rewritten text; OleDb and Odbc
            // parameters bind by position, so their names are left as they are.
            if (param.GetType() == typeof(System.Data.SqlClient.SqlParameter))
            {
                param.ParameterName = GetCorrectedParamNameString(param.ParameterName, param.GetType());
            }
        }

        private static string GetCorrectedParamNameString(string parameterName, Type paramType)
        {
            // The first character is removed unchecked, so names must begin with '@'.
            parameterName = parameterName.Remove(0, ParameterString.Length);
            string retStr = string.Empty;

            if (paramType == typeof(System.Data.OleDb.OleDbParameter))
            {
                retStr = "?";
            }
            if (paramType == typeof(System.Data.Odbc.OdbcParameter))
            {
                retStr = "?";
            }
            if (paramType == typeof(System.Data.SqlClient.SqlParameter))
            {
                parameterName = parameterName.TrimStart(new char[] {'['});
                parameterName = parameterName.TrimEnd(new char[] {']'});

                retStr = "@" + parameterName;
            }
            return retStr;
        }

        public static System.Data.IDbCommand CreateAutoIDCmd(System.Data.IDbConnection dbConnection, string tableName, IDatabaseService objectFactory)
        {
            ConnectionMethod ecmConnectionMethod = objectFactory.ConnectionMethod;
            System.Data.IDbCommand dbCmd = dbConnection.CreateCommand();
            switch (ecmConnectionMethod)
            {
                case ConnectionMethod.MsSqlServer:
                    dbCmd.CommandText = "SELECT IDENT_CURRENT('[" + tableName + "]')";
                    break;
                case ConnectionMethod.MsAccess:
                    dbCmd.CommandText = "SELECT @@IDENTITY";
                    break;
                default:
                    return null;
            }

            return dbCmd;
        }

        /// <summary>
        /// Delimiter that wraps a date literal in SQL text: a single quote for SQL Server, '#' for
        /// Access, and null for any other connection method.
        /// </summary>
        public static string GetDateTimeDelimiter(ConnectionMethod ecmConnectionMethod)
        {
            switch (ecmConnectionMethod)
            {
                case ConnectionMethod.MsSqlServer:
                    return "'";

                case ConnectionMethod.MsAccess:
                    return "#";

                default:
                    return null;
            }
        }

        /// <summary>
        /// SQL expression for the database server's current date and time, so stamps come from the
        /// server clock; null for any other connection method.
        /// </summary>
        public static string GetDateFunction(ConnectionMethod ecmConnectionMethod)
        {
            switch (ecmConnectionMethod)
            {
                case ConnectionMethod.MsSqlServer:
                    return "GETDATE()";

                case ConnectionMethod.MsAccess:
                    return "NOW()";

                default:
                    return null;
            }
        }

        /// <summary>
        /// Counts the rows in tableName; with no where package it uses WherePackage.AlwaysTrue, and
        /// with no connection it opens and disposes its own.
        /// </summary>
        [ConnectionAspect]
        public static int RowCount(string tableName, WherePackage where = null, DbConnection connection = null)
        {
            if (connection == null)
            {
                using (var ownConnection = ConnectionAspectAttribute.Open(null))
                    return RowCount(tableName, where, ownConnection);
            }

            // Substituting AlwaysTrue lets ApplyTo run unconditionally instead of branching on
            // null.
            if (where == null)
                where = WherePackage.AlwaysTrue;

            int count;

            using (DbCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = string.Format("SELECT COUNT(*) FROM [{0}]", tableName);

                where.ApplyTo(cmd);

                // COUNT(*) comes back as int on SQL Server, as a long on SQLite.
                count = Convert.ToInt32(cmd.ExecuteScalar());
            }

            return count;
        }
    }
}
