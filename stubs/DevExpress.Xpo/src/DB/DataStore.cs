// Stand-in for DevExpress.Xpo.DB (DevExpress XPO): the data store behind a data layer. A data layer
// over a database keeps its objects there (SqlDataStore.cs); one over XPO's in-memory provider (or
// Access's, which has no engine here) uses the store its connection string names, kept in this
// process's memory: the committed records of the persistent classes, the many-to-many links, the
// created tables and a version per record for optimistic locking. The connection providers only
// build strings.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using DevExpress.Xpo.Metadata;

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

    /// <summary>A record to write (Record null: to delete) and the version the session read (null: a new one).</summary>
    internal sealed class StoredWrite
    {
        public XPClassInfo Class;
        public object Key;
        public StoredRecord Record;
        public int? ReadVersion;
    }

    /// <summary>The objects a many-to-many member of one owner now lists, by key.</summary>
    internal sealed class StoredLinks
    {
        public XPMemberInfo Member;
        public object OwnerKey;
        public List<object> ItemKeys;
    }

    /// <summary>
    /// What a data layer reads its objects from and writes them to: the in-memory store of a
    /// connection string, or a database (SqlDataStore). Keys are normalised to the key member's type.
    /// </summary>
    internal interface IRecordStore
    {
        object SyncRoot { get; }

        /// <summary>The records of the class and its subclasses, by key.</summary>
        List<KeyValuePair<object, StoredRecord>> Select(XPClassInfo classInfo);

        StoredRecord SelectByKey(XPClassInfo classInfo, object key);

        /// <summary>The keys of the objects the many-to-many member of the owner lists.</summary>
        List<object> SelectLinks(XPMemberInfo member, object ownerKey);

        /// <summary>The next integer key of the class's table.</summary>
        long NewKey(XPClassInfo classInfo);

        /// <summary>
        /// Writes the records, links and deletions at once; a record of an optimistically locked class
        /// whose stored version is not the one read is refused with LockingException and nothing is written.
        /// </summary>
        void Commit(List<StoredWrite> writes, List<StoredLinks> links, List<StoredWrite> deletes);

        /// <summary>Makes the tables of the classes, or with AutoCreateOption.None checks that they are there.</summary>
        void UpdateSchema(IList<XPClassInfo> classes, AutoCreateOption option);

        void CreateObjectTypeRecords(IList<XPClassInfo> classes);
    }

    /// <summary>The in-memory database of one connection string.</summary>
    public class InMemoryDataStore : IDataStore, IRecordStore
    {
        private static readonly Dictionary<string, InMemoryDataStore> stores = new Dictionary<string, InMemoryDataStore>();

        private readonly object syncRoot = new object();
        private readonly Dictionary<Type, StoredTable> tables = new Dictionary<Type, StoredTable>();
        private readonly Dictionary<string, HashSet<Tuple<object, object>>> links = new Dictionary<string, HashSet<Tuple<object, object>>>();
        private readonly HashSet<string> schema = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private readonly HashSet<string> objectTypes = new HashSet<string>();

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

        private StoredTable Table(XPClassInfo classInfo)
        {
            Type rootType = classInfo.IdClass.ClassType;
            StoredTable table;
            if (!tables.TryGetValue(rootType, out table)) tables[rootType] = table = new StoredTable();
            return table;
        }

        private HashSet<Tuple<object, object>> LinkTable(string association)
        {
            HashSet<Tuple<object, object>> set;
            if (!links.TryGetValue(association, out set)) links[association] = set = new HashSet<Tuple<object, object>>();
            return set;
        }

        object IRecordStore.SyncRoot { get { return syncRoot; } }

        List<KeyValuePair<object, StoredRecord>> IRecordStore.Select(XPClassInfo classInfo)
        {
            return Table(classInfo).Records.Where(r => classInfo.ClassType.IsAssignableFrom(r.Value.Type)).ToList();
        }

        StoredRecord IRecordStore.SelectByKey(XPClassInfo classInfo, object key)
        {
            StoredRecord record;
            return Table(classInfo).Records.TryGetValue(key, out record) ? record : null;
        }

        List<object> IRecordStore.SelectLinks(XPMemberInfo member, object ownerKey)
        {
            bool left = member.IsLeftLinkEnd;
            return LinkTable(member.LinkTableName).Where(t => Equals(left ? t.Item1 : t.Item2, ownerKey)).Select(t => left ? t.Item2 : t.Item1).ToList();
        }

        long IRecordStore.NewKey(XPClassInfo classInfo)
        {
            StoredTable table = Table(classInfo);
            long max = table.Records.Keys.Select(k => Convert.ToInt64(k)).DefaultIfEmpty(0).Max();
            return table.LastKey = Math.Max(table.LastKey, max) + 1;
        }

        void IRecordStore.Commit(List<StoredWrite> writes, List<StoredLinks> changedLinks, List<StoredWrite> deletes)
        {
            foreach (StoredWrite write in writes.Concat(deletes).Where(w => w.ReadVersion != null && w.Class.OptimisticLocking))
            {
                StoredRecord current;
                Table(write.Class).Records.TryGetValue(write.Key, out current);
                if (current == null || current.Version != write.ReadVersion) throw new Exceptions.LockingException();
            }
            foreach (StoredWrite write in writes.Where(w => w.ReadVersion == null && Table(w.Class).Records.ContainsKey(w.Key)))
                throw new Exceptions.ConstraintViolationException("An object of '" + write.Class.FullName + "' with the key '" + write.Key + "' is already stored.");
            foreach (StoredWrite write in writes)
            {
                Table(write.Class).Records[write.Key] = write.Record;
                schema.Add(write.Class.TableName);
            }
            foreach (StoredLinks change in changedLinks)
            {
                bool left = change.Member.IsLeftLinkEnd;
                HashSet<Tuple<object, object>> set = LinkTable(change.Member.LinkTableName);
                set.RemoveWhere(t => Equals(left ? t.Item1 : t.Item2, change.OwnerKey));
                foreach (object item in change.ItemKeys) set.Add(left ? Tuple.Create(change.OwnerKey, item) : Tuple.Create(item, change.OwnerKey));
            }
            foreach (StoredWrite delete in deletes)
            {
                Table(delete.Class).Records.Remove(delete.Key);
                foreach (XPMemberInfo member in delete.Class.CollectionProperties.Where(m => m.IsManyToMany))
                {
                    bool left = member.IsLeftLinkEnd;
                    LinkTable(member.LinkTableName).RemoveWhere(t => Equals(left ? t.Item1 : t.Item2, delete.Key));
                }
            }
        }

        void IRecordStore.UpdateSchema(IList<XPClassInfo> classes, AutoCreateOption option)
        {
            List<string> names = classes.Select(c => c.TableName).Distinct().ToList();
            if (option == AutoCreateOption.SchemaAlreadyExists) return;
            if (option != AutoCreateOption.None)
            {
                schema.UnionWith(names);
                return;
            }
            List<string> missing = names.Where(t => !schema.Contains(t)).ToList();
            if (missing.Count > 0) throw new Exceptions.SchemaCorrectionNeededException("The store lacks the tables: " + string.Join(", ", missing));
        }

        void IRecordStore.CreateObjectTypeRecords(IList<XPClassInfo> classes)
        {
            objectTypes.UnionWith(classes.Select(c => c.FullName));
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

        /// <summary>A connection of the SQLite provider that ADO.NET has registered (System.Data.SQLite, or Mono's).</summary>
        internal static IDbConnection CreateConnection(string connectionString)
        {
            DataRow[] registered = DbProviderFactories.GetFactoryClasses().Select();
            string name = new[] { "System.Data.SQLite", "Mono.Data.Sqlite" }.First(n => registered.Any(r => (string)r["InvariantName"] == n));
            IDbConnection connection = DbProviderFactories.GetFactory(name).CreateConnection();
            connection.ConnectionString = connectionString;
            return connection;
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
