/*
 * Describes schema differences found by comparison, each paired with the SQL that would apply it.
 * Every result gives a readable Summary plus a SQL Server form and an Access form of its command.
 * Command picks one of these by connection method. Several results carry no command text at all
 * and only describe the change. Names and values placed inside generated SQL go through the shared
 * bracket and quote escaping helpers.
 */
#region Usings

using Cysalix.Data.Database;

#endregion

namespace MyData.Admin.Patch
{
    /// <summary>
    /// Derived results supply the summary and both command forms; the command forms are protected,
    /// so outside code reaches them only through Command.
    /// </summary>
    abstract class CompareResult
    {
        public string Command(ConnectionMethod method)
        {
            // MsAccess selects the Access form of the command; MsSqlServer and any other method fall back to
            // the SQL Server form.
            switch (method)
            {
                case ConnectionMethod.MsAccess:
                    return AccessCommand;
                case ConnectionMethod.MsSqlServer:
                default:
                    return SqlCommand;
            }
        }

        public abstract string Summary { get; }

        protected abstract string SqlCommand { get; }

        protected abstract string AccessCommand { get; }

        /// <summary>
        /// Doubles each closing bracket so a name can sit inside [ ]: a]b becomes a]]b. A null name
        /// passes through as null.
        /// </summary>
        protected static string EscapeIdentifier(string name)
        {
            return name == null ? null : name.Replace("]", "]]");
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside ' ': O'Neil becomes O''Neil. A null
        /// value passes through as null.
        /// </summary>
        protected static string EscapeLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }

    /// <summary>
    /// Holds a caller-supplied summary and command texts and returns them unchanged.
    /// </summary>
    class GenericCompareResult : CompareResult
    {
        readonly string summary;

        readonly string sqlCommand;

        readonly string accessCommand;

        /// <summary>
        /// Summary-only form: both command texts are empty strings.
        /// </summary>
        public GenericCompareResult(string summary)
            : this(summary, string.Empty, string.Empty)
        {
        }

        public GenericCompareResult(string summary, string sqlCommand, string accessCommand)
        {
            this.summary = summary;
            this.sqlCommand = sqlCommand;
            this.accessCommand = accessCommand;
        }

        public override string Summary
        {
            get { return summary; }
        }

        protected override string SqlCommand
        {
            get { return sqlCommand; }
        }

        protected override string AccessCommand
        {
            get { return accessCommand; }
        }
    }

    class TableRenameResult : CompareResult
    {
        const string message = "Table [{0}] is renamed to [{1}]";

        /// <summary>
        /// Names go in as quoted string arguments, so they are escaped as literals, not as
        /// bracketed identifiers.
        /// </summary>
        const string command = "EXEC sp_rename '{0}', '{1}'";

        readonly string oldTableName;

        readonly string newTableName;

        public TableRenameResult(string oldTableName, string newTableName)
        {
            this.oldTableName = oldTableName;
            this.newTableName = newTableName;
        }

        public override string Summary
        {
            get { return string.Format(message, oldTableName, newTableName); }
        }

        protected override string SqlCommand
        {
            // For old name Assets and new name Items this yields EXEC sp_rename 'Assets', 'Items'.
            get { return string.Format(command, EscapeLiteral(oldTableName), EscapeLiteral(newTableName)); }
        }

        protected override string AccessCommand
        {
            // The Access form is empty, so renames are only reported for MsAccess.
            get { return string.Empty; }
        }
    }

    /// <summary>
    /// Reports a new table only; both command forms are empty, so Command returns an empty string
    /// for every method.
    /// </summary>
    class TableAddResult : CompareResult
    {
        const string message = "Table [{0}] is newly added";

        readonly string newTableName;

        public TableAddResult(string newTableName)
        {
            this.newTableName = newTableName;
        }

        public override string Summary
        {
            get { return string.Format(message, newTableName); }
        }

        protected override string SqlCommand
        {
            get { return string.Empty; }
        }

        protected override string AccessCommand
        {
            get { return string.Empty; }
        }
    }

    class TableRemoveResult : CompareResult
    {
        const string message = "Table [{0}] is removed";

        const string command = "DROP TABLE [{0}]";

        readonly string tableName;

