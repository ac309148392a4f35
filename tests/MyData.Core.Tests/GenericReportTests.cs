/*
 * Runs the report dialogs and generators against a database of three bridges that have one
 * structure component. The constructor builds Bridge and Bridge_archived from the category's own
 * metadata columns and seeds the assets and BR2's archived row. It also assigns the database and a
 * drop-down store to static holders. Dialog tests go through Run, which opens a
 * GenericReportDialog modally and drives it from a WinForms timer: on the first tick it checks the
 * asset, sets the statement date and clicks Generate; later ticks catch the report window and
 * close everything. Generator tests call the generator directly and sum its output rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Cysalix.Data.ComboBox.Data;
using Cysalix.Data.Database;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.Contact;
using MyData.Components.Contact.Contractor;
using MyData.Components.Financials;
using MyData.Components.Reporting.SSAS.AFR;
using MyData.Components.Services.SSASReporting.Interfaces;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.FieldTracker.Report;
using MyData.Components.ValuationPeriod;
using MyData.Core.CoreReporting;
using MyData.Core.CoreReporting.Calculator_Helpers;
using MyData.Core.CoreReporting.Data;
using MyData.Core.CoreReporting.Generators;
using MyData.Core.CoreReporting.DataValidation;
using MyData.Core.CoreReporting.InventoryReport.Generators;
using MyData.Core.CoreReporting.OLD_Implementation.AFR.Generators;
using MyData.Core.CoreReporting.OLD_Implementation.ClosingDifferenceReport.Generators;
using MyData.Core.CoreReporting.OLD_Implementation.DetailsReport.Generators;
using MyData.Core.CoreReporting.ReportHandlers;
using MyData.Core.CoreReporting.SSAS_implementation.ClosingDifferenceReport;
using MyData.Core.XtraReporting;
using MyData.Metadata;
using MyData.Tests.Shared;
using Xunit;

namespace MyData.Core.Tests
{
    /// <summary>
    /// A report run as the main window's report menu runs it: the handler's generic report
    /// dialog, the user checking the bridges, setting the statement date (31 March 2024, in the
    /// year from 1 July 2023) and pressing Generate. BR1 and BR2 were held before the year, but
    /// only BR2's opening balance (the last year's archive after its revaluation, stamped at the
    /// year's end) was kept; BR3 was acquired in the year.
    /// </summary>
    public class GenericReportTests
    {
        /// <summary>
        /// Static, so every test shares one descriptor; its field names (acquisition date,
        /// valuation date, acquisition type, RV, WDV) are used as raw column names in the SQL
        /// below.
        /// </summary>
        private static readonly ValuationComponentDescriptor Structure = Register.Component("Structure", "s");
        private readonly Register.Category bridges = new Register.Category("Bridge", "Bridges", Structure);
        private readonly DatabaseService database;

        public GenericReportTests()
        {
            // Every later insert, query and report in the test uses the database returned here.
            database = Register.FinancialYears(bridges);
            DatabaseService.TEMPHACK = database;
            string dates = "[" + Structure.AcqusitionDate + "], [" + Structure.ValuationDate + "]";
            // Each metadata column is given a type through SqlType, so the table holds every
            // column the category describes; the archive table is the same plus _Timestamp.
            string columns = string.Join(", ", bridges.DataMetadata.ToDataTable().Columns.Cast<DataColumn>()
                .Select(column => "[" + column.ColumnName + "] " + SqlType(column.DataType)));
            // BR1 and BR2 predate the year and BR3 is acquired inside it. Only BR2 has an archived
            // copy, stamped just before the year begins, which serves as its opening balance.
            Register.Execute(database,
                "CREATE TABLE Bridge (" + columns + ")",
                "CREATE TABLE Bridge_archived (" + columns + ", _Timestamp DATETIME)",
                ShippedSchema.Table("ComboBoxItems"),
                ShippedSchema.Table("AssetDisposal"),
                "INSERT INTO Bridge (uniqueID, assetID, assetName, invisible, " + dates + ") VALUES (1, 'BR1', 'Creek bridge', 0, '2010-07-01 00:00:00', '2020-06-30 00:00:00')",
                "INSERT INTO Bridge (uniqueID, assetID, assetName, invisible, " + dates + ") VALUES (2, 'BR2', 'Mill bridge', 0, '2010-07-01 00:00:00', '2020-06-30 00:00:00')",
                "INSERT INTO Bridge (uniqueID, assetID, assetName, invisible, " + dates + ") VALUES (3, 'BR3', 'New bridge', 0, '2023-09-01 00:00:00', '2023-09-01 00:00:00')",
                "INSERT INTO Bridge_archived (uniqueID, assetID, assetName, invisible, " + dates + ", _Timestamp) VALUES (2, 'BR2', 'Mill bridge', 0, '2010-07-01 00:00:00', '2020-06-30 00:00:00', '2023-06-30 23:59:59.003')");
            // The program's start gives the drop-down lists (the report filter's financial classes) their store.
            ComboBoxItemCollectionManager.CollectionManager = new ComboBoxItemCollectionManager(database);
        }

        [Fact]
        public void MissingOpeningBalanceReportRunsFromItsHandlersDialog()
        {
            var report = (AssetMissingBalanceDialog)Run(new AssetMissingOpeningBalanceReportHandler(), form => form is AssetMissingBalanceDialog);

            // The grid's DataSource is a DataSet and its DataMember names the table shown, so the
            // rows read are those displayed.
            DataTable shown = ((DataSet)report.GridControl.DataSource).Tables[report.GridControl.DataMember];
            DataRow row = shown.Rows.Cast<DataRow>().Single();
            // BR1 alone lacks an archived row and was held before the year, so it is the one asset
            // missing an opening balance.
            Assert.Equal(new object[] { "Bridges", "BR1", "Structure" }, row.ItemArray);
        }

        [Fact]
        public void AssetDisposalReportListsTheYearsDisposalsFromItsHandlersDialog()
        {
            // One disposal falls inside the year and one before it; only BR1's should be listed.
            Register.Execute(database,
                "INSERT INTO AssetDisposal VALUES ('Bridge', 1, 'ann', '2023-10-05 00:00:00', 'Demolished', 2500, 'Salvage Co', 0)",
                "INSERT INTO AssetDisposal VALUES ('Bridge', 2, 'ann', '2023-03-01 00:00:00', 'Sold last year', 100, 'Council', 0)");

            var report = (AssetDisposalDialog)Run(new AssetDisposalReportHandler(), form => form is AssetDisposalDialog);

            DataTable shown = ((DataSet)report.GridControl.DataSource).Tables[report.GridControl.DataMember];
            DataRow row = shown.Rows.Cast<DataRow>().Single();
            // The sell value 2500 comes back as a double; the columns run category, id, name,
            // date, buyer, value, comments.
            Assert.Equal(new object[] { "Bridges", "BR1", "Creek bridge", new DateTime(2023, 10, 5), "Salvage Co", 2500.0, "Demolished" }, row.ItemArray);
        }

        /// <summary>
        /// The Asset Addition report lists BR3, acquired on 1 September 2023 and archived then at
        /// RV 800 / WDV 750, with its addition's balances; BR2, archived before the year, and BR1,
        /// disposed of in it, are no additions.
        /// </summary>
        [Fact]
        public void AssetAdditionReportListsTheYearsAcquisitionsFromItsHandlersDialog()
        {
            string columns = "uniqueID, assetID, assetName, invisible, [" + Structure.AcqusitionDate + "], [" + Structure.ValuationDate + "], ["
                + Structure.AcqusitionType + "], [" + Structure.RV + "], [" + Structure.WDV + "], _Timestamp";
            // BR1 is disposed of in the year. BR3 gets an archived row at RV 800 / WDV 750,
            // stamped the day after its acquisition. SubAssets is created empty.
            Register.Execute(database,
                "CREATE TABLE SubAssets (parentName TEXT, parentUniqueID INTEGER, childName TEXT, childUniqueID INTEGER, type INTEGER, associationDate DATETIME, splitPercentage DOUBLE, PRIMARY KEY (parentName, parentUniqueID, childName, childUniqueID, type))",
                "INSERT INTO AssetDisposal VALUES ('Bridge', 1, 'ann', '2023-10-05 00:00:00', 'Demolished', 2500, 'Salvage Co', 0)",
                "INSERT INTO Bridge_archived (" + columns + ") VALUES (3, 'BR3', 'New bridge', 0, '2023-09-01 00:00:00', '2023-09-01 00:00:00', 'Constructed', 800, 750, '2023-09-02 10:00:00')");

            var report = (AssetAdditionDialog)Run(new AssetAdditionReportHandler(), form => form is AssetAdditionDialog);

            DataRow row = ((DataSet)report.PivotGridControl.DataSource).Tables[report.PivotGridControl.DataMember].Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { "Bridges", "BR3", "New bridge", "Structure", new DateTime(2023, 9, 1), "Constructed" },
                new[] { row["AssetCategory"], row["AssetId"], row["AssetName"], row["ComponentName"], row["AcquisitionDate"], row["RecognitionType"] });
            // Accumulated depreciation is RV less WDV, 800 − 750 = 50, both at addition and at
            // closing, because BR3 has no later archive row.
            Assert.Equal(new[] { 800.0, 750.0, 50.0, 750.0, 50.0 },
                new[] { "ReplacementValue", "WDV_Addition", "AccDep_Addition", "WDV_Closing", "AccDep_Closing" }.Select(column => (double)row[column]));
        }

        /// <summary>
        /// The Closing Difference (SSAS) report's data, made by its generator for the cube: Mill
        /// bridge, now at RV 1100 / WDV 660 with the year's structures indexed by 10%, owes 100 of
        /// its replacement value and 60 of its written down value to the indexation.
        /// </summary>
        [Fact]
        public void ClosingDifferenceSSASGeneratorSplitsTheYearsChangeIntoIndexationAndRevaluation()
        {
            // The year key as FinancialYearHelper gives it, written into the Indexation row so the
            // index applies to this year.
            int year = FinancialYearHelper.Instance.GetFinancialYear(new DateTime(2023, 7, 1));
            // A 10% index for Bridge / Structure in this year, and BR2's current values set to RV
            // 1100 and WDV 660.
            Register.Execute(database,
                ShippedSchema.Table("Indexation"),
                "INSERT INTO Indexation VALUES (1, 'Bridge', 'Structure', 10, " + year + ")",
                "UPDATE Bridge SET [" + Structure.RV + "] = 1100, [" + Structure.WDV + "] = 660 WHERE uniqueID = 2");
            database.ProviderType = "MyData.Core.Tests.Dbo";
            // AssetDisposalManager is disposable, so its using block spans the generator's whole
            // use.
            using (var disposals = new AssetDisposalManager(database))
            {
                var generator = new ClosingDifference_SSASReportGenerator(new ArchiveHelperFactory(), new ClosingDifferenceCalculatorFactory(),
                    new ValuationBalanceFactory(), disposals, database, FinancialYearHelper.Instance, new SplitMergeAssociationManager(database));
                var data = (ClosingDifferenceDataSet)generator.GenerateReportData(bridges, new ReportFilterControl(), new DateTime(2024, 3, 31));

                // Sums every BR2 row of the given value type and movement, so a movement split
                // over several rows still gives one figure.
                Func<string, string, double> value = (measure, movement) => data._ClosingDifferenceDataSet.Rows.Cast<DataRow>()
                    .Where(r => (string)r["AssetId"] == "BR2" && (string)r["ValueType"] == measure && (string)r["ValueSubType"] == movement)
                    .Sum(r => (double)r["Value"]);
                Assert.Equal(ReportType.ClosingDiff, generator.ReportType);
                // RV gains 100 from indexation, offset by −100 of revaluation; WDV gains 60 from
                // indexation. Each is compared to six decimal places.
                Assert.Equal(100, value("Replacement Value", "Indexation"), 6);
                Assert.Equal(-100, value("Replacement Value", "Revaluation"), 6);
                Assert.Equal(60, value("Written Down Value", "Indexation"), 6);
                // Every bridge has rows, whether or not it has an opening balance and even if it
                // was acquired in the year.
                Assert.Equal(new[] { "BR1", "BR2", "BR3" }, data._ClosingDifferenceDataSet.Rows.Cast<DataRow>().Select(r => (string)r["AssetId"]).Distinct());
            }
        }

        /// <summary>
        /// The Closing Difference (SSAS) report's data after the year's first close: New bridge,
        /// acquired in the year at RV 800 / WDV 750 and now at RV 880 / WDV 800, shows that
        /// acquisition as its addition and only the 80 beyond it as its revaluation.
        /// </summary>
        [Fact]
        public void ClosingDifferenceSSASGeneratorReportsTheYearsAcquisitionAsAnAddition()
        {
            string columns = "uniqueID, assetID, assetName, invisible, [" + Structure.AcqusitionDate + "], [" + Structure.ValuationDate + "], ["
                + Structure.RV + "], [" + Structure.WDV + "], _Timestamp";
            // BR3 is archived at RV 800 / WDV 750 and then moved to RV 880 / WDV 800; the period
            // with uniqueID 2 gets a first-close timestamp.
            Register.Execute(database,
                ShippedSchema.Table("Indexation"),
                "INSERT INTO Bridge_archived (" + columns + ") VALUES (3, 'BR3', 'New bridge', 0, '2023-09-01 00:00:00', '2023-09-01 00:00:00', 800, 750, '2023-09-02 10:00:00')",
                "UPDATE Bridge SET [" + Structure.RV + "] = 880, [" + Structure.WDV + "] = 800 WHERE uniqueID = 3",
                "UPDATE ValuationPeriods SET close1Timestamp = '2024-07-10 10:00:00' WHERE uniqueID = 2");
            // The periods read again, as the program's start reads them.
            ValuationPeriodManager.Instance = new ValuationPeriodManager(database);
            ValuationPeriodManager.Instance.Initialise(Register.Service(bridges));
            // Rebuilt after the period update, so the generator below is given a helper that read
            // the changed ValuationPeriods row.
            FinancialYearHelper.Instance = new FinancialYearHelper(database);
            database.ProviderType = "MyData.Core.Tests.Dbo";
            using (var disposals = new AssetDisposalManager(database))
            {
                var generator = new ClosingDifference_SSASReportGenerator(new ArchiveHelperFactory(), new ClosingDifferenceCalculatorFactory(),
                    new ValuationBalanceFactory(), disposals, database, FinancialYearHelper.Instance, new SplitMergeAssociationManager(database));
                var data = (ClosingDifferenceDataSet)generator.GenerateReportData(bridges, new ReportFilterControl(), new DateTime(2024, 6, 30));

                Func<string, double> value = movement => data._ClosingDifferenceDataSet.Rows.Cast<DataRow>()
                    .Where(r => (string)r["AssetId"] == "BR3" && (string)r["ValueType"] == "Replacement Value" && (string)r["ValueSubType"] == movement)
                    .Sum(r => (double)r["Value"]);
                // The acquisition's 800 is the addition, and only 880 − 800 = 80 counts as
                // revaluation.
                Assert.Equal(800, value("Addition"), 6);
                Assert.Equal(80, value("Revaluation"), 6);
            }
        }

        /// <summary>
        /// The Field Time Range report over 4 to 7 March 2024 (working hours 9 to 5): BR1's zone,
        /// North since February, became South on Tuesday at 1 pm; BR2's stayed East.
        /// </summary>
        [Fact]
        public void FieldTimeRangeReportShowsTheWorkingHoursEachValueWasHeld()
        {
            ((FieldItem)bridges.DataMetadata.GetFieldItem("zone")).SetDescription("Zone");
            // BR1's zone is North and then becomes South on Tuesday at 1 pm; BR2's is East
            // throughout.
            Register.Execute(database,
                ShippedSchema.Table("FieldTracker"),
                "INSERT INTO FieldTracker VALUES (1, 'Bridge', 1, 'zone', 'North', NULL, '2024-02-01 10:00:00')",
                "INSERT INTO FieldTracker VALUES (2, 'Bridge', 1, 'zone', 'South', NULL, '2024-03-05 13:00:00')",
                "INSERT INTO FieldTracker VALUES (3, 'Bridge', 2, 'zone', 'East', NULL, '2024-02-01 10:00:00')");

            FieldValueTimeRangeWrapper[] shown = null;
            using (var form = new FieldTimeRangeReportForm(new IAssetCategoryMetadata[] { bridges }, database))
            using (var timer = new Timer { Interval = 100 })
            {
                // Bounds the wait: after 60 seconds every form is closed even if no report
                // appeared, leaving shown null.
                var waited = Stopwatch.StartNew();
                timer.Tick += delegate
                {
                    // Polled on each tick because the timeline window is opened by the generate
                    // click, not by this code.
                    var report = Application.OpenForms.OfType<TimelineReport>().FirstOrDefault(f => f.Visible);
                    if (report != null)
                        shown = (FieldValueTimeRangeWrapper[])Find<ChartControl>(report, "chartControl1").DataSource;
                    if (report != null || waited.Elapsed > TimeSpan.FromSeconds(60))
                    {
                        timer.Stop();
                        // The list copy is needed because closing forms changes OpenForms; the
                        // report form closes last, which ends ShowDialog.
                        foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList()) open.Close();
                        form.Close();
                    }
                };
                // The inputs are set only once the form is visible. The click is queued with
                // BeginInvoke, so Shown returns before generation starts.
                form.Shown += delegate
                {
                    Find<ComboBoxEdit>(form, "categoryComboBoxEdit").SelectedIndex = 0;
                    Find<DateEdit>(form, "startDateEdit").DateTime = new DateTime(2024, 3, 4);
                    Find<DateEdit>(form, "endDateEdit").DateTime = new DateTime(2024, 3, 7);
                    timer.Start();
                    form.BeginInvoke((Action)(() => Find<SimpleButton>(form, "generateButton").PerformClick()));
                };
                form.ShowDialog();
            }

            // Three eight-hour days. BR1 holds North for 8 + 4 = 12 hours until Tuesday 1 pm and
            // South for 4 + 8 = 12 after. BR2 holds East for all 24.
            Assert.Equal(new[] { "BR1 North 12", "BR1 South 12", "BR2 East 24" },
                shown.Select(span => span.AssetID + " " + span.FieldValue + " " + span.TotalHours));
        }

        /// <summary>
        /// The Risk Register and the Capital Works Register with the zone North chosen: BR1, in
        /// North, is listed with its risk and its treatment; BR2, in South, is not.
        /// </summary>
        [Fact]
        public void RiskAndTreatmentRegistersListOnlyTheAssetsOfTheChosenZone()
        {
            // Each list gets metadata of four fields registered under the bridges, plus a table
            // with one row per bridge linked by parentID.
            foreach (string list in new[] { "Risks", "Treatments" })
            {
                var metadata = new MyData.Components.Metadata();
                var data = (DataMetadata)metadata.DataMetadata;
                data.TableName = list;
                data.AddField(new FieldItem("uniqueID", typeof(int), isPrimary: true));
                data.AddField(new FieldItem("parentName", typeof(string), fieldSize: 50));
                data.AddField(new FieldItem("parentID", typeof(int)));
                data.AddField(new FieldItem("name", typeof(string), fieldSize: 50));
                bridges.AddMDListMetadata(metadata);
                Register.Execute(database, "CREATE TABLE " + list + " (uniqueID INT, parentName TEXT, parentID INT, name TEXT)",
                    "INSERT INTO " + list + " VALUES (1, 'Bridge', 1, 'one'), (2, 'Bridge', 2, 'two')");
            }
            Register.Execute(database, "UPDATE Bridge SET zone = 'North' WHERE uniqueID = 1", "UPDATE Bridge SET zone = 'South' WHERE uniqueID = 2");
            MyDataContactLocator.Instance = new MyDataContactManager(new MydataContactXpoManager(new ContractorService()));
            // The report filter panel with its zone box ticked and North picked.
            var north = new ReportFilterControl();
            // Controls.Find searches nested controls; Single throws if the filter panel holds no
            // such control or several.
            north.Controls.Find("checkBoxZone", true).OfType<CheckEdit>().Single().Checked = true;
            // The zone list holds only North, ticked, so the filter selects that single zone.
            north.Controls.Find("checkedListBoxZone", true).OfType<CheckedListBox>().Single().Items.Add("North", true);

            using (var risks = new RiskRegisterReportDataSet())
            using (var treatments = new TreatmentReportDataSet())
            {
                new RiskReportGenerator(new[] { bridges }, database, null).GenerateRiskReport(bridges, risks, north, new DateTime(2024, 3, 31));
                new TreatmentReportGenerator(new[] { bridges }, database, null).GenerateTreatmentReport(bridges, treatments, north, new DateTime(2024, 3, 31));

                // BR2's zone is South, so its rows in both lists are left out.
                Assert.Equal(new[] { "BR1" }, risks.RiskDetail.Select(risk => risk.AssetId));
                Assert.Equal(new[] { "BR1" }, treatments.Treatments.Select(treatment => treatment.AssetID));
            }
        }

        /// <summary>
        /// Theory data: the handler's type name comes first to label each case, followed by the
        /// handler itself.
        /// </summary>
        public static IEnumerable<object[]> Handlers()
        {
            IGenericReportHandler[] handlers =
            {
                new ReconciledReportHandler(), new ReconciledDetailsReportHandler(), new ExternalValuationDetailsReportHandler(),
                new ClosingDifferenceReportHandler(), new AssetMovementReportHandler(), new AssetAdditionReportHandler(),
                new AssetMissingOpeningBalanceReportHandler(), new InYearDepreciationReportHandler(), new TaxationReportHandler(),
                new TaxationProfitLossReportHandler(), new NamfRatioReportHandler(), new CapitalWorksReportHandler(),
                new ImpairmentReportHandler(), new InventoryReportHandler(), new DataValidationReportHandler(null),
                new TreatmentReportHandler(), new RiskReportHandler()
            };
            return handlers.Select(handler => new object[] { handler.GetType().Name, handler });
        }

        [Theory]
        [MemberData(nameof(Handlers))]
        public void EachReportsDialogOpensFromItsHandler(string name, IGenericReportHandler handler)
        {
            using (var dialog = new GenericReportDialog(handler, new IAssetCategoryMetadata[] { bridges },
                null, database, null, null, FinancialYearHelper.Instance))
            {
                // Show rather than ShowDialog, so the checks below run while the dialog is open.
                dialog.Show();
                Assert.Equal(handler.Title, dialog.Text);
                // Only the bridges category is passed in, so the asset list must hold exactly one
                // item.
                Assert.Equal(1, Find<CheckedListBoxControl>(dialog, "checkedListBoxAsset").ItemCount);
                dialog.Close();
            }
        }

        /// <summary>The report window the handler's dialog opened, closed once seen.</summary>
        private Form Run(IGenericReportHandler handler, Func<Form, bool> isReport)
        {
            // shown receives the report window once seen; error receives any message box text and
            // is reported if no report appears.
            Form shown = null;
            string error = null;
            using (var dialog = new GenericReportDialog(handler, new IAssetCategoryMetadata[] { bridges },
                null, database, null, null, FinancialYearHelper.Instance))
            using (var timer = new Timer { Interval = 100 })
            {
                // Ensures only the first tick with the dialog visible fills it in and clicks
                // Generate.
                bool generated = false;
                var waited = Stopwatch.StartNew();
                // Each tick takes one step: fill in and queue Generate, else read an error box,
                // else catch and close the report, else stop once the report was seen or 60
                // seconds passed.
                timer.Tick += delegate
                {
                    if (!generated && dialog.Visible)
                    {
                        generated = true;
                        Find<CheckedListBoxControl>(dialog, "checkedListBoxAsset").SetItemChecked(0, true);
                        Find<DateEdit>(dialog, "statementDateEdit").DateTime = new DateTime(2024, 3, 31);
                        // BeginInvoke queues the click so this tick returns first; the timer keeps
                        // ticking while generation and the report window run.
                        dialog.BeginInvoke((Action)(() => Find<SimpleButton>(dialog, "buttonGenerate").PerformClick()));
                        return;
                    }
                    // An error box is read and closed, so that the test ends and says why.
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Visible && form.GetType().Name == "MessageBoxForm");
                    if (box != null)
                    {
                        // The message box's text is held in a non-public field, so it is read by
                        // reflection.
                        error = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                        box.Close();
                        return;
                    }
                    var report = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Visible && isReport(form));
                    if (report != null)
                    {
                        shown = report;
                        // With the report closed, the next tick finds none while shown is set, so
                        // it stops the timer and closes the dialog, which ends ShowDialog.
                        report.Close();
                    }
                    else if (shown != null || waited.Elapsed > TimeSpan.FromSeconds(60))
                    {
                        timer.Stop();
                        dialog.Close();
                    }
                };
                timer.Start();
                dialog.ShowDialog();
            }
            // On failure the message names the report and any error box text that was caught.
            Assert.True(shown != null, handler.Title + " was not shown: " + error);
            return shown;
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches nested controls by name; Single throws unless exactly one matches, and the
            // cast throws if its type differs.
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static string SqlType(Type type)
        {
            // int → INT, double → REAL, DateTime → DATETIME, bool → BIT; any other type, string
            // included, becomes TEXT.
            return type == typeof(int) ? "INT" : type == typeof(double) ? "REAL" : type == typeof(DateTime) ? "DATETIME" : type == typeof(bool) ? "BIT" : "TEXT";
        }
    }
}
