/*
 * Builds one footpath asset and one archive row by hand, runs the inventory translator over them,
 * and checks the single row it adds to the report's Inventory table.
 */
using System.Data;
using System.Linq;
using MyData.Core.CoreReporting.Calculator_Helpers.Translators.Inventory;
using MyData.Core.CoreReporting.Data;
using MyData.Metadata;
using Xunit;

namespace MyData.Core.Tests
{
    public class InventoryTests
    {
        /// <summary>
        /// The inventory report's row of an asset: its measure as MeasureData.xml names it for the
        /// category (a footpath's length is both its sides) and its RV as last archived.
        /// </summary>
        [Fact]
        public void AFootpathIsListedWithBothSidesLengthAndItsArchivedRv()
        {
            var footpaths = new Register.Category("Footpaths", "Footpaths");
            var data = (DataMetadata)footpaths.DataMetadata;
            // Both side lengths are added as double fields, so the new asset row has columns to
            // hold them.
            data.AddField(new FieldItem("leftLength", typeof(double)));
            data.AddField(new FieldItem("rightLength", typeof(double)));
            DataRow row = footpaths.NewAsset(1, "FP1", "High Street footpath");
            row["zone"] = "North";
            row["leftLength"] = 120.0;
            row["rightLength"] = 80.0;
            // A one-column archive table is enough, because the translator is handed only its last
            // row, whose totalRV of 5400 is expected back as RV.
            var archive = new DataTable { Columns = { { "totalRV", typeof(double) } } };
            DataRow lastArchive = archive.Rows.Add(5400.0);

            var report = new InventoryReportDataSet();
            new InventoryTranslator(report, footpaths, new FinancialReportsAsset(row), lastArchive).Translate();

            DataRow listed = report.Inventory.Rows.Cast<DataRow>().Single();
            Assert.Equal("FP1", listed["AssetID"]);
            Assert.Equal("North", listed["AssetZone"]);
            // 120 on the left plus 80 on the right gives the expected 200; the category has no
            // area field, and Area is expected as 0.0.
            Assert.Equal(200.0, listed["Length"]);
            Assert.Equal(0.0, listed["Area"]);
            Assert.Equal(5400.0, listed["RV"]);
        }
    }
}
