using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Cysalix.Data.Database;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using MyData.Components.Services;
using MyData.Core.BulkDelete.DataExchange;
using MyData.Tests.Shared;
using Xunit;

namespace MyData.Core.Tests
{
    /// <summary>
    /// The bulk dispose's worksheet rows checked by its data container's rules and then disposed
    /// as its wizard's last step does, over bridges BR1 and BR2 in the year from 1 July 2023.
    /// </summary>
    public class BulkDisposeTests
    {
        private readonly DatabaseService database;
        private readonly BulkDeleteDataSet data;

        public BulkDisposeTests()
        {
            var bridges = new Register.Category("Bridge", "Bridges");
            database = Register.FinancialYears(bridges);
            Register.Execute(database,
                "CREATE TABLE Bridge (uniqueID INT PRIMARY KEY, assetID TEXT, invisible BIT)",
                "INSERT INTO Bridge VALUES (1, 'BR1', 0)",
                "INSERT INTO Bridge VALUES (2, 'BR2', 0)",
                ShippedSchema.Table("AssetDisposal"));
            // The disposals are read and written through the program's one database service.
            DatabaseService.TEMPHACK = database;
            data = new BulkDeleteDataSet(Register.Service(bridges), database);
        }

        private List<string> Validate()
        {
            ValidationResults results = new DataContainer(data, database, new AssetDeleteValidationService(null)).Validate();
            return results.Select(result => result.Key + ":" + result.Message).ToList();
        }

        [Fact]
        public void ARowOfTheYearDisposesItsAssetAndHidesIt()
        {
            data.BulkDeleteAsset.Rows.Add("Bridges", "BR1", new DateTime(2024, 1, 10), "Washed away", "Scrap Co", 150.0);
            Assert.Empty(Validate());

            using (DbConnection connection = database.CreateConnection())
            {
                connection.Open();
                ((BulkDeleteDataSet.BulkDeleteAssetRow)data.BulkDeleteAsset.Rows[0]).RemoveAsset(true, connection);
            }

            Assert.Equal("Bridge|1|Washed away|Scrap Co|150.0", Register.Query(database,
                "SELECT parentName || '|' || parentID || '|' || comments || '|' || buyer || '|' || sellValue FROM AssetDisposal"));
            Assert.Equal("True", Register.Query(database, "SELECT invisible FROM Bridge WHERE uniqueID = 1"));
            Assert.Equal("False", Register.Query(database, "SELECT invisible FROM Bridge WHERE uniqueID = 2"));
        }

        [Fact]
        public void DisposalsOutsideTheYearDuplicatesAndUnknownAssetsAreRefused()
        {
            data.BulkDeleteAsset.Rows.Add("Bridges", "BR1", new DateTime(2023, 6, 30), "Before the year", null, 0.0);
            data.BulkDeleteAsset.Rows.Add("Bridges", "BR2", new DateTime(2024, 2, 1), "Twice", null, 0.0);
            data.BulkDeleteAsset.Rows.Add("Bridges", "BR2", new DateTime(2024, 2, 1), "Twice", null, 0.0);
            data.BulkDeleteAsset.Rows.Add("Bridges", "BR9", new DateTime(2024, 2, 1), "Unknown", null, 0.0);

            List<string> errors = Validate();

            Assert.Contains(errors, error => error.StartsWith("DisposalDate:Disposal date must be between"));
            Assert.Contains("AssetId:Asset already in list.", errors);
            Assert.Contains("AssetId:No matching asset.", errors);
        }
    }
}
