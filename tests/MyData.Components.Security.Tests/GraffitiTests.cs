/*
 * The incidents helper reads the Graffiti table into a typed DataTable, so stored values can be
 * checked after each step. One test calls GraffitiHelper step by step: fill the report, validate
 * it, stamp the export date and import references. The other two drive GraffitiIncidentReportView,
 * whose second constructor argument chooses between listing only incidents without an externalID
 * (false) and listing all of them (true). Both view tests export whatever the grid filter leaves.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Cysalix.Data.Database;
using MyData.Components.Graffiti;
using MyData.Components.Graffiti.Implementation;
using MyData.Tests;
using Xunit;

namespace MyData.Components.Tests
{
    /// <summary>
    /// The Goodbye Graffiti list in a SQLite database: its incidents exported to the upload XML
    /// (checked against the shipped schema), the reference numbers the police return written back.
    /// </summary>
    public class GraffitiTests
    {
        /// <summary>
        /// Declares the columns with the types the assertions compare against, such as DateTime
        /// dates and a short Postcode. uniqueID is the primary key so Rows.Find works. The filter
        /// is a where clause, so 1 = 1 loads every row.
        /// </summary>
        private static DataTable incidents(IDatabaseService database, string filter)
        {
            var table = new DataTable("Graffiti");
            foreach (string column in new[] { "externalID", "RoadName", "RoadType", "Suburb", "State", "Recurring_Damage", "IsGraffitiRacistOrOffence", "DamageDescription" })
                table.Columns.Add(column, typeof(string));
            table.Columns.Add("uniqueID", typeof(int));
            table.Columns.Add("exportDate", typeof(DateTime));
            table.Columns.Add("DateIdentified", typeof(DateTime));
            table.Columns.Add("Postcode", typeof(short));
            for (int i = 1; i <= 8; i++)
                table.Columns.Add("GraffitiIncidentImage_" + i, typeof(string));
            table.PrimaryKey = new[] { table.Columns["uniqueID"] };
            using (var helper = new CysalixDataTableHelper(table, database))
                helper.FillDataTable(new WherePackage(filter));
            return table;
        }

        [Fact]
        public void TwoIncidentsAreExportedAndTheReturnedReferencesImported()
        {
            string images = string.Join(", ", Enumerable.Range(1, 8).Select(i => "GraffitiIncidentImage_" + i + " TEXT"));
            IDatabaseService database = AccessControlTests.Database(
                "CREATE TABLE Graffiti (uniqueID INTEGER PRIMARY KEY, externalID TEXT, RoadName TEXT, RoadType TEXT, Suburb TEXT, State TEXT, Postcode INTEGER, " +
                "Recurring_Damage TEXT, IsGraffitiRacistOrOffence TEXT, DamageDescription TEXT, DateIdentified DATETIME, exportDate DATETIME, " + images + ")",
                "INSERT INTO Graffiti (uniqueID, RoadName, RoadType, Suburb, State, Postcode, Recurring_Damage, DamageDescription) VALUES (11, 'High', 'Street', 'Carlton', 'VIC', 3053, 'Yes', 'Tag on a wall')",
                "INSERT INTO Graffiti (uniqueID, RoadName, RoadType, Suburb, State, Recurring_Damage, DamageDescription) VALUES (12, 'Low', 'Road', 'Fitzroy', 'VIC', 'No', 'Paint on a bin')");
            var helper = new GraffitiHelper(database);

            DataTable outstanding = incidents(database, "externalID is null");
            var worker = new BackgroundWorker { WorkerReportsProgress = true };
            // The road types are mapped through the embedded RoadTypeMapping.csv resource, and the
            // worker is created with progress reporting on for the helper to report through.
            var report = helper.FillGraffitiDataSet(outstanding.DefaultView, "MyData.Components.Graffiti.RoadTypeMapping.csv", worker);
            var exported = report.GraffitiIncidentReport.Rows.Cast<MyData.Components.Graffiti.GoodbyeGraffitiDataSet.GraffitiIncidentReportRow>().OrderBy(r => r.SequenceNumber).ToList();
            // Each report row's SequenceNumber is the incident's uniqueID, and Recurring_Damage
            // Yes and No become Y and N.
            Assert.Equal(new[] { 11, 12 }, exported.Select(r => r.SequenceNumber));
            Assert.Equal(new[] { "Y", "N" }, exported.Select(r => r.IsRecurringDamage));
            var validator = helper.ValidateGraffitiFile();
            // After validation against the embedded XSD, the file named by TempFile holds the
            // exported incidents, so a suburb from incident 11 must appear in it.
            Assert.True(validator.ValidateDataSetAgainstXsd("MyData.Components.Graffiti.GoodbyeGraffitiBulkUpdate.xsd", report, new FilePathService()));
            Assert.Contains("Carlton", File.ReadAllText(validator.TempFile()));
            helper.UpdateGraffitiDb_Export(outstanding.DefaultView);
            // Reading incident 12 confirms that today's date was stamped on every exported row,
            // not only the first.
            Assert.Equal(DateTime.Now.Date, incidents(database, "uniqueID = 12").Rows[0]["exportDate"]);

            // Each entry pairs an incident's uniqueID with a reference number. 99 matches no
            // incident, so it is returned as not found, and only incident 11 gains an externalID.
            var returned = new[] { new MyData.Components.Graffiti.GraffitiImportFile(11, 900000000000011), new MyData.Components.Graffiti.GraffitiImportFile(99, 900000000000099) };
            var notFound = helper.UpdateToGraffitiDb(returned, incidents(database, "1 = 1"));

            Assert.Equal(new[] { 99 }, notFound);
            DataTable after = incidents(database, "1 = 1");
            // The reference is stored as text in externalID, while incident 12 keeps a null value.
            Assert.Equal("900000000000011", after.Rows.Find(11)["externalID"]);
            Assert.Equal(DBNull.Value, after.Rows.Find(12)["externalID"]);
        }
    
        /// <summary>The Graffiti list's table as its shipped metadata declares it, with three incidents, the third already referenced.</summary>
        private static IDatabaseService GraffitiList()
        {
            // Maps the metadata's .NET type names to SQLite column types. Any other type becomes
            // INTEGER, and uniqueID is always made INTEGER PRIMARY KEY.
            var types = new System.Collections.Generic.Dictionary<string, string> { { "System.String", "TEXT" }, { "System.DateTime", "DATETIME" }, { "System.Double", "REAL" } };
            // Column names and types come from System.MDList.Graffiti.xml under the application
            // data path, so the table follows whatever columns that file declares.
            var columns = XDocument.Load(Path.Combine(MyData.Util.MDUtilities.ApplicationDataPath, "XML", "DB", "System.MDList.Graffiti.xml")).Root.Elements("column")
                .Select(c => "[" + (string)c.Attribute("name") + "] " + ((string)c.Attribute("name") == "uniqueID" ? "INTEGER PRIMARY KEY" : types.ContainsKey((string)c.Attribute("type")) ? types[(string)c.Attribute("type")] : "INTEGER"));
            // Incidents 11 and 12 have no reference and 13 already has one. Incidents 11 and 13
            // share postcode 3053, while 12 has another postcode.
            return AccessControlTests.Database("CREATE TABLE Graffiti (" + string.Join(", ", columns) + ")",
                "INSERT INTO Graffiti (uniqueID, RoadName, RoadType, Suburb, State, Postcode, Recurring_Damage) VALUES (11, 'High', 'Street', 'Carlton', 'VIC', 3053, 'Yes')",
                "INSERT INTO Graffiti (uniqueID, RoadName, RoadType, Suburb, State, Postcode, Recurring_Damage) VALUES (12, 'Low', 'Road', 'Fitzroy', 'VIC', 3065, 'No')",
                "INSERT INTO Graffiti (uniqueID, RoadName, RoadType, Suburb, State, Postcode, externalID) VALUES (13, 'Main', 'Road', 'Carlton', 'VIC', 3053, '900000000000013')");
        }

        /// <summary>Exports what the view's grid filter shows, as the Export XML button does once a file is chosen.</summary>
        private static string ExportFiltered(GraffitiIncidentReportView view, string gridFilter)
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            view.GridView.ActiveFilterString = gridFilter;
            bool ended = false;
            // The export finishes asynchronously. The loop pumps messages every 50 ms until
            // ExportCompleted fires, giving up after 600 passes, about 30 seconds.
            view.ExportCompleted += (sender, e) => ended = true;
            var boxes = MessageBoxes.Capture(() =>
            {
                view.Export(file);
                for (int i = 0; !ended && i < 600; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
            });
            // Exactly one message box must be raised during the export, and its Key must be Export
            // XML.
            Assert.Equal("Export XML", boxes.Single().Key);
            return File.ReadAllText(file);
        }

        [Fact]
        public void ExportXmlListsTheOutstandingIncidentsAndExportsTheFilteredOnes()
        {
            IDatabaseService database = GraffitiList();
            using (var view = new GraffitiIncidentReportView(new GraffitiIncidentReportPresenter(database), false))
            {
                view.Show();
                // Incident 13 already has a reference, so this list shows only 11 and 12.
                Assert.Equal(2, view.GridView.DataRowCount);

                // The Suburb filter leaves only incident 11 in the grid, so only 11 is exported
                // and stamped, and 12 keeps a null export date.
                string xml = ExportFiltered(view, "[Suburb] = 'Carlton'");

                Assert.Contains("<SequenceNumber>11</SequenceNumber>", xml);
                Assert.DoesNotContain("Fitzroy", xml);
                DataTable stored = incidents(database, "1 = 1");
                Assert.Equal(DateTime.Now.Date, stored.Rows.Find(11)["exportDate"]);
                Assert.Equal(DBNull.Value, stored.Rows.Find(12)["exportDate"]);
            }
        }

        [Fact]
        public void AdvancedSearchListsEveryIncidentAndExportsThoseOfANumericFilter()
        {
            IDatabaseService database = GraffitiList();
            using (var view = new GraffitiIncidentReportView(new GraffitiIncidentReportPresenter(database), true))
            {
                view.Show();
                // Advanced search lists all three incidents, including the referenced 13.
                Assert.Equal(3, view.GridView.DataRowCount);

                // A numeric filter on Postcode keeps 11 and 13. Incident 13 is exported with its
                // existing reference number.
                string xml = ExportFiltered(view, "[Postcode] = 3053");

                Assert.Contains("<SequenceNumber>11</SequenceNumber>", xml);
                Assert.Contains("<ReferenceNumber>900000000000013</ReferenceNumber>", xml);
                Assert.DoesNotContain("Fitzroy", xml);
            }
        }
    }
}
