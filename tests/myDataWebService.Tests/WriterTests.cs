using System.Data;
using System.IO;
using System.Linq;
using Cysalix.Data.Database;
using DevExpress.Xpo;
using myDataWebService.Data;
using myDataWebService.Engine;
using myDataWebService.Services.WriterService;
using Xunit;

namespace myDataWebService.Tests
{
    public class WriterTests
    {
        /// <summary>
        /// Both contracts' UpdateMultiple and Update, the writer service as the services make it, over
        /// the instance's database: a record without an internal id and a record naming a field twice
        /// are each answered as failed, alone or in a batch, and the records around them are still
        /// written and answered.
        /// </summary>
        [Fact]
        public void EachRecordOfABatchUpdateIsAnsweredAndTheValidOnesAreWritten()
        {
            var service = new ServiceInstance("INSERT INTO Bridges (uniqueID, assetID, assetName) VALUES (8, 'BR-8', 'Old Bridge')");
            service.JoinXpo(typeof(myDataWebService.Audit.Action).Assembly);
            // the instance's database read as SQL Server, whose dialect the writer's save writes
            var database = new DatabaseService("Data Source=" + Path.Combine(service.Folder, "myData.db")) { ProviderType = "MyData.Tests.SqlServerOnSqlite" };
            var writer = new MyDataWriterService(service.Metadata, new DatabaseWriter(service.Metadata, database), new RegisterFunctions(service.Metadata, database));

            var responses = writer.Update("admin", new[]
            {
                new AssetRecord("Bridges", 7, new[] { new FieldValuePair("assetName", "Mill Creek Crossing") }),
                new AssetRecord("Bridges", 0, new[] { new FieldValuePair("assetName", "None") }),
                new AssetRecord("Bridges", 8, new[] { new FieldValuePair("assetName", "A"), new FieldValuePair("assetName", "B") }),
                new AssetRecord("Bridges", 8, new[] { new FieldValuePair("assetName", "Old Mill Bridge") })
            });
            var contractResponses = writer.Update("admin", new[]
            {
                new AssetRecordContract("Bridges", 7, new[] { new FieldValuePairContract("assetName", "A"), new FieldValuePairContract("assetName", "B") }),
                new AssetRecordContract("Bridges", 8, new[] { new FieldValuePairContract("assetName", "Mill Bridge") })
            });

            var single = writer.Update("admin", new AssetRecordContract("Bridges", 8, new[] { new FieldValuePairContract("assetName", "A"), new FieldValuePairContract("assetName", "B") }));

            Assert.Equal(new[] { "Success", "Failed", "Failed", "Success" }, responses.Select(r => ((ResponseCode)r.ResponseCode).ToString()));
            Assert.Equal(new[] { "Failed", "Success", "Failed" }, contractResponses.Concat(new[] { single }).Select(r => r.ResponseCode.ToString()));
            Assert.Equal(new[] { "Mill Bridge", "Mill Creek Crossing" },
                new DatabaseReader(service.Metadata, service.Database).GetRecords("Bridges", new[] { 7, 8 }).Rows.Cast<DataRow>().Select(row => row["assetName"]).OrderBy(n => n));
            XpoDefault.DataLayer = null;
        }
    }
}
