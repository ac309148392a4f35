using System;
using System.IO;
using System.Linq;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister.DataExchange.AssetParentForm;
using MyData.Core.IRIS;
using MyData.Data;
using MyData.Metadata;
using Xunit;

namespace MyData.Core.Tests
{
    /// <summary>
    /// The IRIS intersection node import as the main window's menu runs it (the category's
    /// database repository and parent-form data provider): a file of "IRIS node|asset ID" lines
    /// read against the category's saved rows (the save itself writes through SQL Server's
    /// identity output parameter, which SQLite has not).
    /// </summary>
    public class IrisImportTests
    {
        [Fact]
        public void IntersectionNodeNumbersMatchTheirAssetsAndBadLinesAreRefused()
        {
            var nodes = new Register.Category("IntersectionRoads", "Intersections");
            ((DataMetadata)nodes.DataMetadata).AddField(new FieldItem("mrwaIntnum", typeof(string), fieldSize: 50));
            DatabaseService database = Register.Database(
                "CREATE TABLE IntersectionRoads (uniqueID INT PRIMARY KEY, assetID TEXT, assetName TEXT, zone TEXT, invisible BIT, mrwaIntnum TEXT)",
                "INSERT INTO IntersectionRoads (uniqueID, assetID, invisible) VALUES (1, '101', 0)",
                "INSERT INTO IntersectionRoads (uniqueID, assetID, invisible) VALUES (2, '102', 0)");
            string file = Path.GetTempFileName();
            File.WriteAllLines(file, new[] { "4711|101", "4712|999", "1234567|102", "oops" });
            var importer = new IntersectionNodeImporter(database, new DatabaseRepository(nodes.DataMetadata, database),
                new AssetParentFormDataProvider(nodes, database));

            var result = importer.Import(file);

            Assert.Equal(new[] { "4711|101" }, result.Item1);
            Assert.Equal(new[] { "4712|999: No matching record found", "1234567|102: [Iris Node Id] should be less than or equal to 6 digits", "oops: Mismatch columns" },
                result.Item2.Select(line => line.RawDatum + ": " + line.Reason));
        }
    }
}
