/*
 * Contract for installing an Analysis Services database and cubes, and for checking whether a cube
 * already exists in a database.
 */
using System.Xml.Linq;
using Cysalix.Data.Database;

namespace MyData.Components.Services.SSASReporting.Implementation
{
    public interface ISSASInstaller
    {
        bool InstallCube(XDocument SSASxmal, string dataSourceViewConnectionString);
        bool IsCubeExists(string databaseName, string cubeName);
        void InstallDatabase(string databaseName);
    }
}
