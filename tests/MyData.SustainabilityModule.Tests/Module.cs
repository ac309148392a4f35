using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Data.Database;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using MyData.Components;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Component;
using MyData.Components.Services;
using MyData.Metadata;

namespace MyData.SustainabilityModule.Tests
{
    /// <summary>
    /// The module as the program's start makes it: an asset register of one category, Pipe (two
    /// pipes in a SQLite database, Mono's provider, where SQL Server would be), and XPO's objects
    /// in a fresh in-memory store.
    /// </summary>
    internal static class Module
    {
        public static IAssetRegisterService Register()
        {
            XpoDefault.DataLayer = new SimpleDataLayer(new InMemoryDataStore());
            return new AssetRegisterService(new PipeIndex());
        }

        /// <summary>
        /// The database holds the pipes and, as the product's one database does, the table of the
        /// raw records (the asset keys of those given).
        /// </summary>
        public static SustainabilityManager Manager(IAssetRegisterService register, params int[] pipesWithRecords)
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
            var database = new DatabaseService("Data Source=" + file) { ProviderType = "Mono.Data.Sqlite" };
            var sql = new List<string>
            {
                "CREATE TABLE Pipe (uniqueID INTEGER PRIMARY KEY, assetID TEXT, zone TEXT)",
                "INSERT INTO Pipe VALUES (1, 'P-1', 'North')",
                "INSERT INTO Pipe VALUES (2, 'P-2', 'South')",
                "CREATE TABLE EnergyActivityDataRaw (AssetCategory TEXT, AssetUniqueID INTEGER)",
            };
            sql.AddRange(pipesWithRecords.Select(id => "INSERT INTO EnergyActivityDataRaw VALUES ('Pipe', " + id + ")"));
            using (DbConnection connection = database.CreateConnection())
            {
                connection.Open();
                foreach (string statement in sql)
                {
                    using (DbCommand command = connection.CreateCommand())
                    {
                        command.CommandText = statement;
                        command.ExecuteNonQuery();
                    }
                }
            }
            return new SustainabilityManager(null, register, null, null, database);
        }

        public static T Find<T>(Control parent, string name = null) where T : Control
        {
            return All(parent).OfType<T>().First(c => name == null || c.Name == name);
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control inner in All(child))
                    yield return inner;
            }
        }

        private class PipeIndex : IAssetIndexParser
        {
            public IDictionary<string, IAssetCategoryMetadata> GenerateAssetDictionary()
            {
                return new Dictionary<string, IAssetCategoryMetadata> { { "Pipe", new PipeCategory() } };
            }
        }

        private class PipeCategory : MyData.Components.Metadata, IAssetCategoryMetadata
        {
            public PipeCategory()
            {
                ((DataMetadata)DataMetadata).TableName = "Pipe";
                ((UIMetadata)UIMetadata).DisplayName = "Pipes";
            }

            public IEnumerable<ValuationComponentDescriptor> ValuationOutputs
            {
                get { return Enumerable.Empty<ValuationComponentDescriptor>(); }
            }

            public bool IsEmptyValuationComponent(DataRow original, ValuationComponentDescriptor valuationComponentDescriptor)
            {
                return true;
            }

            public IEnumerable<ReportField> ReportFields
            {
                get { return Enumerable.Empty<ReportField>(); }
            }

            public bool IsPmMetreSupported
            {
                get { return false; }
            }
        }
    }
}
