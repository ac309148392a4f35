/*
 * Validates rows of the bulk asset ID change sheet, each holding a category label, an old asset ID
 * and a new one, against a register with one Bridge category labelled Bridges. Each test builds
 * its own database. The validation results are turned into short strings naming the row, the
 * column and the message, so the tests can assert on them with Contains.
 */
using System.Collections.Generic;
using System.Linq;
using Cysalix.Data.Database;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using MyData.Core.BulkAssetIDChange.DataExchange;
using MyData.Tests.Shared;
using Xunit;

namespace MyData.Core.Tests
{
    /// <summary>
    /// The bulk asset ID change's worksheet checks (its data container's rules), over a register
    /// of bridges BR1, BR2 and BR3, BR3 disposed.
    /// </summary>
    public class BulkAssetIdChangeTests
    {
        private static BulkAssetIdChangeDataSet Changes(params string[][] rows)
        {
            DatabaseService database = Register.Database(
                // INT, as SQL Server's int: the store reads the unique ID as one.
                "CREATE TABLE Bridge (uniqueID INT PRIMARY KEY, assetID TEXT)",
                "INSERT INTO Bridge VALUES (1, 'BR1')",
                "INSERT INTO Bridge VALUES (2, 'BR2')",
                "INSERT INTO Bridge VALUES (3, 'BR3')",
                ShippedSchema.Table("AssetDisposal"),
                "INSERT INTO AssetDisposal (parentName, parentID, username, disposalDate) VALUES ('Bridge', 3, 'admin', '2024-01-10')");
            // Whether an asset is disposed is read through the program's one database service.
            DatabaseService.TEMPHACK = database;
            // The category's table is Bridge and its label is Bridges; rows name the category by
            // its label.
            var register = Register.Service(new Register.Category("Bridge", "Bridges"));
            var data = new BulkAssetIdChangeDataSet(register, database);
            foreach (string[] row in rows)
                data.BulkAssetIDChange.Rows.Add(row[0], row[1], row[2]);
            return data;
        }

        /// <summary>The messages of the rows' cells, as "row:column:message".</summary>
        private static List<string> Validate(BulkAssetIdChangeDataSet data)
        {
            ValidationResults results = new DataContainer(data, DatabaseService.TEMPHACK).Validate();
            var rows = data.BulkAssetIDChange.Rows;
            // Each result's target is a row wrapper, and the index of its DataRow in the sheet
            // gives the row number, so the first row is 0.
            return results.Select(result =>
                    rows.IndexOf(((Cysalix.DataExchange.Core.Row)result.Target).DataRow) + ":" + result.Key + ":" + result.Message)
                .ToList();
        }

        [Fact]
        public void ANewIdGivenTwiceOrAlreadyTakenIsRefused()
        {
            var data = Changes(
                new[] { "Bridges", "BR1", "BR9" },
                new[] { "Bridges", "BR2", "BR9" },
                new[] { "Bridges", "BR1", "BR2" });

            List<string> errors = Validate(data);

            // Two rows ask for BR9, so both are flagged. Row 2 wants BR2, which the register
            // already holds, and is refused even though row 1 renames BR2.
            Assert.Contains("0:NewAssetId:Asset already in list.", errors);
            Assert.Contains("1:NewAssetId:Asset already in list.", errors);
            Assert.Contains("2:NewAssetId:New asset id already exists.", errors);
        }

        [Fact]
        public void AFreeNewIdOfAnExistingAssetPasses()
        {
            Assert.Empty(Validate(Changes(new[] { "Bridges", "BR1", "BR10" })));
        }

        [Fact]
        public void UnknownCategoriesMissingOrDisposedAssetsAndEmptyCellsAreRefused()
        {
            var data = Changes(
                new[] { "Culverts", "BR1", "C1" },
                new[] { "Bridges", "BR7", "BR70" },
                new[] { "Bridges", "BR3", "BR30" },
                new[] { "Bridges", "BR2", "" });

            List<string> errors = Validate(data);

            // Culverts is not a category of this register, BR7 is not in the Bridge table, BR3 has
            // a disposal record, and an empty new ID is refused under some message.
            Assert.Contains("0:AssetCategoryLabel:No matching asset category.", errors);
            Assert.Contains("1:OldAssetId:No matching asset.", errors);
            Assert.Contains("2:OldAssetId:Asset already disposed.", errors);
            Assert.Contains(errors, error => error.StartsWith("3:NewAssetId:"));
        }
    }
}
