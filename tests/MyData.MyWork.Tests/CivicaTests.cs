using System;
using System.IO;
using System.Linq;
using Cysalix.Integration.Authority;
using MyData.MyWork.DataIntegration.Civica;
using MyData.MyWork.DataIntegration.WinCan;
using Xunit;

namespace MyData.MyWork.Tests
{
    /// <summary>The data integrations: the report data viewer over the finance system's source (none can be reached here), and the CCTV import's condition grades.</summary>
    public class CivicaTests
    {
        [Fact]
        public void TheReportDataViewerSaysWhenNoSourceIsSetAndReportsASourceItCannotReach()
        {
            string shared = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(shared);
            MyData.Util.MDUtilities.MDPSharedDirPath = shared;
            using (var form = new AuthorityDataViewerForm())
            {
                form.Show();
                var message = form.Controls.Find("messageLabelControl", true).Single();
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
                manager.SaveAuthorityConfiguration();
                WorkManagement.Click(form, "Retrieve");
                Assert.StartsWith("Retrieve Error: ", message.Text);
            }
        }

        [Fact]
        public void TheCctvConditionTableGradesEveryPipeUpToTheLastObservation()
        {
            var cctv = new System.Data.DataTable("CCTV");
            foreach (string column in new[] { "Parent Asset Category", "Parent Asset ID", "SourceFile", "S_Sectionlength", "Length from US (m)", "Score", "Defect Group", "ContinuousDefect" })
                cctv.Columns.Add(column);
            cctv.Columns.Add("S_Counter", typeof(int));
            cctv.Columns.Add("SO_Counter", typeof(int));
            cctv.Rows.Add("Drains", "D1", "a.mdb", "10", "1", "5", "Structural", null, 1, 1);
            cctv.Rows.Add("Drains", "D2", "a.mdb", "10", "2", "40", "Structural", null, 2, 1);
            // The next survey file's pipe has the same section number; its window starts in its own file.
            // It has no recorded length, so its mean is 0 rather than its score over the previous pipe's length.
            cctv.Rows.Add("Drains", "D3", "b.mdb", null, "2.5", "5", "Structural", null, 2, 1);

            var condition = new WinCanIntegrationPresenter(null).ToConditionDataTable(cctv);
            Assert.Equal(new[] { "D1:5:0.5:2", "D2:40:4:4", "D3:5:0:2" }, condition.Rows.Cast<System.Data.DataRow>()
                .Select(r => r["Parent Asset ID"] + ":" + r["WSA Structural Peak"] + ":" + r["WSA Structural Mean"] + ":" + r["Structural Condition"]));
        }
    }
}
