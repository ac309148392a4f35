// Stand-in for the data layers and XpoDefault of DevExpress XPO (DevExpress.Xpo): a data layer
// joins the class dictionary to the store of its connection: the database the connection opens
// (SqlDataStore), or, for XPO's in-memory and Access providers, the in-memory store of its
// connection string; XpoDefault holds the defaults that sessions created without arguments use.
using System;
using System.Data;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    public interface IDataLayer : IDisposable
    {
        XPDictionary Dictionary { get; }
        AutoCreateOption AutoCreateOption { get; }
        IDbConnection Connection { get; }
    }

    public class SimpleDataLayer : IDataLayer
    {
        public SimpleDataLayer(IDataStore provider) : this(XpoDefault.Dictionary, provider) { }

        public SimpleDataLayer(XPDictionary dictionary, IDataStore provider)
            : this(dictionary, provider as InMemoryDataStore ?? new InMemoryDataStore(), provider.AutoCreateOption, null) { }

        internal SimpleDataLayer(XPDictionary dictionary, IRecordStore store, AutoCreateOption option, IDbConnection connection)
        {
            Dictionary = dictionary;
            Store = store;
            AutoCreateOption = option;
            Connection = connection;
        }

        internal IRecordStore Store { get; private set; }
        public XPDictionary Dictionary { get; private set; }
        public AutoCreateOption AutoCreateOption { get; private set; }
        public IDbConnection Connection { get; private set; }

        public void Dispose() { }
    }

    public static class XpoDefault
    {
        private static string connectionString;

        static XpoDefault()
        {
            Dictionary = new ReflectionDictionary();
        }

        public static XPDictionary Dictionary { get; set; }

        /// <summary>The data layer of sessions created without one; when null they use ConnectionString.</summary>
        public static IDataLayer DataLayer { get; set; }

        private static Session session;

        /// <summary>The session of persistent objects and collections created without one; made on first use.</summary>
        public static Session Session
        {
            get { return session ?? (session = new Session()); }
            set { session = value; }
        }

        public static string ConnectionString
        {
            get { return connectionString ?? AccessConnectionProvider.GetConnectionString("DevExpress.Xpo.mdb"); }
            set { connectionString = value; }
        }

        public static IDataLayer GetDataLayer(IDbConnection connection, AutoCreateOption autoCreateOption)
        {
            IRecordStore store = connection is InMemoryConnection
                ? InMemoryDataStore.ForConnectionString(connection.ConnectionString)
                : (IRecordStore)new SqlDataStore(connection, autoCreateOption);
            return new SimpleDataLayer(Dictionary, store, autoCreateOption, connection);
        }

        /// <summary>
        /// A data layer over the database the connection string names: its XpoProvider says which
        /// (none or MSSqlServer: SQL Server, SQLite: the SQLite provider registered with ADO.NET);
        /// InMemoryDataStore, and MSAccess, whose engine does not run here, keep the objects in memory.
        /// </summary>
        public static IDataLayer GetDataLayer(string connectionString, AutoCreateOption autoCreateOption)
        {
            var builder = new System.Data.Common.DbConnectionStringBuilder { ConnectionString = connectionString };
            object provider;
            builder.TryGetValue("XpoProvider", out provider);
            builder.Remove("XpoProvider");
            IDbConnection connection;
            switch ((string)provider ?? "MSSqlServer")
            {
                case "MSSqlServer":
                    connection = new System.Data.SqlClient.SqlConnection(builder.ConnectionString);
                    break;
                case SQLiteConnectionProvider.XpoProviderTypeString:
                    connection = SQLiteConnectionProvider.CreateConnection(builder.ConnectionString);
                    break;
                default:
                    connection = new InMemoryConnection(connectionString);
                    break;
            }
            return GetDataLayer(connection, autoCreateOption);
        }

        public static Guid NewGuid()
        {
            return Guid.NewGuid();
        }
    }
}
