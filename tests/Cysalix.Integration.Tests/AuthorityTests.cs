/*
 * Saves an Authority integration configuration into a temporary shared folder and checks the XML
 * file it writes. It then builds a fresh manager over the same folder and expects every saved
 * setting back. Because GetInstance returns one shared instance, the reread goes through Restart,
 * which calls the non-public constructor.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using Cysalix.Integration.Authority;
using Xunit;

namespace Cysalix.Integration.Tests
{
    public class AuthorityTests
    {
        /// <summary>The manager as the next start of the program makes it over the same shared folder.</summary>
        private static AuthorityIntegrationManager Restart(string folder)
        {
            // Reflection reaches the constructor that takes the folder, since GetInstance would
            // return the instance already made.
            return (AuthorityIntegrationManager)Activator.CreateInstance(typeof(AuthorityIntegrationManager),
                BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { folder }, null);
        }

        [Fact]
        public void ConfigurationIsWrittenToTheSharedFolderAndReadBack()
        {
            var folder = Path.Combine(Path.GetTempPath(), "authority-" + Guid.NewGuid().ToString("N"));
            try
            {
                var manager = AuthorityIntegrationManager.GetInstance(folder);
                // The second folder is ignored: the instance made for the first folder is returned
                // again.
                Assert.Same(manager, AuthorityIntegrationManager.GetInstance(folder + "-other"));
                Assert.False(manager.IsConfigurationSet);
                // With no configuration set, retrieving the costing data gives null.
                Assert.Null(manager.RetrieveActivityBasedCostingDataTable(2020));
                var info = manager.ConfigurationInfo;
                info.SourceType = ODBCSourceType.SQLServer;
                info.DSNName = "Authority";
                info.ServerName = "finance";
                info.DataBaseName = "ledger";
                info.WindowsAuth = false;
                info.SQLUserName = "reader";
                info.SQLPassword = "pw";
                info.RoadNumberRangeFilterEnabled = true;
                info.RoadNumberRangeStart = 100;
                info.RoadNumberRangeEnd = 250;

                // Writes Civica/CivicaAuthorityIntegrationConf.xml under the folder, whose
                // dataSource element holds the enum name.
                manager.SaveAuthorityConfiguration();

                var file = Path.Combine(folder, "Civica", "CivicaAuthorityIntegrationConf.xml");
                Assert.Equal("SQLServer", XDocument.Load(file).Root.Element("dataSource").Value);
                // A new manager reads the file back, so each value below, the password included,
                // must round-trip through the XML.
                var read = Restart(folder);
                Assert.True(read.IsConfigurationSet);
                var back = read.ConfigurationInfo;
                Assert.Equal(ODBCSourceType.SQLServer, back.SourceType);
                Assert.Equal(new[] { "Authority", "finance", "ledger", "reader", "pw" }, new[] { back.DSNName, back.ServerName, back.DataBaseName, back.SQLUserName, back.SQLPassword });
                Assert.False(back.WindowsAuth);
                Assert.True(back.RoadNumberRangeFilterEnabled);
                Assert.Equal(new[] { 100, 250 }, new[] { back.RoadNumberRangeStart, back.RoadNumberRangeEnd });
                // the Informix reports are not run against an SQL Server source
                Assert.Null(read.RetrievePlantHiredHourReportDataTable(2020));
            }
            finally
            {
                // The check avoids a DirectoryNotFoundException when an assertion failed before
                // anything was saved.
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            }
        }
    }
}
