using System;
using System.Data.Common;
using System.IO;
using System.Linq;
using Cysalix.Controls.ProgressControl.Multiple;
using Cysalix.Data.Database;
using MyData.Admin.InstallProgress;
using MyData.Components.Security;
using MyData.Components.Services.ScriptServices;
using MyData.Tests.Shared;
using Xunit;

namespace MyData.Tests
{
    /// <summary>
    /// The admin utility's install of a blank database: the scripts MyData.exe ships, run as the utility
    /// queues them, over SQLite (Mono's provider) where SQL Server would be.
    /// </summary>
    public class BlankInstallTests
    {
        private static DatabaseService Install(IDBScriptServices scripts)
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
            var database = new DatabaseService("Data Source=" + file) { ProviderType = "Mono.Data.Sqlite" };
            var texts = scripts.GetDBScripts().ToList();
            Assert.NotEmpty(texts);
            using (DbConnection connection = database.CreateConnection())
            {
                connection.Open();
                for (int i = 0; i < texts.Count; i++)
                {
                    var step = new InstallDBScriptsProgressItem(i, scripts.ScriptNames[i], ShippedSchema.ForSqlite(texts[i]), connection, database);
                    step.Action();
                    Assert.True(step.DomainModel.Status == ItemStatus.Success, step.DomainModel.Message);
                }
            }
            return database;
        }

        private static void AssertTablesExist(IDatabaseService database, params string[] tables)
        {
            using (DbConnection connection = database.CreateConnection())
            {
                connection.Open();
                foreach (string table in tables)
                {
                    using (DbCommand command = connection.CreateCommand())
                    {
                        command.CommandText = string.Format("SELECT COUNT(*) FROM [{0}]", table);
                        Assert.Equal(0L, Convert.ToInt64(command.ExecuteScalar()));
                    }
                }
            }
        }

        [Fact]
        public void TheShippedScriptsMakeTheTablesEverySiteReadsAndTheAdminCanLogIn()
        {
            var database = Install(new MyDataDBScriptService(AppDomain.CurrentDomain.BaseDirectory));
            AssertTablesExist(database, "Users", "Roles", "UserRole", "Permission", "VariableManager", "ValuationPeriods",
                "CategoryConfig", "CategoryMasterPlugin", "SummaryFieldConfig", "GlobalIDSquence", "ComboBoxItems",
                "Weightings", "ParameterWeights", "ScalingRules", "ScalingRanges", "ScalingRaws", "ValuationPatterns",
                "ValuationPatternStates", "Indexation", "FieldTracker", "Documents", "Photos", "SubAssets", "AssetDisposal");

            // the blank install's next step, then the login the product starts with
            var admin = new SetAdminUserProgressItem(database, "secret");
            admin.Action();
            Assert.NotEqual(ItemStatus.Failed, admin.DomainModel.Status);
            var manager = new AccessControlManager(database);
            manager.Refresh();
            Assert.True(manager.AuthenticateUser("admin", "secret"));
            Assert.False(manager.AuthenticateUser("admin", "wrong"));
        }

        [Fact]
        public void TheShippedReportScriptsMakeTheReportTables()
        {
            var scripts = new ReportDBScriptService(AppDomain.CurrentDomain.BaseDirectory);
            AssertTablesExist(Install(scripts), "Reports", "AFRData");
            Assert.All(scripts.ScriptNames, name => Assert.Contains("ReportDBScript", name));
        }
    }
}
