using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using Cysalix.Data.Database;
using MyData.Components.Graffiti.Implementation;
using Xunit;

namespace MyData.Components.Tests
{
    /// <summary>
    /// The Goodbye Graffiti list in a SQLite database: its incidents exported to the upload XML
    /// (checked against the shipped schema), the reference numbers the police return written back.
    /// </summary>
    public class GraffitiTests
    {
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
            var report = helper.FillGraffitiDataSet(outstanding.DefaultView, "MyData.Components.Graffiti.RoadTypeMapping.csv", worker);
            var exported = report.GraffitiIncidentReport.Rows.Cast<MyData.Components.Graffiti.GoodbyeGraffitiDataSet.GraffitiIncidentReportRow>().OrderBy(r => r.SequenceNumber).ToList();
            Assert.Equal(new[] { 11, 12 }, exported.Select(r => r.SequenceNumber));
            Assert.Equal(new[] { "Y", "N" }, exported.Select(r => r.IsRecurringDamage));
            var validator = helper.ValidateGraffitiFile();
            Assert.True(validator.ValidateDataSetAgainstXsd("MyData.Components.Graffiti.GoodbyeGraffitiBulkUpdate.xsd", report, new FilePathService()));
            Assert.Contains("Carlton", File.ReadAllText(validator.TempFile()));
            helper.UpdateGraffitiDb_Export(outstanding.DefaultView);
            Assert.Equal(DateTime.Now.Date, incidents(database, "uniqueID = 12").Rows[0]["exportDate"]);

            var returned = new[] { new MyData.Components.Graffiti.GraffitiImportFile(11, 900000000000011), new MyData.Components.Graffiti.GraffitiImportFile(99, 900000000000099) };
            var notFound = helper.UpdateToGraffitiDb(returned, incidents(database, "1 = 1"));

            Assert.Equal(new[] { 99 }, notFound);
            DataTable after = incidents(database, "1 = 1");
            Assert.Equal("900000000000011", after.Rows.Find(11)["externalID"]);
            Assert.Equal(DBNull.Value, after.Rows.Find(12)["externalID"]);
        }
    }
}
