/*
 * Installs a blank database by running script text through the utility's script progress item on a
 * temp file opened with the Mono SQLite provider, then checks that the expected tables exist and
 * are empty. Install lists the shipped scripts, converts each with ShippedSchema.ForSqlite, and
 * runs them in order on one open connection, failing at the first unsuccessful step.
 * AssertTablesExist is also used by AdminTests after its install.
 */
using System;
using System.Data.Common;
using System.IO;
using System.Linq;
using Cysalix.Controls.ProgressControl.Multiple;
using Cysalix.Data.Database;
using MyData.Admin.InstallProgress;
using MyData.Components.Services.ScriptServices;
using MyData.Tests.Shared;
using Xunit;

namespace MyData.Tests
{
    /// <summary>
    /// The admin utility's install of a blank report database: the report scripts MyData.exe ships, run
    /// as the utility queues them, over SQLite (Mono's provider) where SQL Server would be. The main
    /// database's install runs from the utility's Install/Upgrade (AdminTests).
    /// </summary>
    public class BlankInstallTests
    {
        private static DatabaseService Install(IDBScriptServices scripts)
        {
            // A new file per run, so each install starts from an empty database.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
            var database = new DatabaseService("Data Source=" + file) { ProviderType = "Mono.Data.Sqlite" };
            var texts = scripts.GetDBScripts().ToList();
            // Guards against an empty script list, which would otherwise pass with no tables made.
            Assert.NotEmpty(texts);
            using (DbConnection connection = database.CreateConnection())
            {
                connection.Open();
                for (int i = 0; i < texts.Count; i++)
                {
                    // Script i is paired with ScriptNames[i], so the name list must match the
                    // script list in order and count.
                    var step = new InstallDBScriptsProgressItem(i, scripts.ScriptNames[i], ShippedSchema.ForSqlite(texts[i]), connection, database);
                    step.Action();
                    // The step's message is shown when a script fails, naming what went wrong.
                    Assert.True(step.DomainModel.Status == ItemStatus.Success, step.DomainModel.Message);
                }
            }
            return database;
        }

        /// <summary>The tables are there, and empty.</summary>
        internal static void AssertTablesExist(IDatabaseService database, params string[] tables)
        {
            using (DbConnection connection = database.CreateConnection())
            {
                connection.Open();
                foreach (string table in tables)
                {
                    using (DbCommand command = connection.CreateCommand())
                    {
                        // Brackets allow table names that are keywords; a missing table makes the
                        // query throw, and any existing row fails the zero count.
                        command.CommandText = string.Format("SELECT COUNT(*) FROM [{0}]", table);
                        Assert.Equal(0L, Convert.ToInt64(command.ExecuteScalar()));
                    }
                }
            }
        }

        [Fact]
        public void TheShippedReportScriptsMakeTheReportTables()
        {
            var scripts = new ReportDBScriptService(AppDomain.CurrentDomain.BaseDirectory);
            AssertTablesExist(Install(scripts), "Reports", "AFRData");
            // Every shipped report script name contains ReportDBScript.
            Assert.All(scripts.ScriptNames, name => Assert.Contains("ReportDBScript", name));
        }

        /// <summary>A script whose last line is GO, as SQL Server's tools write it, runs batch by batch.</summary>
        [Fact]
        public void AScriptEndingInAGoLineRunsItsBatches()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
            var database = new DatabaseService("Data Source=" + file) { ProviderType = "Mono.Data.Sqlite" };
            using (DbConnection connection = database.CreateConnection())
            {
                connection.Open();
                // The text ends in GO, and both batches must run without the trailing separator
                // making an empty or failed batch.
                var step = new InstallDBScriptsProgressItem(0, "Site.sql", "CREATE TABLE [A] (x int)\r\nGO\r\nCREATE TABLE [B] (y int)\r\nGO", connection, database);
                step.Action();
                Assert.True(step.DomainModel.Status == ItemStatus.Success, step.DomainModel.Message);
            }
            AssertTablesExist(database, "A", "B");
        }
    }
}
