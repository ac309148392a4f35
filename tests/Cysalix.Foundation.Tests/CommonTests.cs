/*
 * Unit tests for the shared helpers: a thread-backed task that raises a completion event with its
 * result and arguments, typed reads and change lists on data rows, date range checks, copying an
 * embedded resource to disk, lookup of energy activities by id, and an update checker that
 * compares the version in an XML definition file with the current one. Tests that start a
 * background thread wait on an event with a ten-second limit rather than sleeping. Tests that
 * write temporary files delete them in a finally block, so a failed assertion leaves nothing
 * behind. The update checker runs through a subclass that keeps its last-checked time and its save
 * flag in fields.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using Cysalix.Common.SoftwareUpdate;
using Cysalix.Common.Sustainability;
using Cysalix.Common.Threading;
using Cysalix.Common.Util;
using Xunit;

namespace Cysalix.Foundation.Tests
{
    public class CommonTests
    {
        [Fact]
        public void ThreadTask_ReportsItsResultOnceAndIsNotStartedAgain()
        {
            // The event handler runs on the worker thread, so the test blocks on this event rather
            // than reading completed at once; WaitOne returns false after ten seconds, which fails
            // the test instead of hanging it.
            var done = new ManualResetEvent(false);
            TaskCompletedEventArgs completed = null;
            // The work delegate receives the extra constructor arguments as an object array, so 2
            // and 3 are unboxed and summed to 5.
            var task = new ThreadTask("sum", args => (int)args[0] + (int)args[1], 2, 3);
            task.TaskCompleted += (sender, e) => { completed = e; done.Set(); };

            task.RunAsync();

            Assert.True(done.WaitOne(10000));
            Assert.Equal(5, completed.Result);
            // The completion event hands back the same arguments the task was built with, in the
            // same order.
            Assert.Equal(new object[] { 2, 3 }, completed.TaskArguments);
            Assert.True(task.Completed);
            // A second start would throw, as a thread runs once; a completed task only logs.
            task.RunAsync();
        }

        [Fact]
        public void ThreadTask_WorkThatThrowsCompletesWithNoResult()
        {
            var done = new ManualResetEvent(false);
            TaskCompletedEventArgs completed = null;
            // The work throws, yet the test expects TaskCompleted to be raised with a null result,
            // so a waiter is released either way.
            var task = new ThreadTask("fail", args => { throw new InvalidOperationException(); });
            task.TaskCompleted += (sender, e) => { completed = e; done.Set(); };

            task.RunAsync();

            Assert.True(done.WaitOne(10000));
            Assert.Null(completed.Result);
        }

        [Fact]
        public void DataSetHelper_ReadsValuesWithDefaultsAndListsTheChangedColumns()
        {
            var table = new DataTable("Assets");
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Value", typeof(double));
            // The row below stores DBNull in Count, so the read that follows expects the column
            // default of 7 in place of the null.
            table.Columns.Add("Count", typeof(int)).DefaultValue = 7;
            DataRow row = table.Rows.Add("Pump", 1.0, DBNull.Value);
            // Accepting changes makes the current values the original ones, so GetModifications
            // later compares against Pump and 1.0.
            table.AcceptChanges();

            Assert.Equal(7, row.GetPropertyValue<int>("Count"));
            Assert.Equal("Pump", row.GetPropertyValue<string>("Name"));
            // A column that does not exist gives the type's default instead of throwing.
            Assert.Null(row.GetPropertyValue<string>("Missing"));
            // Even with 9.0 passed as the fallback, the test expects 0.0 for a missing column.
            Assert.Equal(0.0, row.GetPropertyValue("Missing", 9.0));
            // For a filled cell the stored value wins over the fallback.
            Assert.Equal("Pump", row.GetPropertyValue("Name", "none"));

            row["Name"] = "Main";
            // Value moves from 1.0 to 1.000001, yet the test expects only Name in the change list,
            // so a change this small in a double is not reported.
            row["Value"] = 1.000001;
            var changes = DataSetHelper.GetModifications(row);

            var change = Assert.Single(changes);
            Assert.Equal("Name", change.Key.ColumnName);
            Assert.Equal("Pump", change.Value.Old);
            Assert.Equal("Main", change.Value.New);
        }

        [Fact]
        public void DataSetHelper_ReadsAFilledCellAsANullableValue()
        {
            var table = new DataTable("Assets");
            table.Columns.Add("Count", typeof(int));
            DataRow row = table.Rows.Add(4);

            // A nullable target type reads the stored 4 as an int? holding 4.
            Assert.Equal(4, row.GetPropertyValue<int?>("Count"));
        }

        [Fact]
        public void DateTimeHelper_RangesHonourInclusiveEndsAndDayBounds()
        {
            var start = new DateTime(2024, 7, 1);
            var end = new DateTime(2025, 6, 30);

            // Both ends count by default; the named flags make either end exclusive, and a range
            // whose start lies after its end holds nothing.
            Assert.True(start.IsBetween(start, end));
            Assert.False(start.IsBetween(start, end, startDateInclusive: false));
            Assert.False(end.IsBetween(start, end, endDateInclusive: false));
            Assert.False(start.IsBetween(end, start));
            // A range with equal ends and one end exclusive can hold no time at all, and the
            // helper rejects it with ArgumentException.
            Assert.Throws<ArgumentException>(() => start.IsBetween(start, start, true, false));
            // Five hours past the end date, ToEndOfDay gives the last millisecond of that same
            // day, 23:59:59.999, while ToStartofDay drops back to midnight.
            Assert.Equal(new DateTime(2025, 6, 30, 23, 59, 59, 999), end.AddHours(5).ToEndOfDay());
            Assert.Equal(end, end.AddHours(5).ToStartofDay());
        }

        [Fact]
        public void AssemblyHelper_CopiesAnEmbeddedResourceAndLeavesNoFileForAMissingOne()
        {
            var assembly = typeof(CommonTests).Assembly;
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            string missing = file + ".missing";
            try
            {
                // The resource is named relative to the assembly, and success is reported as true.
                Assert.True(AssemblyHelper.CopyResourceToFile(assembly, "Files.resource.txt", file));
                Assert.Equal("copied from the assembly\n", File.ReadAllText(file));
                // A name with no matching resource returns false and, as the next assert shows,
                // creates no file.
                Assert.False(AssemblyHelper.CopyResourceToFile(assembly, "Files.none.txt", missing));
                Assert.False(File.Exists(missing));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void EnergyActivityDictionary_FindsActivitiesByTheirStoredGuid()
        {
            // The id is passed as text and parsed; the test expects the very same activity object
            // back, not a copy.
            IEnergyActivity diesel = EnergyActivityDictionary.GetEnergyActivity("D86366DC-58ED-4ec7-866D-64354A5F0CEA");

            Assert.Same(EnergyActivityDictionary.Diesel, diesel);
            Assert.Equal("Diesel", diesel.ToString());
            Assert.Equal(new[] { MeasurementUnit.kL, MeasurementUnit.L }, diesel.MeasurementUnits);
            Assert.Equal(MeasurementUnit.kWh, EnergyActivityDictionary.Electricity.MeasurementUnits.Single());
            // The dictionary is expected to hold 30 activities; an unknown id gives null, while
            // text that is not a GUID throws FormatException.
            Assert.Equal(30, EnergyActivityDictionary.Count);
            Assert.Null(EnergyActivityDictionary.GetEnergyActivity(Guid.NewGuid()));
            Assert.Throws<FormatException>(() => EnergyActivityDictionary.GetEnergyActivity("not a guid"));
        }

        /// <summary>
        /// Subclass for tests: the stored last-check time becomes a settable field and a save only
        /// sets a flag, so no settings storage is touched.
        /// </summary>
        private class FileUpdateChecker : UpdateChecker
        {
            public DateTime LastChecked;
            public bool Saved;

            public FileUpdateChecker(string definition, string currentVersion) : base(definition, currentVersion) { }

            public override DateTime GetLastCheckedTime() { return LastChecked; }

            protected override void SaveLastCheckedTime() { Saved = true; }

            /// <summary>
            /// Logging does nothing here.
            /// </summary>
            protected override void LogError(string message, Exception ex) { }
        }

        [Fact]
        public void UpdateChecker_ComparesTheOfferedVersionAndWaitsOutTheInterval()
        {
            string definition = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            File.WriteAllText(definition, "<Root><VersionId>5.2.0.0</VersionId><VersionName>myData 5.2</VersionName>" +
                                          "<ProductLink>http://localhost/get</ProductLink><CommentLink>http://localhost/notes</CommentLink></Root>");
            try
            {
                // With the last check 29 days ago, AutoCheck is expected to skip the file, report
                // the current version as up to date and save nothing.
                var checker = new FileUpdateChecker(definition, "5.1.3.0") { LastChecked = DateTime.Today.AddDays(-29) };
                UpdateModel skipped = checker.AutoCheck();
                Assert.True(skipped.IsUpToDate);
                Assert.Equal("5.1.3.0", skipped.VersionId);
                Assert.False(checker.Saved);

                checker.LastChecked = DateTime.Today.AddDays(-30);
                UpdateModel model = checker.AutoCheck();
                Assert.False(model.IsUpToDate);
                Assert.Equal("myData 5.2", model.VersionName);
                Assert.Equal("http://localhost/get", model.ProductLink);
                Assert.True(checker.Saved);

                // ManualCheck runs whatever the interval, and an equal version counts as up to
                // date.
                Assert.True(new FileUpdateChecker(definition, "5.2.0.0").ManualCheck().IsUpToDate);
            }
            finally
            {
                File.Delete(definition);
            }
        }
    }
}
