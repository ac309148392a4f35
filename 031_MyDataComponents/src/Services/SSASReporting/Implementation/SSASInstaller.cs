using System.Linq;
using System.Xml.Linq;
using Microsoft.AnalysisServices;
using Microsoft.AnalysisServices.AdomdClient;
using MyData.Components.Services.SSASReporting.Interfaces;

namespace MyData.Components.Services.SSASReporting.Implementation
{
    /// <summary>
    /// Installs the reporting cube on the Analysis Services server of an SSAS service: the
    /// database, then the cube's XMLA definition with its data source pointed at the report
    /// database.
    /// </summary>
    public class SSASInstaller : ISSASInstaller
    {
        private readonly ISSASService _ssasService;

        public SSASInstaller(ISSASService ssasService)
        {
            _ssasService = ssasService;
        }

        public bool IsCubeExists(string databaseName, string cubeName)
        {
            using (Server server = _ssasService.Advanced.ConnectToServer())
            {
                Database database = server.Databases.FindByName(databaseName);
                return database != null && database.Cubes.FindByName(cubeName) != null;
            }
        }

        public void InstallDatabase(string databaseName)
        {
            using (Server server = _ssasService.Advanced.ConnectToServer())
            {
                if (server.Databases.FindByName(databaseName) == null)
                {
                    server.Databases.Add(databaseName).Update();
                }
            }
        }

        /// <summary>
        /// Runs the definition on the service's catalog; true when the server took it.
        /// </summary>
        public bool InstallCube(XDocument SSASxmal, string dataSourceViewConnectionString)
        {
            foreach (XElement connectionString in SSASxmal.Descendants().Where(e => e.Name.LocalName == "ConnectionString"))
            {
                connectionString.Value = dataSourceViewConnectionString;
            }

            using (AdomdConnection connection = _ssasService.CreateConnection())
            {
                connection.Open();
                using (AdomdCommand command = connection.CreateCommand())
                {
                    command.CommandText = SSASxmal.ToString();
                    command.ExecuteNonQuery();
                }
            }
            return true;
        }
    }
}
