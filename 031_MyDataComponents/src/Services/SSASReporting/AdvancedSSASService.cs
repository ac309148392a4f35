/*
 * Opens connections to an Analysis Services server, checks that it can be reached, and processes
 * cubes. ConnectToServer is the single connection path, used by both ValidateConnection and
 * ProcessCube, which dispose the Server they open. ServerName must be set before any call, because
 * its getter throws when it is empty.
 */
using System;
using System.Data.Common;
using Microsoft.AnalysisServices;
using MyData.Components.Services.SSASReporting.Interfaces;

namespace MyData.Components.Services.SSASReporting
{
    public class AdvancedSSASService : IAdvancedSSASService
    {
        private string _serverName;

        /// <summary>
        /// The Provider that is used to connect to SSAS.
        /// </summary>
        public SSASProvider ProviderType { get; set; }

        /// <summary>
        /// The name of the server.
        /// </summary>
        public string ServerName
        {
            get
            {
                // Both null and empty count as unset, so a missing name surfaces as an exception
                // from whichever method reads it.
                if (string.IsNullOrEmpty(_serverName))
                {
                    throw new ArgumentNullException("ServerName");
                }

                return _serverName;
            }
            set
            {
                _serverName = value;
            }
        }

        public string ValidateConnection()
        {

            Server server = null;
            try
            {
                server = ConnectToServer();
                return string.Empty;
            }
            catch (Exception ex)
            {
                // Success is signalled by an empty string, and failure by this message; {1}{1}
                // puts two line breaks before the details.
                return string.Format("Server at {0} was unreachable. {1}{1} Error Details: {2}", ServerName, Environment.NewLine, ex.Message);
            }
            finally
            {
                if (server != null)
                {
                    server.Dispose();
                }
            }
        }

        /// <summary>
        /// Connects to server.
        /// </summary>
        public Server ConnectToServer()
        {

            var connString = new DbConnectionStringBuilder();

            connString.Add("provider", SSASService.GetProviderString(ProviderType));
            // The connection string combines the provider keyword derived from ProviderType with
            // the server name.
            connString.Add("data source", ServerName);


            var server = new Server();
            // The caller owns the connected Server and must dispose it.
            server.Connect(connString.ConnectionString);

            return server;
        }

        public void ProcessCube(string databaseName, string cubeName, ProcessType processType)
        {
            using (var myConnection = ConnectToServer())
            {
                using (var db = myConnection.Databases.FindByName(databaseName))
                {
                    using (var cube = db.Cubes.FindByName(cubeName))
                    {
                        // Every dimension in the database is fully processed first, whatever
                        // processType is, so the cube is then processed against freshly processed
                        // dimensions.
                        foreach (Dimension dim in db.Dimensions)
                        {
                            dim.Process(ProcessType.ProcessFull);
                        }

                        cube.Process(processType);
                    }
                }
            }
        }
    }
}
