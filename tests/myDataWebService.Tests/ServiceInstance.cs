using System;
using System.Data.Common;
using System.IO;
using System.Linq;
using Cysalix.Data.Database;
using Cysalix.Data.Database.XPO;
using MyData.Components.Services;
using MyData.Components.ValuationPeriod;
using MyData.Tests.Shared;
using MyData.Metadata;
using MyData.Util;
using myDataWebService.Engine;
using myDataWebService.Engine.SelviLia;

namespace myDataWebService.Tests
{
    /// <summary>
    /// The service host factory's start, past its licence check: the shipped metadata (Bridges in full
    /// web mode) over a SQLite database (Mono's provider) where SQL Server would be, holding bridge
    /// BR-7 (uniqueID 7, an int key as SQL Server's), the Bridges archive and the tables a test adds.
    /// </summary>
    internal sealed class ServiceInstance
    {
        public readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        public readonly DatabaseService Database;
        public readonly IMetadataService Metadata;

        public ServiceInstance(string sql)
        {
            Database = new DatabaseService("Data Source=" + Path.Combine(Folder, "myData.db")) { ProviderType = "Mono.Data.Sqlite" };
            using (DbConnection connection = Database.CreateConnection())
            using (DbCommand command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText =
                    "CREATE TABLE Bridges_archived (uniqueID, assetID, _Timestamp); " + // the opening values' archive, empty
                    ShippedSchema.Table("CategoryConfig") + "; " +
                    "INSERT INTO CategoryConfig (CategoryIdentifier, ClientWebserviceMode) VALUES ('Bridges', 1); " +
                    ShippedSchema.Table("CategoryMasterPlugin") + "; " +
                    ShippedSchema.Table("AssetManager") + "; " +
                    ShippedSchema.Table("ValuationPeriods") + "; " +
                    "INSERT INTO ValuationPeriods (startDate, closed) VALUES ('2023-07-01 00:00:00', 0)";
                command.ExecuteNonQuery();
            }
            // the instance: the shipped metadata (XML beside the programs), no custom web fields
            string instance = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(Path.Combine(instance, "Descriptors", "Fields"));
            // one start a process, as the host makes it: the components of an earlier test's start go
            AppToolKit.GetInstance().UnregisterComponent("AssetRegisterService");
            AppToolKit.GetInstance().UnregisterComponent("MetadataService");
            ValuationPeriodManager.Instance = new ValuationPeriodManager(Database);
            Metadata = new MetadataServiceInstanceHelper(instance, Database).MetaDataServiceInstance;
            ValuationPeriodManager.Instance.Initialise((IAssetRegisterService)AppToolKit.GetInstance().GetComponent("AssetRegisterService"));
            FinancialYearHelper.Instance = new FinancialYearHelper(Database);
            // the category's table, with the columns of its metadata
            var bridges = ((IAssetRegisterService)AppToolKit.GetInstance().GetComponent("AssetRegisterService")).GetAssetCategoryByIdentifier("Bridges");
            using (DbConnection connection = Database.CreateConnection())
            using (DbCommand command = connection.CreateCommand())
            {
                connection.Open();
                Func<IFieldItem, string> column = f => f.RefName + (f.FieldType == typeof(byte[]) ? " BLOB" : "");
                command.CommandText = "CREATE TABLE Bridges (uniqueID INT PRIMARY KEY, " +
                    string.Join(", ", bridges.DataMetadata.Fields.Where(f => f.IsPersistent && f.RefName != "uniqueID").Select(column)) + "); " +
                    "INSERT INTO Bridges (uniqueID, assetID, assetName) VALUES (7, 'BR-7', 'Mill Creek Bridge'); " +
                    // its archive as a save writes it: the kept and the calculated fields, stamped
                    "DROP TABLE Bridges_archived; CREATE TABLE Bridges_archived (_Timestamp, " +
                    string.Join(", ", bridges.DataMetadata.Fields.Where(f => f.IsPersistent || bridges.DataMetadata.GetCalculation(f.RefName) != null).Select(column)) + ", PRIMARY KEY (uniqueID, _Timestamp)); " + sql;
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The persistent classes' tables of the assembly, as the install's XPO step makes them, and
        /// XPO over the instance's database, as the service host factory sets it.
        /// </summary>
        public void JoinXpo(System.Reflection.Assembly assembly)
        {
            using (DbConnection connection = Database.CreateConnection())
            {
                connection.Open();
                XpoUtilities.UpdateDatabaseSchema(connection, assembly);
            }
            XpoUtilities.SetDefaultConfig(Database.CreateConnection());
        }
    }
}
