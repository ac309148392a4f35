/*
 * Discovers SQL Server instances, databases and tables through SMO. The static GetServerList lists
 * local instances from WMI and, unless told otherwise, adds servers found on the network. An
 * instance holds a server name and an optional SQL login. It lists that server's databases, or one
 * database's tables and views. Each call opens its own connection and disconnects it in a finally
 * block.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Smo.Wmi;

namespace Cysalix.DataExchange.Provider.SqlServer
{
    public class SqlServerManagementHelper
    {
        private readonly string _serverName;
        private readonly string _userName;
        private readonly string _password;

        // This returns the names of the SQL Server instances on the current machine (localhost),
        // plus the servers available on the network unless isLocalOnly is set
        public static string[] GetServerList(bool isLocalOnly)
        {
            List<string> serverList = new List<string>();
            var mc = new ManagedComputer();
            foreach (ServerInstance si in mc.ServerInstances)
            {
                string serverName;
                // The default instance is addressed as "." and a named one as ".\name". For
                // example, instance SQLEXPRESS gives ".\SQLEXPRESS".
                if (si.Name == "MSSQLSERVER")
                {
                    serverName = @".";
                }
                else
                {
                    serverName = @".\" + si.Name;
                }
                serverList.Add(serverName);

            }

            if (!isLocalOnly)
            {
                // Network names are appended after the local ones, with no check for repeats.
                DataTable servDT = SmoApplication.EnumAvailableSqlServers();
                foreach (DataRow dr in servDT.Rows)
                {
                    serverList.Add(dr["Name"].ToString());
                }
            }
            
            return serverList.ToArray();
        }
        public SqlServerManagementHelper(string serverName, string userName, string password)
        {
            this._serverName = serverName;
            this._userName = userName;
            this._password = password;
        }


        /// <summary>
        /// An empty or null user name selects the server-name-only constructor. Otherwise a SQL
        /// login is used, with a null password sent as "".
        /// </summary>
        private ServerConnection createConnection()
        {
            string p = _password ?? string.Empty;
            ServerConnection sc = string.IsNullOrEmpty(_userName)
                                      ? new ServerConnection(_serverName)
                                      : new ServerConnection(_serverName, _userName, p);
            return sc;
        }


        // This returns a string array containing a list of database on the SQL server
        public string[] GetDatabaseList()
        {
            ServerConnection serverConnection = null;
            try
            {
                serverConnection = this.createConnection();
                Server sv = new Server(serverConnection);

                var dbNameList = new List<string>();

                foreach (Database databaseList in sv.Databases)
                {
                    dbNameList.Add(databaseList.Name);
                }
                return dbNameList.ToArray();
            }
            finally
            {
                if (serverConnection != null)
                {
                    serverConnection.Disconnect();
                }
            }
        }

        public string[] GetDataTableList(string dbName)
        {
            ServerConnection serverConnection = null;
            try
            {
                serverConnection = createConnection();

                var server = new Server(serverConnection);
                Database database = server.Databases[dbName];
                var list = database.Tables.Cast<Table>().Select(table => table.Name).ToList();
                // Views follow the tables in the list. Names carry no schema, so equal names in
                // different schemas appear twice.
                list.AddRange(database.Views.Cast<Microsoft.SqlServer.Management.Smo.View>().Select(view => view.Name));
                return list.ToArray();
            }
            finally
            {
                if (serverConnection != null)
                {
                    serverConnection.Disconnect();
                }
            }
        }
    }
}
