// Stand-in for the data layers and XpoDefault of DevExpress XPO (DevExpress.Xpo): a data layer
// joins the class dictionary to the in-memory store of its connection string; XpoDefault holds
// the defaults that sessions created without arguments use.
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

        internal SimpleDataLayer(XPDictionary dictionary, InMemoryDataStore store, AutoCreateOption option, IDbConnection connection)
        {
            Dictionary = dictionary;
            Store = store;
            AutoCreateOption = option;
            Connection = connection;
        }

        internal InMemoryDataStore Store { get; private set; }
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
            return new SimpleDataLayer(Dictionary, InMemoryDataStore.ForConnectionString(connection.ConnectionString), autoCreateOption, connection);
        }

        public static IDataLayer GetDataLayer(string connectionString, AutoCreateOption autoCreateOption)
        {
            return GetDataLayer(new InMemoryConnection(connectionString), autoCreateOption);
        }

        public static Guid NewGuid()
        {
            return Guid.NewGuid();
        }
    }
}
