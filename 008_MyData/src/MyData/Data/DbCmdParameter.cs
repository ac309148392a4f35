using System.Data.Common;
using System.Data.OleDb;

namespace MyData.Data
{
    /// <summary>
    /// A database command parameter used in attribute SQL statements.  Essentially a cache containing
    /// both the database parameter and name of the column it is associated with.
    /// </summary>
    public class DbCmdParameter
    {
        private DbParameter parameter;
        private string columnName;

        public DbParameter Parameter
        {
            get { return parameter; }
        }

        public string ColumnName
        {
            get { return columnName; }
        }

        /// <summary>
        /// Bracketed form of the name for direct use in SQL text.
        /// </summary>
        public string Column
        {
            get { return "[" + columnName + "]"; }
        }

        public DbCmdParameter(string column, DbParameter parameter)
        {
            this.columnName = column;
            this.parameter = parameter;
            // The name is the provider prefix plus the column, e.g. a column "X" with prefix "@"
            // gives "@X".
            parameter.ParameterName = CommandProvider.ParameterString + columnName;
            CommandProvider.ParseDbParameter(parameter);
        }

        /// <summary>
        /// Only OleDb parameters are changed to OleDbType.Date; any other provider's parameter is
        /// left as it is.
        /// </summary>
        public static void OleDbDateTimeParameterFix(DbParameter parameter)
        {
            OleDbParameter oleParam = (parameter as OleDbParameter);
            if (oleParam != null) oleParam.OleDbType = OleDbType.Date;
            // else do nothing...not an OleDb Command parameter
        }
    }
}
