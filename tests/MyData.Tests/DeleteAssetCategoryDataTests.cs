using System;
using System.Data.Common;
using System.IO;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister;
using MyData.DeleteAssetCategoryData;
using Xunit;

namespace MyData.Tests
{
    public class DeleteAssetCategoryDataTests
    {
        /// <summary>
        /// Over SQLite: the category's own table is emptied, its asset-register and work-management
        /// rows go while another category's stay, and a table that is missing makes the run fail
        /// without stopping the others.
        /// </summary>
        [Fact]
        public void TheCategorysRowsAreDeletedAndAMissingTableFailsTheRun()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
            var database = new DatabaseService("Data Source=" + file) { ProviderType = "Mono.Data.Sqlite" };
            Func<string, long> count;
            using (DbConnection connection = database.CreateConnection())
            using (DbCommand command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText = "CREATE TABLE Bridges (uniqueID INTEGER PRIMARY KEY); INSERT INTO Bridges VALUES (1); " +
                                      "CREATE TABLE Risks (uniqueID INTEGER PRIMARY KEY, parentName); INSERT INTO Risks VALUES (1, 'Bridges'); INSERT INTO Risks VALUES (2, 'Roads'); " +
                                      "CREATE TABLE WorkManagementAsset (uniqueID INTEGER PRIMARY KEY, AssetCategory); INSERT INTO WorkManagementAsset VALUES (1, 'Bridges'); INSERT INTO WorkManagementAsset VALUES (2, 'Roads')";
                command.ExecuteNonQuery();
            }
            count = sql =>
            {
                using (DbConnection connection = database.CreateConnection())
                using (DbCommand command = connection.CreateCommand())
                {
                    connection.Open();
                    command.CommandText = sql;
                    return Convert.ToInt64(command.ExecuteScalar());
                }
            };
            var presenter = new DeleteAssetCategoryDataPresenter(null, null, database, null)
            {
                DefaultAssetCategory = new AssetCategoryMetadata("Bridges", "Bridges", null, null)
            };

            Assert.True(presenter.DeleteSelectedAssetCategoryData(new[] { "AssetManager", "Risks" }, new[] { "WorkManagementAsset" }));
            Assert.Equal(0, count("SELECT COUNT(*) FROM Bridges"));
            Assert.Equal(0, count("SELECT COUNT(*) FROM Risks WHERE parentName = 'Bridges'"));
            Assert.Equal(1, count("SELECT COUNT(*) FROM Risks"));
            Assert.Equal(1, count("SELECT COUNT(*) FROM WorkManagementAsset WHERE AssetCategory = 'Roads'"));

            Assert.False(presenter.DeleteSelectedAssetCategoryData(new[] { "Photos", "Risks" }, new string[0]));
        }
    }
}
