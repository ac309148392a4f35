/*
 * Drives the report data viewer first with no configured source, which gives a "No data" message,
 * and then with a SQL Server source that nothing answers, which gives a retrieve error.
 */
using System;
using System.IO;
using System.Linq;
using Cysalix.Integration.Authority;
using MyData.MyWork.DataIntegration.Civica;
using Xunit;

namespace MyData.MyWork.Tests
{
    /// <summary>The report data viewer over the finance system's source (none can be reached here).</summary>
    public class CivicaTests
    {
        [Fact]
        public void TheReportDataViewerSaysWhenNoSourceIsSetAndReportsASourceItCannotReach()
        {
            // A new shared directory means no saved source configuration exists.
            // `MDPSharedDirPath` is static, so this setting holds for the whole process.
            string shared = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(shared);
            MyData.Util.MDUtilities.MDPSharedDirPath = shared;
            using (var form = new AuthorityDataViewerForm())
            {
                form.Show();
                var message = form.Controls.Find("messageLabelControl", true).Single();
                // With no source configured, Retrieve only reports that there is no data.
                WorkManagement.Click(form, "Retrieve");
                Assert.StartsWith("No data", message.Text);

                // A SQL Server source, as the Report Data Source Configuration saves it, with no server there.
                var manager = AuthorityIntegrationManager.GetInstance(shared);
                manager.ConfigurationInfo.SourceType = ODBCSourceType.SQLServer;
                manager.ConfigurationInfo.DSNName = "authority";
                manager.ConfigurationInfo.ServerName = "localhost";
                manager.ConfigurationInfo.DataBaseName = "authority";
                manager.ConfigurationInfo.WindowsAuth = false;
                manager.ConfigurationInfo.SQLUserName = "report";
                manager.ConfigurationInfo.SQLPassword = "secret";
                // The configuration is saved to the shared directory before the second Retrieve,
                // which then tries to reach the server and shows the failure in the message label.
                manager.SaveAuthorityConfiguration();
                WorkManagement.Click(form, "Retrieve");
                Assert.StartsWith("Retrieve Error: ", message.Text);
            }
        }
    }
}
