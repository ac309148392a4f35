/*
 * Creates ADO.NET connections, commands, parameters and adapters from one provider factory chosen
 * by ProviderType, and gives each connection the stored connection string. Changing the provider
 * or the connection string raises an event only when the value really differs. Transaction scopes
 * default to serializable isolation and the default timeout. ValidateConnection tests the settings
 * by opening and closing a connection.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Transactions;

namespace Cysalix.Data.Database
{
    /// <summary>
    /// The database service over ADO.NET: SQL Server through SqlClient unless another provider's
    /// invariant name is set as ProviderType.
    /// </summary>
    public class DatabaseService : IDatabaseService
    {
        private const string sqlClientProvider = "System.Data.SqlClient";

        /// <summary>
        /// One calculator shared by all instances, created once with the class.
        /// </summary>
        private static readonly ISQLTimeStampMillisecondCalculator sqlTimeStampMillisecondCalculator = new SQLTimeStampMillisecondCalculator();

        private string providerType = sqlClientProvider;
        private string connectionString;

        public DatabaseService(string connectionString)
        {
            this.connectionString = connectionString;
            // ConnectionMethod starts as MsSqlServer whatever ProviderType holds; the two are set
            // independently.
            ConnectionMethod = ConnectionMethod.MsSqlServer;
        }

        public static ISQLTimeStampMillisecondCalculator SqlTimeStampMillisecondCalculator
        {
            get { return sqlTimeStampMillisecondCalculator; }
        }

        /// <summary>
        /// The program's own database service, for code that is handed none: the first one that
        /// DatabaseServiceFactory creates.
        /// </summary>
        public static IDatabaseService TEMPHACK { get; set; }

        public ConnectionMethod ConnectionMethod { get; set; }

        public string ProviderType
        {
            get { return providerType; }
            set
            {
                // An equal value returns early, so subscribers hear only real changes; setting the
                // same value a second time raises nothing.
                if (providerType == value) return;
                providerType = value;
                if (ProviderTypeChanged != null) ProviderTypeChanged(this, EventArgs.Empty);
            }
        }

        public string ConnectionString
        {
            get { return connectionString; }
            set
            {
                if (connectionString == value) return;
                connectionString = value;
                if (ConnectionStringChanged != null) ConnectionStringChanged(this, EventArgs.Empty);
            }
        }

        public event ProviderTypeChangedEventHandler ProviderTypeChanged;

        public event ConnectionStringChangedEventHandler ConnectionStringChanged;

        public DbConnection CreateConnection()
        {
            DbConnection connection = GetFactory().CreateConnection();
            // Each connection takes the current string, so a later change affects only connections
            // made afterwards.
            connection.ConnectionString = ConnectionString;
            return connection;
        }

        public CysalixDbDataAdapter CreateMyDataAdapter()
        {
            return new CysalixDbDataAdapter(CreateDataAdapter());
        }

        public DbDataAdapter CreateDataAdapter()
        {
            return GetFactory().CreateDataAdapter();
        }

        public DbParameter CreateParameter()
        {
            return GetFactory().CreateParameter();
        }

        public DbCommand CreateCommand()
        {
            return GetFactory().CreateCommand();
        }

        public DbProviderFactory GetFactory()
        {
            // SqlClient is used directly, without the registered-provider lookup; any other name
            // goes to DbProviderFactories, which throws if the name is not registered.
            if (ProviderType == sqlClientProvider) return SqlClientFactory.Instance;
            return DbProviderFactories.GetFactory(ProviderType);
        }

        public TransactionScope CreateTransactionScope()
        {
            return CreateTransactionScope(TransactionManager.DefaultTimeout);
        }

        public TransactionScope CreateTransactionScope(DbConnection connection)
        {
            // This overload always uses Required and Serializable; only the connection is chosen
            // by the caller.
            return CreateTransactionScope(TransactionManager.DefaultTimeout, TransactionScopeOption.Required, IsolationLevel.Serializable, connection);
        }

        /// <summary>
        /// A connection that is already open is enlisted in the new transaction; one opened
        /// inside the scope enlists itself.
        /// </summary>
        public TransactionScope CreateTransactionScope(TimeSpan timeout, TransactionScopeOption scopeOption = TransactionScopeOption.Required, IsolationLevel isolationLevel = IsolationLevel.Serializable, DbConnection connection = null)
        {
            var options = new TransactionOptions { IsolationLevel = isolationLevel, Timeout = timeout };
            var scope = new TransactionScope(scopeOption, options);
            // Right after the scope is created, Transaction.Current is its transaction, and an
            // already-open connection has no other way to join it. A Suppress scope leaves Current
            // null, so nothing is enlisted.
            if (connection != null && connection.State == System.Data.ConnectionState.Open && Transaction.Current != null)
            {
                connection.EnlistTransaction(Transaction.Current);
            }
            return scope;
        }

        public string ValidateConnection()
        {
            try
            {
                // A failure of any kind comes back as the exception message; null means the
                // connection opened.
                using (DbConnection connection = CreateConnection())
                {
                    connection.Open();
                }
                return null;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
