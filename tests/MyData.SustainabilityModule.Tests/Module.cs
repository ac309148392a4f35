/*
 * Builds the sustainability module's surroundings for tests. Register makes a new SQLite file
 * holding a Pipe table with two rows, adds the XPO tables of the module's assembly to it, hands
 * XPO's default configuration a connection to it and returns an asset register whose only category
 * is Pipe. Manager must be called after Register, since it takes the database Register stored in
 * the shared static field. Find and All search a control tree for the tests' UI steps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Data.Database;
using Cysalix.Data.Database.XPO;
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
    /// in the same database, in the tables the install's XPO step makes.
    /// </summary>
    internal static class Module
    {
        /// <summary>
        /// Set by each Register call and read by Manager; a later Register replaces it, so Manager
        /// always gets the most recent database.
        /// </summary>
        private static DatabaseService database;

        public static IAssetRegisterService Register()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
            database = new DatabaseService("Data Source=" + file) { ProviderType = "Mono.Data.Sqlite" };
            using (DbConnection connection = database.CreateConnection())
            {
                connection.Open();
                foreach (string statement in new[]
                {
                    "CREATE TABLE Pipe (uniqueID INTEGER PRIMARY KEY, assetID TEXT, zone TEXT)",
                    "INSERT INTO Pipe VALUES (1, 'P-1', 'North')",
                    "INSERT INTO Pipe VALUES (2, 'P-2', 'South')"
                })
                {
                    using (DbCommand command = connection.CreateCommand())
                    {
                        command.CommandText = statement;
                        command.ExecuteNonQuery();
                    }
                }
                // Run on the connection that created the Pipe table, so the XPO tables and Pipe
                // live in the same file.
                XpoUtilities.UpdateDatabaseSchema(connection, typeof(SustainabilityManager).Assembly);
            }
            // XPO is handed a connection of its own, separate from the one disposed above.
            XpoUtilities.SetDefaultConfig(database.CreateConnection());
            return new AssetRegisterService(new PipeIndex());
        }

        public static SustainabilityManager Manager(IAssetRegisterService register)
        {
            return new SustainabilityManager(null, register, null, null, database);
        }

        public static T Find<T>(Control parent, string name = null) where T : Control
        {
            // Searches depth first and returns the first match. A null name matches any control of
            // the type, and First throws if nothing matches.
            return All(parent).OfType<T>().First(c => name == null || c.Name == name);
        }

        private static IEnumerable<Control> All(Control parent)
        {
            // Each child is yielded before its descendants; the parent itself is never yielded.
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
                // The base class's metadata objects are cast to their concrete types so the table
                // name, display name and fields can be set.
                var data = (DataMetadata)DataMetadata;
                data.TableName = "Pipe";
                ((UIMetadata)UIMetadata).DisplayName = "Pipes";
                // the register's fields of its table, which an asset not yet in the module's lookup is read by
                data.AddField(new FieldItem("uniqueID", typeof(int), isPrimary: true, isAuto: true));
                data.AddField(new FieldItem("assetID", typeof(string), fieldSize: 50));
                data.AddField(new FieldItem("zone", typeof(string), fieldSize: 50));
            }

            public IEnumerable<ValuationComponentDescriptor> ValuationOutputs
            {
                get { return Enumerable.Empty<ValuationComponentDescriptor>(); }
            }

            public bool IsEmptyValuationComponent(DataRow original, ValuationComponentDescriptor valuationComponentDescriptor)
            {
                // Pipe has no valuation outputs, so every component counts as empty.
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
