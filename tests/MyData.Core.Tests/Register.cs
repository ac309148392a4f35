/*
 * Builds a small asset register for tests on SQLite. Databases live in temp files, take their
 * setup SQL through Execute and are read back through Query. Categories are assembled field by
 * field from fixed asset fields and valuation components, and Index hands them to the register
 * service. FinancialYears ties these together: it seeds valuation periods and replaces the static
 * ValuationPeriodManager and FinancialYearHelper instances. It must therefore run before code that
 * reads those instances, and its effect outlasts the test. DboSqliteFactory wraps the SQLite
 * provider so that SQL written for the dbo schema still resolves.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Reflection;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Component;
using MyData.Components.Services;
using MyData.Components.ValuationPeriod;
using MyData.Metadata;
using MyData.Tests.Shared;

namespace MyData.Core.Tests
{
    /// <summary>
    /// An asset register as the program's start makes it, in its plainest form: categories built
    /// field by field (no XML), and a SQLite database (Mono's provider) where SQL Server would be.
    /// </summary>
    internal static class Register
    {
        /// <summary>
        /// Every call makes a new GUID-named database file, so tests never share tables; the
        /// statements run in order and the first failing one throws out of the call.
        /// </summary>
        public static DatabaseService Database(params string[] sql)
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
            // ProviderType picks the ADO.NET provider by its invariant name; the connection string
            // only names the file.
            var database = new DatabaseService("Data Source=" + file) { ProviderType = "Mono.Data.Sqlite" };
            Execute(database, sql);
            return database;
        }

        public static void Execute(DatabaseService database, params string[] sql)
        {
            // One connection serves every statement, opened once and disposed after the last. No
            // transaction wraps them, so earlier statements stay applied if a later one fails.
            using (DbConnection connection = database.CreateConnection())
            {
                connection.Open();
                foreach (string statement in sql)
                {
                    using (DbCommand command = connection.CreateCommand())
                    {
                        command.CommandText = statement;
                        // Run as non-queries, so any rows a statement returns are discarded.
                        command.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>The first value of a query, as text.</summary>
        public static string Query(DatabaseService database, string sql)
        {
            using (DbConnection connection = database.CreateConnection())
            using (DbCommand command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText = sql;
                // ExecuteScalar gives the first column of the first row, or null or DBNull when
                // there is none, and Convert.ToString turns both into an empty string. The
                // invariant culture keeps numbers and dates formatted the same on any machine.
                return Convert.ToString(command.ExecuteScalar(), System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        public static IAssetRegisterService Service(params IAssetCategoryMetadata[] categories)
        {
            // Wraps the categories in an index parser, the source from which the register service
            // builds its category dictionary.
            return new AssetRegisterService(new Index(categories));
        }

        /// <summary>
        /// The valuation periods of the register's database: the year July 2022 to June 2023,
        /// closed, and the current one from 1 July 2023; the program's valuation period manager
        /// and financial year helper read them.
        /// </summary>
        public static DatabaseService FinancialYears(params IAssetCategoryMetadata[] categories)
        {
            // The first row carries 1 and two later timestamps, the second 0 and two NULLs, which
            // the summary reads as a closed year and the current period.
            var database = Database(
                ShippedSchema.Table("ValuationPeriods"),
                "INSERT INTO ValuationPeriods VALUES (1, '2022-07-01 00:00:00', 1, '2023-06-30 23:59:59', '2023-07-15 10:00:00')",
                "INSERT INTO ValuationPeriods VALUES (2, '2023-07-01 00:00:00', 0, NULL, NULL)");
            // The static instances are replaced, so every later test in the process sees these
            // periods until something assigns them again.
            ValuationPeriodManager.Instance = new ValuationPeriodManager(database);
            // Initialise is called on the newly assigned instance, with a register service over
            // the same categories.
            ValuationPeriodManager.Instance.Initialise(Service(categories));
            FinancialYearHelper.Instance = new FinancialYearHelper(database);
            return database;
        }

        /// <summary>A valuation component whose fields are named after its prefix (sRV, sWDV...).</summary>
        public static ValuationComponentDescriptor Component(string name, string prefix)
        {
            // The name doubles as the description; ToValuationOutput turns the builder into the
            // descriptor whose field names Category adds.
            return new ValuationComponentDescriptor.Builder { ComponentName = name, Description = name, Prefix = prefix }.ToValuationOutput();
        }

        /// <summary>
        /// Mono's SQLite, each connection of which also knows its file as the schema "dbo" once
        /// open, as SQL Server's given SQL names it ([dbo].[Indexation]).
        /// </summary>
        public class DboSqliteFactory : DbProviderFactory
        {
            /// <summary>
            /// One shared instance is enough because the wrapper holds no state of its own.
            /// </summary>
            public static readonly DboSqliteFactory Instance = new DboSqliteFactory();
            /// <summary>
            /// Resolved once from the registered provider; every member below delegates to it, and
            /// only connection creation adds behaviour.
            /// </summary>
            private static readonly DbProviderFactory Sqlite = DbProviderFactories.GetFactory("Mono.Data.Sqlite");

            public override DbConnection CreateConnection()
            {
                DbConnection connection = Sqlite.CreateConnection();
                connection.StateChange += (sender, e) =>
                {
                    // Only the change into Open matters; closing and other transitions leave the
                    // connection as it is.
                    if (e.CurrentState != ConnectionState.Open) return;
                    // Mono's connection counts its openings only after this event; a command run
                    // before that is refused, so the count is moved on first.
                    var opened = connection.GetType().GetField("_version", BindingFlags.NonPublic | BindingFlags.Instance);
                    // Reads the private counter, adds one as a long and converts the result back
                    // to the field's own type, so SetValue accepts it whatever integer type the
                    // field has.
                    opened.SetValue(connection, Convert.ChangeType(Convert.ToInt64(opened.GetValue(connection)) + 1, opened.FieldType));
                    using (DbCommand command = connection.CreateCommand())
                    {
                        // The path is parsed from the connection's own Data Source, so dbo names
                        // the very file this connection opened.
                        command.CommandText = "ATTACH DATABASE '" + new DbConnectionStringBuilder { ConnectionString = connection.ConnectionString }["Data Source"] + "' AS dbo";
                        command.ExecuteNonQuery();
                    }
                };
                // The handler stays attached, so the attach runs again each time this connection
                // is opened.
                return connection;
            }

            /// <summary>
            /// The remaining factory members pass straight through, since only connections need the
            /// dbo schema.
            /// </summary>
            public override DbCommand CreateCommand() { return Sqlite.CreateCommand(); }
            public override DbParameter CreateParameter() { return Sqlite.CreateParameter(); }
            public override DbDataAdapter CreateDataAdapter() { return Sqlite.CreateDataAdapter(); }
            public override DbCommandBuilder CreateCommandBuilder() { return Sqlite.CreateCommandBuilder(); }
        }

        private class Index : IAssetIndexParser
        {
            private readonly IAssetCategoryMetadata[] categories;
            public Index(IAssetCategoryMetadata[] categories) { this.categories = categories; }
            public IDictionary<string, IAssetCategoryMetadata> GenerateAssetDictionary()
            {
                // Keyed by each category's Identifier; a duplicate identifier makes ToDictionary
                // throw when the register asks for the dictionary.
                return categories.ToDictionary(category => category.Identifier);
            }
        }

        /// <summary>
        /// A category (its table, its label) with the asset register's own fields and those of its
        /// valuation components.
        /// </summary>
        public class Category : MyData.Components.Metadata, IAssetCategoryMetadata
        {
            private readonly ValuationComponentDescriptor[] components;

            public Category(string table, string label, params ValuationComponentDescriptor[] components)
            {
                this.components = components;
                // DataMetadata is cast to its concrete type to reach TableName and AddField.
                var data = (DataMetadata)DataMetadata;
                data.TableName = table;
                ((UIMetadata)UIMetadata).DisplayName = label;
                // The fixed fields every asset carries, with uniqueID as the primary key and
                // fieldSize giving the declared length of text columns.
                data.AddField(new FieldItem("uniqueID", typeof(int), isPrimary: true));
                data.AddField(new FieldItem("assetID", typeof(string), fieldSize: 50));
                data.AddField(new FieldItem("assetName", typeof(string), fieldSize: 100));
                data.AddField(new FieldItem("zone", typeof(string), fieldSize: 50));
                data.AddField(new FieldItem("segmentID", typeof(string), fieldSize: 50));
                data.AddField(new FieldItem("invisible", typeof(bool)));
                data.AddField(new FieldItem("valuationPeriodEndDate", typeof(DateTime)));
                data.AddField(new FieldItem("financialPeriodStartDate", typeof(DateTime)));
                foreach (var component in components)
                {
                    // Each component adds three date fields and five text fields under its own
                    // names.
                    foreach (string field in new[] { component.AcqusitionDate, component.ValuationDate, component.ConstructionDate })
                        data.AddField(new FieldItem(field, typeof(DateTime)));
                    foreach (string field in new[] { component.AcqusitionType, component.FarNumber, component.FAClass, component.FASubClass, component.Pattern })
                        data.AddField(new FieldItem(field, typeof(string), fieldSize: 50));
                    // Every other field the component lists becomes a double, skipping names
                    // already added, so a field shared with the fixed set or an earlier component
                    // is not added twice.
                    foreach (string field in component.GetAllFields().Where(field => !data.ContainsField(field)))
                        data.AddField(new FieldItem(field, typeof(double)));
                }
            }

            public IEnumerable<ValuationComponentDescriptor> ValuationOutputs { get { return components; } }

            public bool IsEmptyValuationComponent(DataRow original, ValuationComponentDescriptor valuationComponentDescriptor)
            {
                // A component counts as empty when its valuation date is null in the row, whatever
                // its other fields hold.
                return original.IsNull(valuationComponentDescriptor.ValuationDate);
            }

            public IEnumerable<ReportField> ReportFields { get { return Enumerable.Empty<ReportField>(); } }

            public bool IsPmMetreSupported { get { return false; } }

            /// <summary>The category's table (its metadata's) holding one new row.</summary>
            public DataRow NewAsset(int uniqueId, string assetId, string name)
            {
                // Each call builds a fresh table from the metadata, so rows from separate calls
                // never share a table.
                DataTable table = DataMetadata.ToDataTable();
                DataRow row = table.NewRow();
                row["uniqueID"] = uniqueId;
                row["assetID"] = assetId;
                row["assetName"] = name;
                // Only these four fields are filled; callers set any other field they need on the
                // returned row.
                row["invisible"] = false;
                // The row is added before it is returned, so it belongs to its table and is in the
                // Added state.
                table.Rows.Add(row);
                return row;
            }
        }
    }
}
