using System;
using Microsoft.AnalysisServices;
using Microsoft.AnalysisServices.AdomdClient;
using MyData.Components.Services.SSASReporting.Interfaces;
using System.Data.Common;
using MyData.Components.Services.SSASReporting.Implementation;

namespace MyData.Components.Services.SSASReporting
{
    public class SSASService : ISSASService
    {
        private readonly IAdvancedSSASService advancedService;
        private string _databaseName;

        /// <summary>
        /// Initializes a new instance of the <see cref="SSASService"/> class.
        /// </summary>
        public SSASService()
        {
            advancedService = new AdvancedSSASService();
            //default provider type is MSOLAP
            ProviderType = SSASProvider.MSOLAP;
        }

        /// <summary>
        /// Gets the connection string.
        /// </summary>
        /// <value>
        /// The connection string.
        /// </value>
        public string ConnectionString
        {
            get
            {
                return BuildConnectionString();
            }
        }

        /// <summary>Gets or sets the type of the database provider.</summary>
        /// <value>The type of the database provider.</value>
        public SSASProvider ProviderType { get { return advancedService.ProviderType; } set { advancedService.ProviderType = value; } }

        /// <summary>Gets or sets the name of the server.</summary>
        /// <value>The name of the server.</value>
        public string ServerName { get { return advancedService.ServerName; } set { advancedService.ServerName = value; } }

        /// <summary>Gets or sets the name of the database.</summary>
        /// <value>The name of the database.</value>
        public string Catalog
        {
            get
            {
                // Reading the catalog throws while it is unset or empty, so ConnectionString,
                // ValidateConnection and ProcessCube all fail until it has been assigned.
                if (string.IsNullOrEmpty(_databaseName))
                {
                    throw new ArgumentNullException("Catalog");
                }

                return _databaseName;
            }
            set
            {
                _databaseName = value;
            }
        }

        /// <summary>Gets or sets the name of the cube.</summary>
        /// <value>The name of the cube.</value>
        public string CubeName { get; set; }

        /// <summary>Validates the connection.</summary>
        /// <returns>Empty string if it passes the validation, otherwise the error message</returns>
        public string ValidateConnection()
        {
            Server server = null;
            // Any failure to connect is reported as an unreachable server; the original exception
            // is discarded.
            try
            {
                server = advancedService.ConnectToServer();
            }
            catch (Exception)
            {
                return string.Format("Server at {0} was unreachable.", ServerName);
            }
            // From here on, the server object is disposed on every return path.
            var database = server.Databases.FindByName(Catalog);
            if (database == null)
            {
                server.Dispose();
                return string.Format("Database {0} does not exist.", Catalog);
            }

            // The database description holds its version. An empty description is reported the
            // same way as a mismatch.
            if (string.IsNullOrEmpty(database.Description))
            {
                server.Dispose();
                return string.Format("Database {0} version does not match with application expected version.", Catalog);
            }
            // The version comparison ignores case, so "V1" and "v1" are treated as equal.
            if (!database.Description.Equals(SSASServiceConstants.EXPECTED_SSAS_DB_VERSION, StringComparison.InvariantCultureIgnoreCase))
            {
                server.Dispose();
                return string.Format("Database {0} version does not match with application expected version.", Catalog);
            }
            var cube = database.Cubes.FindByName(CubeName);
            if (cube == null)
            {
                database.Dispose();
                server.Dispose();
                return string.Format("Cube {0} does not exist.", CubeName);
            }

            cube.Dispose();
            database.Dispose();
            server.Dispose();
            // An empty string means every check passed: server, database, version and cube.
            return string.Empty;
        }

        /// <summary>
        /// Creates the connection.
        /// </summary>
        public AdomdConnection CreateConnection()
        {
            return new AdomdConnection(ConnectionString);
        }

        /// <summary>
        /// Processes the cube.
        /// </summary>
        public void ProcessCube()
        {
            // Full processing rebuilds the whole cube, so it can take much longer than an
            // incremental update.
            advancedService.ProcessCube(Catalog, CubeName, ProcessType.ProcessFull);
        }

        /// <summary>
        /// Access the SSAS service that exposes methods for advanced usage.
        /// </summary>
        /// <value>
        /// The advanced.
        /// </value>
        public IAdvancedSSASService Advanced { get { return advancedService; } }

        private string BuildConnectionString()
        {
            var builder = new DbConnectionStringBuilder();
            // Throws ArgumentOutOfRangeException for any provider other than MSOLAP.
            builder.Add("provider", GetProviderString(ProviderType));
            builder.Add("data source", ServerName);
            builder.Add("initial catalog", Catalog);
            builder.Add("Cube Name", CubeName);
            // SSPI means the connection uses the Windows identity of the current process instead
            // of a user name and password.
            builder.Add("Integrated Security", "SSPI");
            return builder.ConnectionString;
        }

        internal static string GetProviderString(SSASProvider type)
        {
            switch (type)
            {
                case SSASProvider.MSOLAP:
                    return "MSOLAP";
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
