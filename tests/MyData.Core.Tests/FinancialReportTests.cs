/*
 * Checks the year's reconciliation calculator for one bridge component by running each report's
 * translator over it and asserting the rows written to that report's dataset. The constructor
 * builds a bridge row with its dates, a Balances object holding the opening and both close
 * figures, and a calculator from FinancialReconciliationCalculator.Create. That calculator gets
 * empty archive and treatment inputs and in-memory disposal and split/merge managers that report
 * nothing. Each translator factory takes a dataset, the component, the category and the asset, and
 * Create(calculator).Translate() fills that dataset. Two tests build their own calculator: one
 * with an in-year revaluation archive and an undated treatment, one with merges read from database
 * tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Data.Database;
using DevExpress.XtraPrinting.Native;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetImpair.DataModel;
using MyData.Components.AssetRegister;
using MyData.Components.Helper;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.Financials;
using MyData.Components.Reporting.SSAS.AFR;
using MyData.Components.ValuationPeriod;
using MyData.Components.ValuationPeriod.Data;
using MyData.Core.CoreReporting.Calculator_Helpers;
using MyData.Core.CoreReporting.Calculator_Helpers.DepreciationExpense;
using MyData.Core.CoreReporting.Calculator_Helpers.Split_Merge;
using MyData.Core.CoreReporting.Calculator_Helpers.Translators.AFR;
using MyData.Core.CoreReporting.Calculator_Helpers.Translators.AssetMovement;
using MyData.Core.CoreReporting.Calculator_Helpers.Translators.InYearDepreciation;
using MyData.Core.CoreReporting.Calculator_Helpers.Translators.ValuationPath;
using MyData.Core.CoreReporting;
using MyData.Core.CoreReporting.Data;
using MyData.Core.CoreReporting.Generators;
using MyData.Core.XtraReporting;
using MyData.Tests.Shared;
using Xunit;

namespace MyData.Core.Tests
{
    /// <summary>
    /// The financial reports of a closed year (July 2022 to June 2023; the current year starts on
    /// 1 July 2023): a bridge held all year, its structure opening at RV 1000 / WDV 600 and
    /// depreciating 0.5 a day, closed (close 1) at WDV 420 and revalued at close 2 to RV 1100 /
    /// WDV 460. Each report's translator writes its rows from the same reconciliation calculator.
    /// </summary>
    public class FinancialReportTests
    {
        /// <summary>
        /// The descriptor names the component's columns in the category's rows, used below as row
        /// indexers; it is static, so every test shares it.
        /// </summary>
        private static readonly ValuationComponentDescriptor Structure = Register.Component("Structure", "s");
        private static readonly DateTime YearStart = new DateTime(2022, 7, 1);
        /// <summary>
        /// From YearStart to StatementDate is 365 days with no leap day, so 0.5 a day gives the
        /// 182.5 expense asserted throughout.
        /// </summary>
        private static readonly DateTime StatementDate = new DateTime(2023, 6, 30);

        private readonly Register.Category bridges = new Register.Category("Bridge", "Bridges", Structure);
        /// <summary>
        /// The asset as the translators see it, wrapping the same row the calculator is built from.
        /// </summary>
        private readonly FinancialReportsAsset bridge;
        private readonly FinancialReconciliationCalculator calculator;
        /// <summary>
        /// Kept so that a test can build a second calculator over the same balances.
        /// </summary>
        private readonly Balances balances;

        public FinancialReportTests()
        {
            Register.FinancialYears(bridges);

            // uniqueID 1 matches Balances.AssetUniqueId, so the balances belong to this row.
            DataRow row = bridges.NewAsset(1, "BR1", "Creek bridge");
            // Acquired before the year, so the asset is held for all of it; without an acquisition
            // date the calculator is invalid, as the last test shows.
            row[Structure.AcqusitionDate] = new DateTime(2010, 7, 1);
            row[Structure.ValuationDate] = new DateTime(2020, 6, 30);
            row[Structure.AcqusitionType] = "Constructed";
            row[Structure.FarNumber] = "FAR-7";
            bridge = new FinancialReportsAsset(row);

            // Opening accumulated depreciation is 1000 - 600 = 400. A year's depreciation takes
            // the WDV from 600 to 417.5, so the close-1 WDV of 420 leaves 2.5 unexplained. Close 2
            // lifts the RV to 1100 and the WDV to 460.
            balances = new Balances(ValuationPeriodManager.Instance.GetValuationPeriod(YearStart))
            {
                OpenRV = 1000, OpenWDV = 600, OpenDailyDep = 0.5,
                Close1RV = 1000, Close1WDV = 420, Close1DailyDep = 0.5,
                Close2RV = 1100, Close2WDV = 460, Close2DailyDep = 0.5,
            };
            // The arguments, in order: category, component, year start, statement date, asset row,
            // disposals, balances, archive rows (none, so no revaluation in the year), balance
            // factory, splits and merges, treatment rows, impairments (null), a second row array
            // (filled only by the merge test) and the depreciation factory.
            calculator = FinancialReconciliationCalculator.Create(bridges, Structure, YearStart, StatementDate, row,
                new NoDisposals(), balances, new DataRow[0], new ValuationBalanceFactory(), new NoSplitsOrMerges(),
                new DataRow[0], null, new DataRow[0], new DepreciationExpenseCalculatorFactory());
        }

        [Fact]
        public void ReconciliationRollsTheOpeningBalanceForwardToTheClosingBalance()
        {
            var data = new FinancialReconciliationDataSet();
            new AFRTranslatorFactory(data, Structure, bridges, bridge).Create(calculator).Translate();

            // Sums every row of one value type and subtype, so a movement spread over several rows
            // is totalled and a missing one gives 0.
            Func<string, string, double> value = (measure, movement) => data.FinancialReconciliation.Rows.Cast<DataRow>()
                .Where(r => (string)r["ValueType"] == measure && (string)r["ValueSubType"] == movement)
                .Sum(r => (double)r["Value"]);
            Assert.Equal(600, value("Written Down Value", "Opening Balance"));
            Assert.Equal(400, value("Accumulated Depreciation", "Opening Balance"));
            // Compared to four decimals, since the expense is built from daily figures in floating
            // point.
            Assert.Equal(182.5, value("Accumulated Depreciation", "Depreciation Expense"), 4);
            Assert.Equal(420, value("Written Down Value", "Closing Balance"));
            Assert.Equal(460, value("Written Down Value", "Post Closing Balance"));
            Assert.Equal(1100, value("Replacement Value", "Post Closing Balance"));
            // The year's difference the depreciation does not explain is reported as an adjustment,
            // so that opening - depreciation + adjustments = closing.
            double adjustment = value("Written Down Value", "Adjustments");
            // 600 - 182.5 + 2.5 = 420.
            Assert.Equal(2.5, adjustment, 4);
            Assert.Equal(420, 600 - value("Accumulated Depreciation", "Depreciation Expense") + adjustment, 6);
            // Every row carries the asset's category label, id and FAR number from the asset row.
            Assert.All(data.FinancialReconciliation.Rows.Cast<DataRow>(), r =>
            {
                Assert.Equal("Bridges", r["CategoryName"]);
                Assert.Equal("BR1", r["AssetId"]);
                Assert.Equal("FAR-7", r["FarNumber"]);
            });
        }

        [Fact]
        public void InYearDepreciationChargesEachMonthItsDays()
        {
            var data = new InYearDepreciationDataSet();
            new InYearDepreciationTranslatorFactory(data, Structure, bridges, bridge).Create(calculator).Translate();

            // ToDictionary throws on a repeated month, so this also checks that there is one row
            // per month.
            var byMonth = data._InYearDepreciation.Rows.Cast<DataRow>()
                .ToDictionary(r => (string)r["FinancialMonth"], r => (double)r["Value"]);
            // MonthNames starts at January, so index 6 is July, 1 is February and 5 is June; the
            // keys are matched in the current culture.
            string[] months = CultureInfo.CurrentCulture.DateTimeFormat.MonthNames;
            Assert.Equal(12, byMonth.Count);
            // Each month's value is its number of days times 0.5: 31 x 0.5 = 15.5.
            Assert.Equal(15.5, byMonth[months[6]], 4);   // July: 31 days
            Assert.Equal(14, byMonth[months[1]], 4);     // February 2023: 28 days
            Assert.Equal(15, byMonth[months[5]], 4);     // June: 30 days
            // The months add up to the reconciliation's expense, 365 x 0.5.
            Assert.Equal(182.5, byMonth.Values.Sum(), 4);
        }

        [Fact]
        public void MovementShowsTheOpeningAndBothClosingPositions()
        {
            var data = new AssetMovementDataSet();
            new AssetMovementTranslatorFactory(data, Structure, bridges, bridge).Create(calculator).Translate();

            // One asset with one component gives exactly one movement row.
            DataRow row = data.AssetMovement.Rows.Cast<DataRow>().Single();
            Assert.Equal("Creek bridge", row["AssetName"]);
            Assert.Equal(1000, (double)row["OpenRv"]);
            Assert.Equal(600, (double)row["OpenWdv"]);
            Assert.Equal(420, (double)row["Close1Wdv"]);
            Assert.Equal(1100, (double)row["Close2RV"]);
            Assert.Equal(460, (double)row["Close2Wdv"]);
        }

        [Fact]
        public void TheMovementReportOpensFromItsEngineWithTheAssetsRows()
        {
            // Ignores the filter and statement date the engine passes and always translates this
            // test's calculator into the dataset the engine hands over for its category.
            MovementReportGenerationDelegate generate = (category, data, filter, statementDate) =>
                new AssetMovementTranslatorFactory(data, Structure, category, bridge).Create(calculator).Translate();
            // One category with one generator; the metadata gives the title, the statement date
            // and the run time, and the last argument is null.
            var engine = new XtraAssetMovementReportEngine(new List<IAssetCategoryMetadata> { bridges },
                new List<MovementReportGenerationDelegate> { generate },
                new ReportMetaData("Asset Movement Report", StatementDate, DateTime.Now), null);

            string title = null;
            ExportTable shown = null;
            // The predicate picks the movement dialog, and the callback records its title and the
            // pivot grid's export table, which are asserted after Show returns.
            ReportDialogs.Show(engine, form => form is AssetMovementReportDialog, form =>
            {
                title = form.Text;
                shown = ((AssetMovementReportDialog)form).PivotGridControl.CreateExportTable();
            });

            // Only the start of the title is fixed; what follows the parenthesis isn't asserted.
            Assert.StartsWith("Asset Movement Report: (", title);
            // Flattens the export's rows into one list of cells.
            var cells = shown.Rows.SelectMany(row => row).ToList();
            Assert.Contains(cells, cell => cell.Text == "Bridges");
            // The pivot sums the data fields (as decimals): the post-closing WDV shows.
            Assert.Contains(cells, cell => cell.Value is decimal && (decimal)cell.Value == 460m);
        }

        [Fact]
        public void ValuationPathRunsFromTheOpeningThroughBothClosings()
        {
            var path = new MyData.Components.ValuationPath.ValuationPathDataSet();
            // The factory gets no category here.
            new ValuationPathTranslatorFactory(path, Structure, null, new ValuationBalanceFactory()).Create(calculator).Translate();

            // Ordered by SortedIndex, so the list gives the path's sequence and not the table's
            // insertion order.
            var steps = path.ValuationPath.Rows.Cast<DataRow>().OrderBy(row => (int)row["SortedIndex"])
                .Select(row => (string)row["ValueType"]).ToList();
            // Single also checks that each step appears exactly once.
            Func<string, DataRow> step = type => path.ValuationPath.Rows.Cast<DataRow>().Single(row => (string)row["ValueType"] == type);
            // The 2.5 adjustment comes before the depreciation, then the close-1 and close-2
            // positions.
            Assert.Equal(new[] { "Opening Balance", "Adjustments", "Depreciation Expense", "Closing Balance", "Post Closing Balance" }, steps);
            Assert.Equal(600, (double)step("Opening Balance")["WrittenDownValue"]);
            Assert.Equal(182.5, (double)step("Depreciation Expense")["AccummulatedDepreciation"], 4);
            Assert.Equal(420, (double)step("Closing Balance")["WrittenDownValue"]);
            Assert.Equal(1100, (double)step("Post Closing Balance")["ReplacementValue"]);
            Assert.Equal(460, (double)step("Post Closing Balance")["WrittenDownValue"]);
        }

        /// <summary>
        /// The valuation path of the bridge revalued on 1 December 2022 (its archive at RV 1100),
        /// whose treatments list holds a treatment not dated yet: the revaluation is an adjustment
        /// of that date.
        /// </summary>
        [Fact]
        public void ValuationPathShowsTheYearsRevaluationBesideAnUndatedTreatment()
        {
            // An archive of the same asset, stamped on the revaluation day with the new valuation;
            // the _Timestamp column is added because the category's rows don't have it.
            DataRow revalued = bridges.NewAsset(1, "BR1", "Creek bridge");
            revalued.Table.Columns.Add("_Timestamp", typeof(DateTime));
            revalued["_Timestamp"] = new DateTime(2022, 12, 1, 10, 0, 0);
            revalued[Structure.ValuationDate] = new DateTime(2022, 12, 1);
            revalued[Structure.RV] = 1100;
            revalued[Structure.WDV] = 500;
            // Both date columns of the one treatment are DBNull, so it has no date.
            var treatments = new DataTable("Treatments") { Columns = { { "treatmentDate", typeof(DateTime) }, { "_capWorksOperationalTimeStamp", typeof(DateTime) } } };
            // Built over the constructor's asset row and balances, with the revalued row as the
            // year's only archive and an empty impairment list.
            var withTreatment = FinancialReconciliationCalculator.Create(bridges, Structure, YearStart, StatementDate, bridge.AssetRow,
                new NoDisposals(), balances, new[] { revalued }, new ValuationBalanceFactory(), new NoSplitsOrMerges(),
                new[] { treatments.Rows.Add(DBNull.Value, DBNull.Value) }, new IImpairmentRecord[0], new DataRow[0], new DepreciationExpenseCalculatorFactory());

            var path = new MyData.Components.ValuationPath.ValuationPathDataSet();
            new ValuationPathTranslatorFactory(path, Structure, null, new ValuationBalanceFactory()).Create(withTreatment).Translate();

            // The Adjustments step's ID links it to its Detail rows through ValuationPathID;
            // Single requires exactly one, so the undated treatment adds no detail there.
            object adjustments = path.ValuationPath.Rows.Cast<DataRow>().Single(row => (string)row["ValueType"] == "Adjustments")["ID"];
            DataRow adjustment = path.Detail.Rows.Cast<DataRow>().Single(row => row["ValuationPathID"].Equals(adjustments));
            Assert.Equal(new DateTime(2022, 12, 1), adjustment["Date"]);
            // The detail carries 1100 - 1000 = 100 of replacement value.
            Assert.Equal(100, (double)adjustment["ReplacementValue"], 6);
        }

        /// <summary>
        /// Two bridges merged into BR1 in the year: each merge's archives, just before and just
        /// after it, add its movement (RV 500 to 800 / WDV 300 to 450 in October, 800 to 1000 / 440
        /// to 540 in February), so the merges added RV 500 and WDV 250, and accumulated
        /// depreciation 250, once.
        /// </summary>
        [Fact]
        public void MergesInTheYearAddTheirAccumulatedDepreciationOnce()
        {
            // This test's own database, because the split/merge and disposal managers read from
            // tables.
            DatabaseService database = Register.FinancialYears(bridges);
            // Each SubAssets row links BR1 (uniqueID 1) to merged bridge 4 or 5 with the
            // association's time, and each AssetDisposal row records that bridge's disposal on the
            // same day.
            Register.Execute(database, ShippedSchema.Table("SubAssets"), ShippedSchema.Table("AssetDisposal"),
                "INSERT INTO SubAssets VALUES ('Bridge', 1, 'Bridge', 4, 2, '2022-10-03 10:00:00', NULL)",
                "INSERT INTO SubAssets VALUES ('Bridge', 1, 'Bridge', 5, 2, '2023-02-01 10:00:00', NULL)",
                "INSERT INTO AssetDisposal VALUES ('Bridge', 4, 'ann', '2022-10-03 00:00:00', 'Merged', 0, NULL, 0)",
                "INSERT INTO AssetDisposal VALUES ('Bridge', 5, 'ann', '2023-02-01 00:00:00', 'Merged', 0, NULL, 0)");
            // Builds an archive row of BR1 with the constructor's dates, a timestamp, and the
            // given RV and WDV.
            Func<string, double, double, DataRow> archive = (stamp, rv, wdv) =>
            {
                DataRow row = bridges.NewAsset(1, "BR1", "Creek bridge");
                row.Table.Columns.Add("_Timestamp", typeof(DateTime));
                row["_Timestamp"] = DateTime.Parse(stamp, CultureInfo.InvariantCulture);
                row[Structure.AcqusitionDate] = new DateTime(2010, 7, 1);
                row[Structure.ValuationDate] = new DateTime(2020, 6, 30);
                row[Structure.RV] = rv;
                row[Structure.WDV] = wdv;
                return row;
            };
            DataRow asset = bridges.NewAsset(1, "BR1", "Creek bridge");
            asset[Structure.AcqusitionDate] = new DateTime(2010, 7, 1);
            asset[Structure.ValuationDate] = new DateTime(2020, 6, 30);
            // RefreshData loads the associations before Create reads them.
            var merges = new SplitMergeAssociationManager(database);
            merges.RefreshData();
            // LoadAll loads the disposal records before the calculator asks for them; the manager
            // is disposed when the block ends.
            using (var disposals = new AssetDisposalManager(database))
            {
                disposals.LoadAll();
                // The cast holds only if Create returns the split/merge calculator, as the test
                // expects for an asset with merges in the year.
                var merged = (FinancialReconciliationSplitMergeCalculator)FinancialReconciliationCalculator.Create(bridges, Structure, YearStart,
                    StatementDate, asset, disposals, new Balances(ValuationPeriodManager.Instance.GetValuationPeriod(YearStart)) { OpenRV = 500, OpenWDV = 300 },
                    new[] { archive("2022-10-03 09:59:59.993", 500, 300), archive("2023-02-01 09:59:59.993", 800, 440) },
                    new ValuationBalanceFactory(), merges, new DataRow[0], null,
                    new[] { archive("2022-10-03 10:00:00", 800, 450), archive("2023-02-01 10:00:00", 1000, 540) }, null);

                // October adds RV 300 and WDV 150, and February adds RV 200 and WDV 100, so RV 500
                // minus WDV 250 leaves 250 of accumulated depreciation. The WDV's fall from 450 to
                // 440 between the merges is depreciation, not merge movement.
                Assert.Equal(500 - 250, merged.MergeAdditionAccDep, 6);
            }
        }

        [Fact]
        public void AnAssetWithoutAcquisitionDateGetsNoRows()
        {
            // No acquisition date is set on this row.
            DataRow row = bridges.NewAsset(2, "BR2", "Unrecorded bridge");
            row[Structure.ValuationDate] = new DateTime(2020, 6, 30);
            // No balances are given either.
            var invalid = FinancialReconciliationCalculator.Create(bridges, Structure, YearStart, StatementDate, row,
                new NoDisposals(), null, new DataRow[0], new ValuationBalanceFactory(), new NoSplitsOrMerges(),
                new DataRow[0], null, new DataRow[0], new DepreciationExpenseCalculatorFactory());

            var data = new AssetMovementDataSet();
            new AssetMovementTranslatorFactory(data, Structure, bridges, new FinancialReportsAsset(row)).Create(invalid).Translate();

            // The invalid calculator reports a zero opening WDV, and its translator writes no
            // rows.
            Assert.False(invalid.IsValid);
            Assert.Equal(0, invalid.OpeningWDV);
            Assert.Equal(0, data.AssetMovement.Rows.Count);
        }

        /// <summary>A component's balances of the year, as the close archives hold them.</summary>
        private class Balances : ValuationPeriodDataSet.ValuationPeriod_DataRow
        {
            /// <summary>
            /// The period row is the one ValuationPeriodManager returns for the year's start.
            /// </summary>
            public Balances(ValuationPeriodDataSet.ValuationPeriodsRow period) { ValuationPeriodsRow = period; }
            public string TableName { get { return ValuationPeriodDataSet.GenerateTableName("Bridge", "Structure"); } }
            public ValuationPeriodDataSet.ValuationPeriodsRow ValuationPeriodsRow { get; private set; }
            public int ValuationPeriodId { get { return ValuationPeriodsRow.uniqueID; } }
            /// <summary>
            /// Fixed at 1, BR1's uniqueID.
            /// </summary>
            public int AssetUniqueId { get { return 1; } }
            /// <summary>
            /// Set through object initializers; the lowercase properties below hand them to the
            /// calculator.
            /// </summary>
            public double OpenRV, OpenWDV, OpenDailyDep, Close1RV, Close1WDV, Close1DailyDep, Close2RV, Close2WDV, Close2DailyDep;
            public double openRV { get { return OpenRV; } }
            public double openWDV { get { return OpenWDV; } }
            public double openDailyDep { get { return OpenDailyDep; } }
            /// <summary>
            /// Every residual value is 0.
            /// </summary>
            public double openResidualValue { get { return 0; } }
            public double close1RV { get { return Close1RV; } }
            public double close1WDV { get { return Close1WDV; } }
            public double close1DailyDep { get { return Close1DailyDep; } }
            public double close1ResidualValue { get { return 0; } }
            public double close2RV { get { return Close2RV; } }
            public double close2WDV { get { return Close2WDV; } }
            public double close2DailyDep { get { return Close2DailyDep; } }
            public double close2ResidualValue { get { return 0; } }
            /// <summary>
            /// Both closes count as valid, so the calculator reads their figures.
            /// </summary>
            public bool IsValidClose1() { return true; }
            public bool IsValidClose2() { return true; }
            public bool IsopenRVNull() { return false; }
        }

        /// <summary>
        /// Reports no asset as disposed: the record lookup returns null, and loading, clearing and
        /// disposing do nothing.
        /// </summary>
        private class NoDisposals : IAssetDisposalManager
        {
            public DisposedAsset GetDisposedAssetRecord(string parentName, int parentId) { return null; }
            public void LoadAll(DbConnection connection = null) { }
            public void LoadData(string[] categories, DbConnection connection = null) { }
            public void ClearCache() { }
            public bool IsDisposed { get { return false; } }
            public void Dispose(bool disposing) { }
            public void Dispose() { }
            public bool ReviveDisposedAsset(string assetCategory, int uniqueId, DbConnection connection = null) { return false; }
        }

        /// <summary>
        /// Reports no associations: every list is empty, every check is false, the split parent is
        /// 0 and the split date is DateTime.MinValue.
        /// </summary>
        private class NoSplitsOrMerges : ISplitMergeAssociationManager
        {
            public void RefreshData() { }
            public IEnumerable<DataRow> LoadAssetAssociationsForCategory(string categoryName) { return new DataRow[0]; }
            public IEnumerable<AssociationPair> LoadAssetAssociationsForAsset(string categoryName, int assetUniqueID) { return new AssociationPair[0]; }
            public IEnumerable<DataRow> LoadChildAssets(string categoryName, int parentId) { return new DataRow[0]; }
            public IEnumerable<DataRow> LoadParentAssets(string categoryName, int childId) { return new DataRow[0]; }
            public IEnumerable<DataRow> LoadAndRefreshAssetAssociationsForAsset(string childName, int assetUniqueID, DbConnection connection = null) { return new DataRow[0]; }
            public bool IsDisposedDueToSplitMerge(string categoryIdentifier, int uniqueId, ValuationPeriodDataSet.ValuationPeriod_DataRow valuationPeriodDataRow = null) { return false; }
            public bool IsDisposedDueToSplit(string categoryIdentifier, int uniqueId, ValuationPeriodDataSet.ValuationPeriod_DataRow valuationPeriodDataRow = null) { return false; }
            public bool IsDisposedDueToMerge(string categoryIdentifier, int uniqueId, ValuationPeriodDataSet.ValuationPeriod_DataRow valuationPeriodDataRow = null) { return false; }
            public bool IsAddedDueToSplit(string categoryIdentifier, int uniqueId, ValuationPeriodDataSet.ValuationPeriod_DataRow valuationPeriodDataRow = null, string componentAcqusitionType = null) { return false; }
            public bool IsAdditionDueToMerge(string categoryIdentifier, int uniqueId, ValuationPeriodDataSet.ValuationPeriod_DataRow valuationPeriodDataRow = null, string componentAcqusitionType = null) { return false; }
            public int GetSplitParentID(string categoryIdentifier, int uniqueId) { return 0; }
            public AssetAssociationDataSet.SubAssetsRow GetSplitData(string categoryIdentifier, int uniqueId) { return null; }
            public AssetAssociationDataSet.SubAssetsRow[] GetAllSplitData(string categoryIdentifier, int uniqueId, bool includeParentData = false) { return new AssetAssociationDataSet.SubAssetsRow[0]; }
            public IEnumerable<AssetAssociationDataSet.SubAssetsRow> GetMergeData(string categoryIdentifier, int uniqueId) { return new AssetAssociationDataSet.SubAssetsRow[0]; }
            public bool IsSplitMergeRelatedAsset(string categoryIdentifier, int uniqueId, ValuationPeriodDataSet.ValuationPeriod_DataRow valuationPeriodDataRow = null) { return false; }
            public DateTime GetSplitDate(string categoryIdentifier, int uniqueId) { return DateTime.MinValue; }
        }
    }
}