        public TableRemoveResult(string tableName)
        {
            this.tableName = tableName;
        }

        public override string Summary
        {
            get { return string.Format(message, tableName); }
        }

        protected override string SqlCommand
        {
            // A table name of x]y gives DROP TABLE [x]]y].
            get { return string.Format(command, EscapeIdentifier(tableName)); }
        }

        protected override string AccessCommand
        {
            // Access runs the same DROP TABLE text as SQL Server.
            get { return SqlCommand; }
        }
    }

    class ColumnAddResult : CompareResult
    {
        const string message = "Column [{0}].[{1}] is added";

        readonly string columnName;

        readonly string tableName;

        /// <summary>
        /// Arguments come column first and table second, while Summary prints the table first.
        /// </summary>
        public ColumnAddResult(string columnName, string tableName)
        {
            this.tableName = tableName;
            this.columnName = columnName;
        }

        public override string Summary
        {
            get { return string.Format(message, tableName, columnName); }
        }

        protected override string SqlCommand
        {
            get { return string.Empty; }
        }

        protected override string AccessCommand
        {
            get { return string.Empty; }
        }
    }

    class ColumnRemoveResult : CompareResult
    {
        const string message = "Column [{0}].[{1}] is removed";

        const string command = "ALTER TABLE [{0}] DROP COLUMN [{1}]";

        readonly string columnName;

        readonly string tableName;

        public ColumnRemoveResult(string columnName, string tableName)
        {
            this.tableName = tableName;
            this.columnName = columnName;
        }

        public override string Summary
        {
            get { return string.Format(message, tableName, columnName); }
        }

        protected override string SqlCommand
        {
            // For table Pipes and column Size this gives ALTER TABLE [Pipes] DROP COLUMN [Size];
            // Access reuses the same text.
            get { return string.Format(command, EscapeIdentifier(tableName), EscapeIdentifier(columnName)); }
        }

        protected override string AccessCommand
        {
            get { return SqlCommand; }
        }
    }

    class ColumnTypeLengthChangedResult : CompareResult
    {
        const string message = "Column [{0}].[{1}] type/length has changed";

        const string command = "ALTER TABLE [{0}] ALTER COLUMN [{1}] {2}";

        readonly string typeName;

        readonly string columnName;

        readonly string tableName;

        readonly int length;

        public ColumnTypeLengthChangedResult(string typeName, int length, string columnName, string tableName)
        {
            this.typeName = typeName;
            this.columnName = columnName;
            this.tableName = tableName;
            this.length = length;
        }

        public override string Summary
        {
            // typeName is passed as a third argument, but the message has only two placeholders,
            // so the type never appears in the summary.
            get { return string.Format(message, tableName, columnName, typeName); }
        }

        protected override string SqlCommand
        {
            get
            {
                // The type text comes from DataMappingHelper, built from the stored type name and
                // length for SQL Server. The Access form makes the same call with MsAccess, so
                // only the type text differs between the two.
                string intrinsicDbColName = DataMappingHelper.GetIntrinsicDbColumnType(typeName, this.length, ConnectionMethod.MsSqlServer);
                return string.Format(command, EscapeIdentifier(tableName), EscapeIdentifier(columnName), intrinsicDbColName);
            }
        }

        protected override string AccessCommand
        {
            get
            {
                string intrinsicDbColName = DataMappingHelper.GetIntrinsicDbColumnType(typeName, this.length, ConnectionMethod.MsAccess);
                return string.Format(command, EscapeIdentifier(tableName), EscapeIdentifier(columnName), intrinsicDbColName);
            }
        }
    }

    /// <summary>
    /// Reports a key or unique constraint change only; neither command form has any text.
    /// </summary>
    class ColumnConstraintChangedResult : CompareResult
    {
        const string message = "Column [{0}].[{1}] key/unique constraint has changed";

        readonly string columnName;

        readonly string tableName;


        public ColumnConstraintChangedResult(string columnName, string tableName)
        {
            this.columnName = columnName;
            this.tableName = tableName;
        }

        public override string Summary
        {
            get { return string.Format(message, tableName, columnName); }
        }

        protected override string SqlCommand
        {
            get { return string.Empty; }
        }

        protected override string AccessCommand
        {
            get { return string.Empty; }
        }
    }
}
