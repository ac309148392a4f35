/*
 * Builds fleet tests' databases and data. Database creates a new SQLite file, runs the given
 * statements on it in order and sets DatabaseService.TEMPHACK to it, so each call replaces that
 * static. Tests therefore build their database before any object that may read it. Execute and
 * Query each open their own connection. Row builds a standalone row from name and value pairs.
 * OpenFinancialYear replaces ValuationPeriodManager.Instance and FinancialYearHelper.Instance,
 * which stay set for later tests.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Component;
using MyData.Components.Services;
using MyData.Components.ValuationPeriod;
using MyData.Tests.Shared;

namespace MyData.FleetAndPlantManagement.Tests
{
    /// <summary>
    /// A fleet register over a SQLite database (Mono's provider) where SQL Server would be.
    /// </summary>
    internal static class Fleet
    {
        /// <summary>The register's table: the common fleet columns and those the reports read.</summary>
        public static readonly string FleetTable = "CREATE TABLE Fleet (" + string.Join(", ",
            FleetRecordConstants.FLEET_COMMON_COLUMN_LIST.Select(column => column == "uniqueID" ? "uniqueID INTEGER PRIMARY KEY"
                : column == "yearPurchased" || column == "manufactureYear" ? column + " DATETIME" : column + " TEXT")) +
            ", invisible BOOLEAN, actualDateSold DATETIME, replacementCycleTime REAL, replacementCycleUse REAL, targetPaMeter REAL, fuelConsumExpectedEconomyMeter REAL, " +
            "replacementApproved BOOLEAN, replacementBud REAL, estTradein REAL, proposeddateSold DATETIME, replacementComments TEXT)";
        /// <summary>
        /// In the tests, parentID holds a Fleet uniqueID, and each row records a meter reading, its
        /// date and the fuel used.
        /// </summary>
        public const string FleetStatusTable =
            "CREATE TABLE FleetStatus (uniqueID INTEGER PRIMARY KEY, parentName TEXT, parentID INTEGER, meter INTEGER, date DATETIME, fuelConsumption REAL)";

        public static DatabaseService Database(params string[] sql)
        {
            // A GUID file name gives each call an empty database of its own. The file is not
            // removed here.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
            var database = new DatabaseService("Data Source=" + file) { ProviderType = "Mono.Data.Sqlite" };
            DatabaseService.TEMPHACK = database;
            // Statements run in the given order, so the CREATE statements must come before the
            // INSERTs that use them.
            foreach (string statement in sql) Execute(database, statement);
            return database;
        }

        public static void Execute(IDatabaseService database, string statement)
        {
            using (DbConnection connection = database.CreateConnection())
            {
                connection.Open();
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = statement;
                    command.ExecuteNonQuery();
                }
            }
        }

        public static DataTable Query(IDatabaseService database, string statement)
        {
            var table = new DataTable("Fleet");
            using (DbConnection connection = database.CreateConnection())
            {
                connection.Open();
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = statement;
                    // The adapter's select command is the command on the open connection, so Fill
                    // runs it before the connection is disposed.
                    var adapter = database.CreateDataAdapter();
                    adapter.SelectCommand = command;
                    adapter.Fill(table);
                }
            }
            return table;
        }

        public static string Date(DateTime date)
        {
            // Uses a fixed invariant text form for dates in SQL, so 31 January 2021 at 17:00
            // becomes "2021-01-31 17:00:00" whatever the current culture.
            return date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A data row of the given columns and values, as a report's query gives it.
        /// </summary>
        public static DataRow Row(params object[] columnsAndValues)
        {
            var table = new DataTable("Fleet");
            // Arguments come as name, value pairs, and each column's type is the runtime type of
            // its value. For example, ("uniqueID", 1) gives an int column. A null value gives an
            // object column holding DBNull, and an odd count of arguments throws when the loop
            // reads past the end.
            for (int i = 0; i < columnsAndValues.Length; i += 2)
                table.Columns.Add((string)columnsAndValues[i], columnsAndValues[i + 1] == null ? typeof(object) : columnsAndValues[i + 1].GetType());
            var row = table.NewRow();
            for (int i = 0; i < columnsAndValues.Length; i += 2)
                row[(string)columnsAndValues[i]] = columnsAndValues[i + 1] ?? DBNull.Value;
            // The row is added to its table, so it is not left detached.
            table.Rows.Add(row);
            return row;
        }

        /// <summary>
        /// The financial year helper of a database whose open valuation period started on the date.
        /// </summary>
        public static void OpenFinancialYear(DateTime startDate)
        {
            // The database holds the ValuationPeriods table and one open period (closed = 0)
            // starting on the given date.
            var database = Database(
                ShippedSchema.Table("ValuationPeriods"),
                string.Format("INSERT INTO ValuationPeriods (startDate, closed) VALUES ('{0}', 0)", Date(startDate)));
            // The valuation period manager is set up and initialised over a register with no
            // categories before the financial year helper is built on the same database.
            ValuationPeriodManager.Instance = new ValuationPeriodManager(database);
            ValuationPeriodManager.Instance.Initialise(new AssetRegisterService(new NoCategories()));
            FinancialYearHelper.Instance = new FinancialYearHelper(database);
        }

        private class NoCategories : IAssetIndexParser
        {
            public IDictionary<string, IAssetCategoryMetadata> GenerateAssetDictionary()
            {
                return new Dictionary<string, IAssetCategoryMetadata>();
            }
        }
    }
}
