/*
 * A provider factory whose connections, commands and parameters wrap the SQLite provider's own,
 * changing only what SQL Server code expects. The connection string is cut down to the file, with
 * the catalog kept aside. Command text is rewritten by the regular expressions as it is set. Each
 * command keeps the program's parameters in its own collection and copies the input ones onto
 * SQLite's command right before every execution, filling an identity output afterwards. The
 * adapter and command builder are the framework's base classes, with @-style parameter names.
 */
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
    /// time, the catalog's table list (information_schema.tables), an identity key, INSERT without INTO, an
    /// insert's new identity read into an output parameter (SET @p = SCOPE_IDENTITY()), and an integer read as
    /// SQL Server's int; a connection closed inside a transaction scope is kept for its commit, as SQL Server's is.
    /// </summary>
    public sealed class SqlServerOnSqlite : DbProviderFactory
    {
        /// <summary>
        /// DbProviderFactories gets a registered factory through a public static field named
        /// Instance.
        /// </summary>
        public static readonly SqlServerOnSqlite Instance = new SqlServerOnSqlite();
        /// <summary>
        /// The lookup happens once, in the static initializer, so a missing SQLite registration
        /// surfaces as a TypeInitializationException on first use of this class.
        /// </summary>
        private static readonly DbProviderFactory sqlite = DbProviderFactories.GetFactory("Mono.Data.Sqlite");

        private static readonly Regex tableList = new Regex(@"information_schema\.tables\s+where\s+TABLE_CATALOG\s*=\s*@catalog\s+AND\s+TABLE_NAME", RegexOptions.IgnoreCase);
        private static readonly Regex identity = new Regex(@"\bint IDENTITY\(1,1\) NOT NULL PRIMARY KEY\b", RegexOptions.IgnoreCase);
        /// <summary>
        /// Anchored at the start, so only a statement that begins with INSERT followed directly by
        /// a bracketed table name is changed.
        /// </summary>
        private static readonly Regex insertWithoutInto = new Regex(@"^INSERT \[", RegexOptions.IgnoreCase);
        private static readonly Regex varcharMax = new Regex(@"\bAS\s+varchar\s*\(\s*max\s*\)", RegexOptions.IgnoreCase);
        private static readonly Regex getDate = new Regex(@"\bGETDATE\(\)", RegexOptions.IgnoreCase);
        /// <summary>
        /// The pattern also takes the whitespace before SET, so removing it leaves no trailing gap;
        /// group 1 is the parameter name with its @.
        /// </summary>
        private static readonly Regex scopeIdentity = new Regex(@"\s*SET\s+(@\w+)\s*=\s*SCOPE_IDENTITY\(\)", RegexOptions.IgnoreCase);

        /// <summary>
        /// Connections, commands and parameters wrap fresh SQLite objects, while the adapter and
        /// builder are plain subclasses with nothing to wrap.
        /// </summary>
        public override DbConnection CreateConnection() { return new Connection(sqlite.CreateConnection()); }
        public override DbCommand CreateCommand() { return new Command(sqlite.CreateCommand()); }
        public override DbDataAdapter CreateDataAdapter() { return new Adapter(); }
        public override DbParameter CreateParameter() { return new Parameter(sqlite.CreateParameter()); }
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
                    // Only Data Source and Initial Catalog are read. Other keys stay in
                    // ConnectionString but do not reach SQLite, so Data Source=test.db;Initial
                    // Catalog=Roads opens test.db and reports Roads as Database.
                    var builder = new DbConnectionStringBuilder { ConnectionString = value };
                    object file, name;
                    builder.TryGetValue("Data Source", out file);
                    catalog = builder.TryGetValue("Initial Catalog", out name) ? (string)name : null;
                    Inner.ConnectionString = "Data Source=" + file;
                }
            }
            /// <summary>
            /// Without an Initial Catalog, the SQLite connection's own database name is reported.
            /// </summary>
            public override string Database { get { return catalog ?? Inner.Database; } }
            public override string DataSource { get { return Inner.DataSource; } }
            public override string ServerVersion { get { return Inner.ServerVersion; } }
            public override ConnectionState State { get { return Inner.State; } }
            public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
            /// <summary>
            /// The ambient transaction at opening time is remembered, so that Close and Dispose can
            /// ask held() whether to leave the SQLite connection open for it.
            /// </summary>
            public override void Open() { Inner.Open(); enlisted = System.Transactions.Transaction.Current; }
            public override void Close() { if (!held()) Inner.Close(); }
            public override void EnlistTransaction(System.Transactions.Transaction transaction) { Inner.EnlistTransaction(transaction); }
            public override DataTable GetSchema(string collectionName) { return Inner.GetSchema(collectionName); }
            public override DataTable GetSchema(string collectionName, string[] restrictionValues) { return Inner.GetSchema(collectionName, restrictionValues); }
            protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return Inner.BeginTransaction(isolationLevel); }
            /// <summary>
            /// Commands made here point back to this wrapper, and the command's setter gives
            /// SQLite's command the inner connection.
            /// </summary>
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
                // The remembered transaction is taken and cleared in one step, so each Open is
                // looked at by at most one later Close or Dispose.
                var transaction = enlisted;
                enlisted = null;
                if (transaction == null) return false;
                try
                {
                    // A transaction that has already committed or aborted needs the connection no
                    // longer, so it is closed at once.
                    if (transaction.TransactionInformation.Status != System.Transactions.TransactionStatus.Active) return false;
                }
                catch (System.InvalidOperationException)
                {
                    // "The current TransactionScope is already complete": it commits when disposed
                }
                // Once the transaction ends, whichever way, the SQLite connection is disposed.
                transaction.TransactionCompleted += delegate { Inner.Dispose(); };
                return true;
            }
        }

        /// <summary>
        /// Wraps SQLite's command. It translates SQL Server text when the text is set, keeps the
        /// program's parameters apart from SQLite's and binds only the input ones at execution, and
        /// fills an identity output parameter after an insert.
        /// </summary>
        private sealed class Command : DbCommand, System.ICloneable
        {
            private readonly DbCommand inner;
            private DbConnection connection;
            /// <summary>The parameters as the program sets them; those for input are bound to SQLite's command.</summary>
            private readonly Parameters parameters = new Parameters();
            /// <summary>The output parameter that takes the insert's new identity, if the command sets one.</summary>
            private string identityParameter;
            public Command(DbCommand inner) { this.inner = inner; }
            public override string CommandText
            {
                get { return inner.CommandText; }
                set
                {
                    if (value != null)
                    {
                        // The rewrites run in a fixed order on every assignment: varchar(max)
                        // casts and GETDATE(), then the table-list query, the identity key and the
                        // INSERT form, and last the SCOPE_IDENTITY step is noted and cut. E.g.
                        // INSERT [Roads] (Name) VALUES (@n) SET @id = SCOPE_IDENTITY() becomes
                        // INSERT INTO [Roads] (Name) VALUES (@n), with @id remembered.
                        value = getDate.Replace(varcharMax.Replace(value, "AS text"), "datetime('now', 'localtime')");
                        // The rewritten text keeps @catalog in a condition that is always true, so
                        // the program's bound @catalog parameter still appears in the SQL.
                        value = tableList.Replace(value, "sqlite_master where type = 'table' AND @catalog = @catalog AND name");
                        value = insertWithoutInto.Replace(identity.Replace(value, "INTEGER PRIMARY KEY AUTOINCREMENT"), "INSERT INTO [");
                        var set = scopeIdentity.Match(value);
                        // Each new text resets the remembered parameter, so a command reused for
                        // other SQL stops reading an identity.
                        identityParameter = set.Success ? set.Groups[1].Value : null;
                        value = scopeIdentity.Replace(value, "");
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
                // SQLite's command must get SQLite's connection, so a wrapper connection is
                // unwrapped; any other connection is passed on unchanged.
                set { connection = value; inner.Connection = value is Connection ? ((Connection)value).Inner : value; }
            }
            /// <summary>
            /// This holds the program's parameters, outputs included, while SQLite's own collection
            /// holds only what bind() copies into it.
            /// </summary>
            protected override DbParameterCollection DbParameterCollection { get { return parameters; } }
            protected override DbTransaction DbTransaction { get { return inner.Transaction; } set { inner.Transaction = value; } }
            public override void Cancel() { inner.Cancel(); }
            public override void Prepare() { inner.Prepare(); }
            public override int ExecuteNonQuery()
            {
                // The SCOPE_IDENTITY step was cut from the text, so the new row id is read
                // afterwards with last_insert_rowid() on the same connection and transaction.
                // SQLite returns it as a long, which is cast to int and stored in the remembered
                // output parameter.
                int count = bind().ExecuteNonQuery();
                if (identityParameter != null)
                    using (DbCommand read = inner.Connection.CreateCommand())
                    {
                        read.CommandText = "SELECT last_insert_rowid()";
                        read.Transaction = inner.Transaction;
                        parameters[identityParameter].Value = (int)(long)read.ExecuteScalar();
                    }
                return count;
            }
            public override object ExecuteScalar()
            {
                object value = bind().ExecuteScalar();
                // SQLite gives integers as long. One within int's range is returned as int, the
                // way SQL Server's int comes back, so a count of 12 is int 12. Larger values and
                // other types are returned as they are.
                return value is long && (long)value <= int.MaxValue && (long)value >= int.MinValue ? (object)(int)(long)value : value;
            }
            protected override DbParameter CreateDbParameter() { return new Parameter(inner.CreateParameter()); }
            protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return bind().ExecuteReader(behavior); }
            protected override void Dispose(bool disposing) { if (disposing) inner.Dispose(); base.Dispose(disposing); }
            public object Clone()
            {
                // The inner command is cloned through ICloneable, and so is each parameter's inner
                // one; the direction is copied by hand because it lives only on the wrapper.
                var clone = new Command((DbCommand)((System.ICloneable)inner).Clone()) { connection = connection, identityParameter = identityParameter };
                foreach (Parameter parameter in parameters)
                    clone.parameters.Add(new Parameter((DbParameter)((System.ICloneable)parameter.Inner).Clone()) { Direction = parameter.Direction });
                return clone;
            }

            /// <summary>SQLite's command with the input parameters bound.</summary>
            private DbCommand bind()
            {
                // Clearing first stops repeated executions from adding the same parameters again,
                // and output parameters are left out because SQLite's parameters take input only.
                inner.Parameters.Clear();
                foreach (Parameter parameter in parameters)
                    if (parameter.Direction == ParameterDirection.Input) inner.Parameters.Add(parameter.Inner);
                return inner;
            }
        }

        /// <summary>A parameter of SQLite's, which takes input only, that may also be an output.</summary>
        private sealed class Parameter : DbParameter
        {
            internal readonly DbParameter Inner;
            public Parameter(DbParameter inner) { Inner = inner; }
            /// <summary>
            /// Direction stays on the wrapper and never reaches SQLite's parameter; bind() reads it
            /// to keep outputs off the inner command.
            /// </summary>
            public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
            public override DbType DbType { get { return Inner.DbType; } set { Inner.DbType = value; } }
            public override bool IsNullable { get { return Inner.IsNullable; } set { Inner.IsNullable = value; } }
            public override string ParameterName { get { return Inner.ParameterName; } set { Inner.ParameterName = value; } }
            public override int Size { get { return Inner.Size; } set { Inner.Size = value; } }
            public override string SourceColumn { get { return Inner.SourceColumn; } set { Inner.SourceColumn = value; } }
            public override bool SourceColumnNullMapping { get { return Inner.SourceColumnNullMapping; } set { Inner.SourceColumnNullMapping = value; } }
            public override DataRowVersion SourceVersion { get { return Inner.SourceVersion; } set { Inner.SourceVersion = value; } }
            public override object Value { get { return Inner.Value; } set { Inner.Value = value; } }
            public override void ResetDbType() { Inner.ResetDbType(); }
        }

        /// <summary>A command's parameters, by position or by name.</summary>
        private sealed class Parameters : DbParameterCollection
        {
            private readonly System.Collections.Generic.List<DbParameter> list = new System.Collections.Generic.List<DbParameter>();
            public override int Count { get { return list.Count; } }
            public override object SyncRoot { get { return list; } }
            /// <summary>
            /// Add casts any object to DbParameter, so a value of another type throws
            /// InvalidCastException; the return value is the new item's index.
            /// </summary>
            public override int Add(object value) { list.Add((DbParameter)value); return list.Count - 1; }
            public override void AddRange(System.Array values) { foreach (object value in values) Add(value); }
            public override void Clear() { list.Clear(); }
            public override bool Contains(object value) { return list.Contains((DbParameter)value); }
            public override bool Contains(string value) { return IndexOf(value) >= 0; }
            public override void CopyTo(System.Array array, int index) { ((System.Collections.ICollection)list).CopyTo(array, index); }
            public override System.Collections.IEnumerator GetEnumerator() { return list.GetEnumerator(); }
            public override int IndexOf(object value) { return list.IndexOf((DbParameter)value); }
            /// <summary>
            /// Names match ignoring case, and a name not found gives -1, so the name-based getter,
            /// setter and RemoveAt throw ArgumentOutOfRangeException for it.
            /// </summary>
            public override int IndexOf(string parameterName) { return list.FindIndex(p => string.Equals(p.ParameterName, parameterName, System.StringComparison.OrdinalIgnoreCase)); }
            public override void Insert(int index, object value) { list.Insert(index, (DbParameter)value); }
            public override void Remove(object value) { list.Remove((DbParameter)value); }
            public override void RemoveAt(int index) { list.RemoveAt(index); }
            public override void RemoveAt(string parameterName) { list.RemoveAt(IndexOf(parameterName)); }
            protected override DbParameter GetParameter(int index) { return list[index]; }
            protected override DbParameter GetParameter(string parameterName) { return list[IndexOf(parameterName)]; }
            protected override void SetParameter(int index, DbParameter value) { list[index] = value; }
            protected override void SetParameter(string parameterName, DbParameter value) { list[IndexOf(parameterName)] = value; }
        }
    }
}
