/*
 * Checks the static helpers of MDUtilities: folder paths derived from the configured shared
 * directory, the debug log reader, SQL and DataView filter builders, date literals for each
 * connection method, value conversions with defaults, and two UI helpers. The path tests set
 * static properties that stay set for the rest of the test run. The filter tests run each built
 * string through a DataView over a small in-memory table, so a filter only passes if ADO.NET can
 * parse it and it picks exactly the expected rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Cysalix.Data.Database;
using MyData.Util;
using Xunit;

namespace MyData.Tests
{
    public class MDUtilitiesTests
    {
        /// <summary>
        /// Used to build expected paths that match the platform, whereas the GUI and DB XML paths
        /// are asserted with literal backslashes.
        /// </summary>
        private static readonly char Sep = Path.DirectorySeparatorChar;

        [Fact]
        public void SharedDirectoryFoldersFollowTheConfiguredSharedDirectory()
        {
            // A fresh directory per run, so the folders derived from it cannot collide with an
            // earlier run or a real installation.
            var shared = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "MyDataShared" + Guid.NewGuid().ToString("N"))).FullName;
            var config = Path.Combine(shared, "myData.config");
            // The config file has to exist before it is assigned, because the setter rejects
            // missing files, as the next test shows.
            File.WriteAllText(config, "<configuration />");

            // These are static, so the values stay in force for every later test in the process
            // that reads MDUtilities paths.
            MDUtilities.MDPSharedDirPath = shared;
            MDUtilities.MDPConfigFilePath = config;

            Assert.Equal(shared, MDUtilities.MDPSharedDirPath);
            Assert.Equal(config, MDUtilities.MDPConfigFilePath);
            // Each derived folder is the shared directory plus a fixed sub-path ending in a
            // separator, so callers can append a file name directly.
            Assert.Equal(shared + Sep + "DataExchangeProfiles" + Sep, MDUtilities.DataExchangeProfilePath);
            Assert.Equal(shared + Sep + "CustomReport" + Sep, MDUtilities.CustomReportPath);
            Assert.Equal(shared + Sep + "Layout" + Sep + "Report" + Sep, MDUtilities.MDReportDirPath);
            Assert.Equal(shared + Sep + "Configuration" + Sep, MDUtilities.MDPConfigurationDirPath);
            // The GUI and DB XML folders are not derived from the shared directory; the expected
            // values hard-code backslashes whatever the platform.
            Assert.EndsWith(@"\Xml\GUI\", MDUtilities.ApplicationGuiXmlPath);
            Assert.Equal(MDUtilities.ApplicationXmlPath + @"DB\", MDUtilities.ApplicationDatabaseXmlPath);
        }

        [Fact]
        public void SharedDirectoryAndConfigFileMustExist()
        {
            var missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            var before = MDUtilities.MDPSharedDirPath;

            // A failed assignment throws before storing anything, which the final assert confirms
            // by finding the earlier shared directory unchanged.
            Assert.Throws<DirectoryNotFoundException>(() => MDUtilities.MDPSharedDirPath = missing);
            Assert.Throws<FileNotFoundException>(() => MDUtilities.MDPConfigFilePath = missing + ".config");
            Assert.Equal(before, MDUtilities.MDPSharedDirPath);
        }

        [Fact]
        public void DebugReportReadsTheLogWhileTheLoggerHoldsItOpen()
        {
            // false selects the main application's log, true the admin utility's; both sit in the
            // same Cysalix folder.
            var logFile = MDUtilities.GetApplicationLogFilePath(false);
            Assert.EndsWith(@"\Cysalix\DebugReport.log", logFile);
            Assert.EndsWith(@"\Cysalix\AdminUtility.log", MDUtilities.GetApplicationLogFilePath(true));
            if (File.Exists(logFile)) return; // a real log of this machine is left alone

            // The returned path uses backslashes, so they are converted before the directory is
            // created on a platform whose separator differs.
            Directory.CreateDirectory(Path.GetDirectoryName(logFile.Replace('\\', Sep)));
            try
            {
                // FileShare.ReadWrite lets the writer keep the file open while
                // GetDebugReportContent opens it, which is the situation the test covers.
                using (var writer = new StreamWriter(new FileStream(logFile, FileMode.Create, FileAccess.Write, FileShare.ReadWrite)))
                {
                    writer.Write("ERROR Save failed");
                    // Without Flush the text would still be in the writer's buffer and the read
                    // would see an empty file.
                    writer.Flush();
                    Assert.Equal("ERROR Save failed", MDUtilities.GetDebugReportContent());
                }
            }
            finally
            {
                File.Delete(logFile);
            }
            // Once the log is deleted, the test expects an empty string rather than an exception.
            Assert.Equal(string.Empty, MDUtilities.GetDebugReportContent());
        }

        /// <summary>
        /// Row 3 is the only row containing both "O'Neil" and "50%", and row 4 is the only one with
        /// brackets in its assetID; the keyword test relies on both facts.
        /// </summary>
        private static DataTable Assets()
        {
            var table = new DataTable("Roads");
            table.Columns.Add("uniqueID", typeof(int));
            table.Columns.Add("assetID", typeof(string));
            table.Columns.Add("Name", typeof(string));
            table.Rows.Add(1, "RD1", "O'Neil Street");
            table.Rows.Add(2, "RD2", "Main Road 50% done");
            table.Rows.Add(3, "RD3", "O'Neil Lane 50% done");
            table.Rows.Add(4, "RD[4]", "High Street");
            return table;
        }

        private static int[] Filter(string filter)
        {
            // Sorting by uniqueID makes the result order fixed, so it can be compared with an
            // array regardless of the order of the filter or table.
            return new DataView(Assets()) { RowFilter = filter, Sort = "uniqueID" }.Cast<DataRowView>().Select(r => (int)r["uniqueID"]).ToArray();
        }

        [Fact]
        public void KeywordSearchMatchesEveryWordInAnyColumnWithSpecialCharactersTakenLiterally()
        {
            var filter = MDUtilities.ADOFilterKeywordFilterBuilder("O'Neil 50%", "assetID", "Name");

            // An apostrophe is doubled and % is wrapped in brackets so LIKE takes it literally.
            // Columns are ORed within each word and the words are ANDed, so row 1 (no 50%) and row
            // 2 (no O'Neil) drop out and only row 3 remains.
            Assert.Equal("(assetID LIKE '%O''Neil%' OR Name LIKE '%O''Neil%') AND (assetID LIKE '%50[%]%' OR Name LIKE '%50[%]%')", filter);
            Assert.Equal(new[] { 3 }, Filter(filter));
            // The brackets in "[4]" are taken literally as well, so only "RD[4]" matches and not
            // any single character 4.
            Assert.Equal(new[] { 4 }, Filter(MDUtilities.ADOFilterKeywordFilterBuilder("[4]", "assetID")));
            // No columns, or empty search text, gives an empty filter instead of a malformed
            // expression.
            Assert.Equal(string.Empty, MDUtilities.KeywordFilterBuilder(new string[0], "x"));
            Assert.Equal(string.Empty, MDUtilities.KeywordFilterBuilder(new[] { "Name" }, ""));
        }

        [Fact]
        public void TreeFilterKeepsTheFoundAssets()
        {
            var filter = MDUtilities.GetTreeViewFilterString(new List<int> { 4, 2 });

            // The IDs keep the order they were given in; the sorted view then returns them as 2,
            // 4.
            Assert.Equal("uniqueID IN (4, 2)", filter);
            Assert.Equal(new[] { 2, 4 }, Filter(filter));
            // An empty list still has to give a filter that DataView accepts, and it must match no
            // row.
            Assert.Empty(Filter(MDUtilities.GetTreeViewFilterString(new List<int>())));
        }

        [Fact]
        public void SqlTextIsEscapedAndNamesBracketed()
        {
            Assert.Equal("O''Neil", MDUtilities.EscapeSQLParameter("O'Neil"));
            // Brackets are added only on the sides where they are missing, so an already bracketed
            // name is not wrapped twice.
            Assert.Equal("[Roads]", MDUtilities.NormaliseDbObjectName("Roads"));
            Assert.Equal("[Roads]", MDUtilities.NormaliseDbObjectName("[Roads"));
            Assert.Equal("[Roads]", MDUtilities.NormaliseDbObjectName("Roads]"));
            Assert.Equal("[Roads]", MDUtilities.NormaliseDbObjectName("[Roads]"));
        }

        [Fact]
        public void DateRangeIsWrittenForTheDatabaseInUse()
        {
            var service = new DatabaseService("Data Source=127.0.0.1;Initial Catalog=none");
            var from = new DateTime(2024, 7, 1, 13, 5, 0);
            var to = new DateTime(2025, 6, 30);

            // Only ConnectionMethod changes between the asserts, so the literal format follows it
            // alone.
            service.ConnectionMethod = ConnectionMethod.MsSqlServer;
            // The start keeps only its date at midnight, dropping 13:05. The end moves to midnight
            // of the following day and is compared with <, so all of the last day is included.
            Assert.Equal("(valDate >= '07/01/2024 00:00:00' AND valDate < '07/01/2025 00:00:00')", MDUtilities.GenerateDateRangeQueryString("valDate", from, to, service));
            Assert.Equal("'07/01/2024 13:05:00'", MDUtilities.GenerateDateTimeQueryString(from, service));

            service.ConnectionMethod = ConnectionMethod.MsAccess;
            Assert.Equal("#07/01/2024 00:00:00#", MDUtilities.GenerateDateQueryString(from, service));

            service.ConnectionMethod = ConnectionMethod.XML;
            // A connection method with no known date syntax yields null instead of a literal.
            Assert.Null(MDUtilities.GenerateDateQueryString(from, service));
        }

        [Fact]
        public void DatabaseValuesConvertWithDefaultsForNullAndBadValues()
        {
            Assert.Equal(0d, MDUtilities.ConvertToDouble(DBNull.Value));
            Assert.Equal(2.5d, MDUtilities.ConvertToDouble("2.5", 0d));
            // A null default is returned as it is when the text cannot be parsed.
            Assert.Null(MDUtilities.ConvertToDouble("x", (double?)null));
            Assert.Equal(5, MDUtilities.ConvertToInt32("five", 5));
            Assert.Equal(string.Empty, MDUtilities.ConvertToString(null));
            Assert.Equal(DateTime.MinValue, MDUtilities.ConvertToDateTime(DBNull.Value));
            // "yes" and "No" are both recognised regardless of case; unrecognised text such as
            // "maybe" returns the given default.
            Assert.True(MDUtilities.ConvertToBoolean("yes", false));
            Assert.False(MDUtilities.ConvertToBoolean("No", true));
            Assert.True(MDUtilities.ConvertToBoolean("maybe", true));
            // The date is kept and the time of day is replaced by 23:58.
            Assert.Equal(new DateTime(2024, 3, 5, 23, 58, 0), MDUtilities.ToBulkArchiveTimestamp(new DateTime(2024, 3, 5, 14, 30, 0)));
        }

        [Fact]
        public void ComboBoxShowsItsItemsOrNotAvailable()
        {
            using (var combo = new DevExpress.XtraEditors.ComboBoxEdit())
            {
                MDUtilities.PopulateComboBox(combo, new object[] { "Good", "Fair", "Poor" });
                Assert.Equal(3, combo.Properties.Items.Count);
                Assert.Equal(0, combo.SelectedIndex);
                Assert.Equal("Good", combo.EditValue);
                Assert.True(combo.Enabled);

                // An empty item list clears the previous items, shows "N/A" and disables the
                // editor, so a stale selection cannot remain.
                MDUtilities.PopulateComboBox(combo, new object[0]);
                Assert.Empty(combo.Properties.Items);
                Assert.Equal("N/A", combo.EditValue);
                Assert.False(combo.Enabled);
            }
        }

        [Fact]
        public void AccessDeniedIsShownAsAWarning()
        {
            // Capture records the box's caption and text and closes it, so the call returns; the
            // owner is null here.
            var boxes = MessageBoxes.Capture(() => MDUtilities.DisplayAccessDenied(null, "You may not edit Bridges."));

            var box = Assert.Single(boxes);
            Assert.Equal("Access denied", box.Key);
            Assert.Equal("You may not edit Bridges.", box.Value);
        }
    }
}
