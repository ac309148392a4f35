/*
 * Opens the GIS configuration wizard through GISConfigurationService, adds an instance of the
 * Generic GIS plug-in while the wizard is open, and checks the store and the change callback. A
 * config file written to a temporary folder holds a Database section with a SQLite connection
 * string. MDUtilities.MDPConfigFilePath and GisUnitOfWorkHelper.SharedDirectoryPath point at that
 * folder before the wizard opens.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using MyData.Components.GIS;
using MyData.GIS;
using MyData.GIS.Generic;
using MyData.Util;
using Xunit;

namespace MyData.Components.Tests
{
    /// <summary>
    /// Integration &amp; GIS: the configuration service's wizard over a GIS store named by a global
    /// configuration (MyData.Core's Database section), with the Generic GIS plug-in.
    /// </summary>
    public class GisConfigurationTests
    {
        [Fact]
        public void AnInstanceAddedInTheWizardIsStoredAndTheChangeReportedOnClosing()
        {
            string directory = Path.Combine(Path.GetTempPath(), "MyDataGisConfig-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(directory);
            string configPath = Path.Combine(directory, "MyData.config");
            File.WriteAllText(configPath, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration />");
            Configuration config = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = configPath }, ConfigurationUserLevel.None);
            // The connection string comes from XPO's SQLite provider and points at myData.db in
            // the same temporary folder.
            config.Sections.Add("Database", new MyData.Core.DatabaseConfigSection { ConnectionString = DevExpress.Xpo.DB.SQLiteConnectionProvider.GetConnectionString(Path.Combine(directory, "myData.db")) });
            config.Save();
            MDUtilities.MDPConfigFilePath = configPath;
            GisUnitOfWorkHelper.SharedDirectoryPath = directory;
            var plugin = new GenericGISPlugin();
            var locator = new GisProductLocator(null, null);
            locator.AddPlugin(plugin);

            string added = null;
            // ShowWindow does not return until the wizard closes, so the timer ticks inside the
            // wizard's message loop. On the first tick that finds the wizard visible, it stops
            // itself so it acts only once, adds an instance and closes the wizard.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                GISConfigurationWizard wizard = Application.OpenForms.OfType<GISConfigurationWizard>().FirstOrDefault();
                if (wizard == null || !wizard.Visible) return;
                timer.Stop();
                added = wizard.AddInstance();
                wizard.Close();
            };
            int changes = 0;
            timer.Start();
            // The callback counts change reports. One added instance is expected to give exactly
            // one.
            new GISConfigurationService(null, null, null, null).ShowWindow(locator, (sender, e) => changes++);
            timer.Dispose();

            // A new instance is named "New " followed by the plug-in's product name.
            Assert.Equal("New " + plugin.ProductName, added);
            Assert.Equal(1, changes);
            // A new unit of work reads the store from the shared directory and looks the instance
            // up by that name.
            using (UnitOfWork uow = GisUnitOfWorkHelper.GetGisUnitOfWork())
            {
                Assert.NotNull(plugin.GetProductInstanceByName(added, uow));
            }
        }
    }
}
