using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;

namespace MyData.Tests
{
    /// <summary>
    /// Mono's SQLite provider where SQL Server would be (registered in each test project's App.config under
    /// its type's full name): the database is the SQLite file of the Data Source, its name the Initial Catalog.
    /// It reads the pieces of SQL Server's dialect that the programs' jobs write and SQLite lacks: a cast to
    /// varchar(max), read as a cast to text, GETDATE() (the asset tables' change stamps), read as the local
    /// time, the catalog's table list (information_schema.tables), an identity key, INSERT without INTO, and
    /// an integer read as SQL Server's int; a connection closed inside a transaction scope is kept for its
    /// commit, as SQL Server's is.
    /// </summary>
    public sealed class SqlServerOnSqlite : DbProviderFactory
    {
        public static readonly SqlServerOnSqlite Instance = new SqlServerOnSqlite();
        private static readonly DbProviderFactory sqlite = DbProviderFactories.GetFactory("Mono.Data.Sqlite");

        private static readonly Regex tableList = new Regex(@"information_schema\.tables\s+where\s+TABLE_CATALOG\s*=\s*@catalog\s+AND\s+TABLE_NAME", RegexOptions.IgnoreCase);
        private static readonly Regex identity = new Regex(@"\bint IDENTITY\(1,1\) NOT NULL PRIMARY KEY\b", RegexOptions.IgnoreCase);
        private static readonly Regex insertWithoutInto = new Regex(@"^INSERT \[", RegexOptions.IgnoreCase);
        private static readonly Regex varcharMax = new Regex(@"\bAS\s+varchar\s*\(\s*max\s*\)", RegexOptions.IgnoreCase);
        private static readonly Regex getDate = new Regex(@"\bGETDATE\(\)", RegexOptions.IgnoreCase);

        public override DbConnection CreateConnection() { return new Connection(sqlite.CreateConnection()); }
        public override DbCommand CreateCommand() { return new Command(sqlite.CreateCommand()); }
        public override DbDataAdapter CreateDataAdapter() { return new Adapter(); }
        public override DbParameter CreateParameter() { return sqlite.CreateParameter(); }
        public override DbCommandBuilder CreateCommandBuilder() { return new CommandBuilder(); }

        private sealed class Adapter : DbDataAdapter { }

        /// <summary>The update commands of an adapter's select, as DbCommandBuilder makes them.</summary>
        private sealed class CommandBuilder : DbCommandBuilder
        {
            protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause) { }
            protected override string GetParameterName(int parameterOrdinal) { return "@p" + parameterOrdinal; }
            protected override string GetParameterName(string parameterName) { return "@" + parameterName; }
            protected override string GetParameterPlaceholder(int parameterOrdinal) { return "@p" + parameterOrdinal; }
            protected override void SetRowUpdatingHandler(DbDataAdapter adapter) { }
        }

        private sealed class Connection : DbConnection
        {
            internal readonly DbConnection Inner;
            private string connectionString;
            private string catalog;
            public Connection(DbConnection inner) { Inner = inner; }
            public override string ConnectionString
            {
                get { return connectionString; }
                set
                {
                    connectionString = value;
                    var builder = new DbConnectionStringBuilder { ConnectionString = value };
                    object file, name;
                    builder.TryGetValue("Data Source", out file);
                    catalog = builder.TryGetValue("Initial Catalog", out name) ? (string)name : null;
                    Inner.ConnectionString = "Data Source=" + file;
                }
            }
            public override string Database { get { return catalog ?? Inner.Database; } }
            public override string DataSource { get { return Inner.DataSource; } }
            public override string ServerVersion { get { return Inner.ServerVersion; } }
            public override ConnectionState State { get { return Inner.State; } }
            public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
            public override void Open() { Inner.Open(); enlisted = System.Transactions.Transaction.Current; }
            public override void Close() { if (!held()) Inner.Close(); }
            public override void EnlistTransaction(System.Transactions.Transaction transaction) { Inner.EnlistTransaction(transaction); }
            public override DataTable GetSchema(string collectionName) { return Inner.GetSchema(collectionName); }
            public override DataTable GetSchema(string collectionName, string[] restrictionValues) { return Inner.GetSchema(collectionName, restrictionValues); }
            protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return Inner.BeginTransaction(isolationLevel); }
            protected override DbCommand CreateDbCommand() { return new Command(Inner.CreateCommand()) { Connection = this }; }
            protected override void Dispose(bool disposing) { if (disposing && !held()) Inner.Dispose(); base.Dispose(disposing); }

            private System.Transactions.Transaction enlisted;

            /// <summary>
            /// As SQL Server's, a connection opened in a transaction scope and closed before the scope
            /// ends stays with its transaction, which commits on it; then it is closed. A scope already
            /// completed (its transaction no longer readable) but not yet disposed commits at its end.
            /// </summary>
            private bool held()
            {
                var transaction = enlisted;
                enlisted = null;
                if (transaction == null) return false;
                try
                {
                    if (transaction.TransactionInformation.Status != System.Transactions.TransactionStatus.Active) return false;
                }
                catch (System.InvalidOperationException)
                {
                    // "The current TransactionScope is already complete": it commits when disposed
                }
                transaction.TransactionCompleted += delegate { Inner.Dispose(); };
                return true;
            }
        }

        private sealed class Command : DbCommand, System.ICloneable
        {
            private readonly DbCommand inner;
            private DbConnection connection;
            public Command(DbCommand inner) { this.inner = inner; }
            public override string CommandText
            {
                get { return inner.CommandText; }
                set
                {
                    if (value != null)
                    {
                        value = getDate.Replace(varcharMax.Replace(value, "AS text"), "datetime('now', 'localtime')");
                        value = tableList.Replace(value, "sqlite_master where type = 'table' AND @catalog = @catalog AND name");
                        value = insertWithoutInto.Replace(identity.Replace(value, "INTEGER PRIMARY KEY AUTOINCREMENT"), "INSERT INTO [");
                    }
                    inner.CommandText = value;
                }
            }
            public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
            public override CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
            public override UpdateRowSource UpdatedRowSource { get { return inner.UpdatedRowSource; } set { inner.UpdatedRowSource = value; } }
            public override bool DesignTimeVisible { get; set; }
            protected override DbConnection DbConnection
            {
                get { return connection; }
                set { connection = value; inner.Connection = value is Connection ? ((Connection)value).Inner : value; }
            }
            protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }
            protected override DbTransaction DbTransaction { get { return inner.Transaction; } set { inner.Transaction = value; } }
            public override void Cancel() { inner.Cancel(); }
            public override void Prepare() { inner.Prepare(); }
            public override int ExecuteNonQuery() { return inner.ExecuteNonQuery(); }
            public override object ExecuteScalar()
            {
                object value = inner.ExecuteScalar();
                return value is long && (long)value <= int.MaxValue && (long)value >= int.MinValue ? (object)(int)(long)value : value;
            }
            protected override DbParameter CreateDbParameter() { return inner.CreateParameter(); }
            protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return inner.ExecuteReader(behavior); }
            protected override void Dispose(bool disposing) { if (disposing) inner.Dispose(); base.Dispose(disposing); }
            public object Clone() { return new Command((DbCommand)((System.ICloneable)inner).Clone()) { connection = connection }; }
        }
    }
}
