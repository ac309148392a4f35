using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.IO;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Component;
using MyData.Components.Services;
using MyData.Components.ValuationPeriod;
using MyData.Tests.Shared;

namespace MyData.Components.Valuation.Tests
{
    /// <summary>
    /// The valuation side as the program's start sets it up, over a SQLite database (Mono's
    /// provider) where SQL Server would be.
    /// </summary>
    internal static class Valuation
    {
        public static DatabaseService Database(params string[] sql)
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
            var database = new DatabaseService("Data Source=" + file) { ProviderType = "Mono.Data.Sqlite" };
            DatabaseService.TEMPHACK = database;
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
            return database;
        }

        /// <summary>
        /// The valuation period manager and the financial year helper of a database whose only
        /// open valuation period starts on the date.
        /// </summary>
        public static DatabaseService OpenFinancialYear(DateTime startDate)
        {
            var database = Database(
                ShippedSchema.Table("ValuationPeriods"),
                string.Format("INSERT INTO ValuationPeriods (startDate, closed) VALUES ('{0}', 0)", startDate.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)));
            ValuationPeriodManager.Instance = new ValuationPeriodManager(database);
            ValuationPeriodManager.Instance.Initialise(new AssetRegisterService(new NoCategories()));
            FinancialYearHelper.Instance = new FinancialYearHelper(database);
            return database;
        }

        /// <summary>An asset index without categories.</summary>
        private class NoCategories : IAssetIndexParser
        {
            public IDictionary<string, IAssetCategoryMetadata> GenerateAssetDictionary()
            {
                return new Dictionary<string, IAssetCategoryMetadata>();
            }
        }
    }
}
