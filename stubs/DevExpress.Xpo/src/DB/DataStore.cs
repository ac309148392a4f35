// Stand-in for DevExpress.Xpo.DB (DevExpress XPO): the data store behind a data layer. No database
// is reached: each connection string names one store kept in this process's memory, holding
// the committed records of the persistent classes, the many-to-many links, the created tables
// and a version per record for optimistic locking. The connection providers only build strings.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace DevExpress.Xpo.DB
{
    public enum AutoCreateOption { DatabaseAndSchema, SchemaOnly, None, SchemaAlreadyExists }

    public enum SortingDirection { Ascending, Descending }

    public interface IDataStore
    {
        AutoCreateOption AutoCreateOption { get; }
    }

    /// <summary>A reference kept in a record: the class and key of the referenced object.</summary>
    internal sealed class StoredReference
    {
        public StoredReference(Type type, object key)
        {
            Type = type;
            Key = key;
        }

        public Type Type { get; private set; }
        public object Key { get; private set; }

        public override bool Equals(object obj)
        {
            var other = obj as StoredReference;
            return other != null && Equals(other.Key, Key) && other.Type == Type;
        }

        public override int GetHashCode()
        {
            return Key == null ? 0 : Key.GetHashCode();
        }
    }

    /// <summary>One committed object: its class, its member values by member name, and its version.</summary>
    internal sealed class StoredRecord
    {
        public StoredRecord(Type type, Dictionary<string, object> values, int version)
        {
            Type = type;
            Values = values;
            Version = version;
        }

        public Type Type { get; private set; }
        public Dictionary<string, object> Values { get; private set; }
        public int Version { get; private set; }
    }

    /// <summary>The records of one class hierarchy, by key, and the last generated key.</summary>
    internal sealed class StoredTable
    {
        public readonly Dictionary<object, StoredRecord> Records = new Dictionary<object, StoredRecord>();
        public long LastKey;
    }

    /// <summary>The in-memory database of one connection string.</summary>
    public class InMemoryDataStore : IDataStore
    {
        private static readonly Dictionary<string, InMemoryDataStore> stores = new Dictionary<string, InMemoryDataStore>();

        internal readonly object SyncRoot = new object();
        internal readonly Dictionary<Type, StoredTable> Tables = new Dictionary<Type, StoredTable>();
        internal readonly Dictionary<string, HashSet<Tuple<object, object>>> Links = new Dictionary<string, HashSet<Tuple<object, object>>>();
        internal readonly HashSet<string> Schema = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        internal readonly HashSet<string> ObjectTypes = new HashSet<string>();

        public InMemoryDataStore() : this(AutoCreateOption.DatabaseAndSchema) { }

        public InMemoryDataStore(AutoCreateOption autoCreateOption)
        {
            AutoCreateOption = autoCreateOption;
        }

        public AutoCreateOption AutoCreateOption { get; private set; }

        /// <summary>The store a connection string names; the same database always gives the same store.</summary>
        internal static InMemoryDataStore ForConnectionString(string connectionString)
        {
            string name = Normalize(connectionString);
            lock (stores)
            {
                InMemoryDataStore store;
                if (!stores.TryGetValue(name, out store)) stores[name] = store = new InMemoryDataStore();
                return store;
            }
        }

        private static string Normalize(string connectionString)
        {
            if (string.IsNullOrEmpty(connectionString)) return string.Empty;
            try
            {
                var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
                return string.Join(";", builder.Keys.Cast<string>()
                    .Where(k => !string.Equals(k, "XpoProvider", StringComparison.OrdinalIgnoreCase))
                    .Select(k => k.ToLowerInvariant() + "=" + builder[k])
                    .OrderBy(s => s, StringComparer.Ordinal));
            }
            catch (ArgumentException)
            {
                return connectionString;
            }
        }

        internal StoredTable Table(Type rootType)
        {
            StoredTable table;
            if (!Tables.TryGetValue(rootType, out table)) Tables[rootType] = table = new StoredTable();
            return table;
        }

        internal HashSet<Tuple<object, object>> LinkTable(string association)
        {
            HashSet<Tuple<object, object>> links;
            if (!Links.TryGetValue(association, out links)) Links[association] = links = new HashSet<Tuple<object, object>>();
            return links;
        }
    }

    /// <summary>A connection for a data layer made from a connection string; the store needs no open link.</summary>
    internal sealed class InMemoryConnection : IDbConnection
    {
        private ConnectionState state = ConnectionState.Closed;

        public InMemoryConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }
        public int ConnectionTimeout { get { return 0; } }
        public string Database { get { return string.Empty; } }
        public ConnectionState State { get { return state; } }
        public void Open() { state = ConnectionState.Open; }
        public void Close() { state = ConnectionState.Closed; }
        public void ChangeDatabase(string databaseName) { }
        public IDbTransaction BeginTransaction() { throw new NotSupportedException("The in-memory store takes no SQL transactions."); }
        public IDbTransaction BeginTransaction(IsolationLevel il) { return BeginTransaction(); }
        public IDbCommand CreateCommand() { throw new NotSupportedException("The in-memory store takes no SQL commands."); }
        public void Dispose() { Close(); }
    }

    public class AccessConnectionProvider
    {
        public const string XpoProviderTypeString = "MSAccess";

        public static string GetConnectionString(string database)
        {
            return "XpoProvider=" + XpoProviderTypeString + ";Provider=Microsoft.Jet.OLEDB.4.0;Mode=Share Deny None;data source=" + database + ";user id=Admin;password=;";
        }
    }

    public class SQLiteConnectionProvider
    {
        public const string XpoProviderTypeString = "SQLite";

        public static string GetConnectionString(string database)
        {
            return "XpoProvider=" + XpoProviderTypeString + ";Data Source=" + database;
        }
    }
}

namespace DevExpress.Xpo.DB.Exceptions
{
    /// <summary>The object was changed or deleted in the store since this session loaded it.</summary>
    public class LockingException : Exception
    {
        public LockingException() : base("Cannot persist the object. It was modified or deleted (purged) by another application.") { }
    }

    /// <summary>The store lacks the tables of some persistent classes, and the data layer may not create them.</summary>
    public class SchemaCorrectionNeededException : Exception
    {
        public SchemaCorrectionNeededException(string message) : base(message) { }
    }
}
