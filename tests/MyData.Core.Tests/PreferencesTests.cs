/*
 * Checks that user preferences come from a global configuration file and that the preference
 * dialog shows them. GlobalConfiguration writes a throwaway config with plain XML sections, then
 * adds the Database section through the configuration API and saves it. Each test builds a
 * PreferenceUser from the returned path. The dialog test cannot read the dialog after the fact,
 * because LoadUIDialog blocks until it closes. So a WinForms timer finds the open dialog, reads
 * two of its fields and cancels it.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MyData.Core.Preferences;
using MyData.Core.Preferences.Presenter;
using MyData.Core.Preferences.View;
using Xunit;

namespace MyData.Core.Tests
{
    public class PreferencesTests
    {
        /// <summary>A global configuration as the admin utility leaves it.</summary>
        private static string GlobalConfiguration(bool cubeReporting)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".config");
            // Only the cube section's UseSSASReporting varies with the argument; the data source
            // section always has it true, so this flag alone decides IsSSASEnabled in the tests.
            File.WriteAllText(path, string.Format(@"<?xml version=""1.0"" encoding=""utf-8""?>
<configuration>
  <configSections>
    <section name=""Council"" type=""MyData.Core.CouncilConfigSection, MyData.Core"" />
    <section name=""OLAPCubeConfiguration"" type=""MyData.Core.SSASConfigSection, MyData.Core"" />
    <section name=""OLAPDSDatabase"" type=""MyData.Core.OLAP_DS_ConfigSection, MyData.Core"" />
  </configSections>
  <Council Name=""Shire of Example"" EMail=""assets@example.org"" />
  <OLAPCubeConfiguration UseSSASReporting=""{0}"" ServerName=""olap01"" Catalog=""MyDataCube"" />
  <OLAPDSDatabase UseSSASReporting=""true"" Catalog=""MyDataReports"" />
</configuration>", cubeReporting ? "true" : "false"));
            // The connection string goes in through its section, which stores it encrypted.
            var configuration = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = path }, ConfigurationUserLevel.None);
            // The section is added after the file is opened, so Save writes both its declaration
            // and its content into the same file the XML came from.
            configuration.Sections.Add("Database", new DatabaseConfigSection { ConnectionString = "Data Source=sql01;Initial Catalog=MyData;Integrated Security=True" });
            configuration.Save();
            return path;
        }

        [Fact]
        public void UserPreferencesAreReadFromTheGlobalConfiguration()
        {
            string path = GlobalConfiguration(true);
            // Checked on the raw text before anything reads it back: the server name must not
            // appear in the saved file.
            Assert.DoesNotContain("sql01", File.ReadAllText(path));

            var preference = new PreferenceUser(path);

            // Reading back the whole string shows PreferenceUser recovers the plain connection
            // string from the stored section.
            Assert.Equal("Data Source=sql01;Initial Catalog=MyData;Integrated Security=True", preference.ConnectionString);
            Assert.Equal("Shire of Example", preference.CouncilName);
            Assert.Equal("assets@example.org", preference.CouncilEMail);
            // True because the helper was given true and the data source section is true in every
            // case.
            Assert.True(preference.IsSSASEnabled);
            Assert.Equal("olap01", preference.SSASServerName);
            // The catalog comes from the OLAPDSDatabase section, not from the cube section's own
            // Catalog.
            Assert.Equal("MyDataReports", preference.OLAP_DS_Catalog);
            // No Admin section: the default shared directory.
            Assert.Equal(MyData.Util.MDUtilities.DefaultMDPSharedDirPath, preference.SharedDirectoryPath);
            // Cube reporting needs both the cube and its data source switched on.
            Assert.False(new PreferenceUser(GlobalConfiguration(false)).IsSSASEnabled);
        }

        [Fact]
        public void PreferenceDialogOpensFromItsPresenterWithTheStoredValues()
        {
            var presenter = new PreferenceDialoguePresenter(new PreferenceUser(GlobalConfiguration(true)));
            string server = null, council = null;
            // A WinForms timer ticks on the UI thread inside the modal loop that LoadUIDialog
            // runs, so it can reach the dialog while the call below is still blocked.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                var dialog = Application.OpenForms.OfType<PreferenceDialog>().FirstOrDefault();
                // Early ticks may fire before the dialog is open; the timer keeps running until
                // one finds it.
                if (dialog == null) return;
                // Stopped first, so a later tick cannot read or cancel a dialog again.
                timer.Stop();
                // Find searches nested controls too; Single fails the test if the name is missing
                // or occurs more than once.
                server = dialog.Controls.Find("MyData_ServerName", true).Single().Text;
                council = dialog.Controls.Find("CouncilName", true).Single().Text;
                ((Button)dialog.CancelButton).PerformClick();
            };
            timer.Start();

            // Cancel is the result only because the tick clicked the cancel button, and server and
            // council are set only if that tick ran.
            Assert.Equal(DialogResult.Cancel, presenter.LoadUIDialog(null));
            // The server field shows just the Data Source part of the stored connection string.
            Assert.Equal("sql01", server);
            Assert.Equal("Shire of Example", council);
        }
    }
}
