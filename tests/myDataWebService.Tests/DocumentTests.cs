using System;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.ServiceModel;
using Cysalix.Data.Database;
using MyData.Components.Services;
using MyData.Components.ValuationPeriod;
using MyData.Util;
using myDataWebService.Data.FaultContracts;
using myDataWebService.Engine;
using myDataWebService.Engine.SelviLia;
using myDataWebService.Services.DocumentService;
using Xunit;

namespace myDataWebService.Tests
{
    public class DocumentTests
    {
        /// <summary>
        /// The document service as the web service builds it, over the shipped metadata (Bridges in
        /// full web mode) and a SQLite database (Mono's provider) where SQL Server would be: a
        /// restricted document is left out of the asset's list and refused when asked for.
        /// </summary>
        [Fact]
        public void ARestrictedDocumentIsNotListedAndIsRefused()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            var database = new DatabaseService("Data Source=" + Path.Combine(folder, "myData.db")) { ProviderType = "Mono.Data.Sqlite" };
            using (DbConnection connection = database.CreateConnection())
            using (DbCommand command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText =
                    "CREATE TABLE Bridges (uniqueID INTEGER PRIMARY KEY, assetID, assetName, zone, segmentID, locality, suburb, roadName, roadNumber, hierarchy, assetType, assetSubType, assetClass, assetSubClass, financialClass, financialSubClass, costCentre, deckArea, dateBuilt, financialPeriodStartDate, valuationPeriodEndDate, invisible); " +
                    "INSERT INTO Bridges (uniqueID, assetID, assetName) VALUES (7, 'BR-7', 'Mill Creek Bridge'); " +
                    "CREATE TABLE Bridges_archived (uniqueID, assetID, _Timestamp); " + // the opening values' archive, empty
                    "CREATE TABLE Documents (uniqueID INTEGER PRIMARY KEY, parentName, parentID INTEGER, filename, description, category, sub_category, _Timestamp, restrictaccess BOOLEAN); " +
                    "INSERT INTO Documents VALUES (1, 'Bridges', 7, 'plan.pdf', 'Plan', 'Drawings', NULL, NULL, 0); " +
                    "INSERT INTO Documents VALUES (2, 'Bridges', 7, 'audit.pdf', 'Audit', 'Reports', NULL, NULL, 1); " +
                    "CREATE TABLE CategoryConfig (CategoryIdentifier PRIMARY KEY, ClientAllowCreate, ClientAllowUpdate, ClientAllowDeleteOrDispose, ClientAllowDataExchangeImport, ClientAllowDataExchangeExport, ClientWebserviceMode INT); " +
                    "INSERT INTO CategoryConfig (CategoryIdentifier, ClientWebserviceMode) VALUES ('Bridges', 1); " +
                    "CREATE TABLE CategoryMasterPlugin (CategoryIdentifier PRIMARY KEY, PluginIdentifier); " +
                    "CREATE TABLE ValuationPeriods (uniqueID INTEGER PRIMARY KEY, startDate DATETIME, closed BOOLEAN, close1Timestamp DATETIME, close2Timestamp DATETIME); " +
                    "INSERT INTO ValuationPeriods (startDate, closed) VALUES ('2023-07-01 00:00:00', 0)";
                command.ExecuteNonQuery();
            }
            foreach (string file in new[] { "plan.pdf", "audit.pdf" })
                File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(folder, "Shared", "Documents", "Bridges", "BR-7")).FullName, file), file);
            // the instance: the shipped metadata (XML beside the programs), no custom web fields
            string instance = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(Path.Combine(instance, "Descriptors", "Fields"));
            // the service host factory's start, past its licence check
            ValuationPeriodManager.Instance = new ValuationPeriodManager(database);
            IMetadataService metadata = new MetadataServiceInstanceHelper(instance, database).MetaDataServiceInstance;
            ValuationPeriodManager.Instance.Initialise((IAssetRegisterService)AppToolKit.GetInstance().GetComponent("AssetRegisterService"));
            FinancialYearHelper.Instance = new FinancialYearHelper(database);
            // as MyDataService makes it
            var documents = new DocumentService(metadata, database, new DocumentHelper(Path.Combine(folder, "Shared") + Path.DirectorySeparatorChar + "Documents"), new DatabaseWriter(metadata, database));

            Assert.Equal(new[] { "plan.pdf" }, documents.GetDocumentsMetadata("Bridges", "BR-7").Select(d => d.Filename));
            Assert.Throws<FaultException<DocumentRestrictedFault>>(() => documents.GetDocument("Bridges", "BR-7", "audit.pdf"));
            Assert.Equal("plan.pdf", new StreamReader(new MemoryStream(documents.GetDocument("Bridges", "BR-7", "plan.pdf").Data)).ReadToEnd());
        }
    }
}
