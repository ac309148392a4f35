/*
 * Tests the fleet reports' figures: fuel economy, utilisation, the replacement program, approved
 * replacements, whole-of-life cost and activity-based costing. Most tests build a SQLite database
 * through Fleet.Database, inserting Fleet rows and FleetStatus readings with Reading. They then
 * read the report's rows through its helper, form or controller, or wrap hand-built rows from
 * Fleet.Row and assert on the derived values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MyData.Components.AssetRegister;
using MyData.FleetAndPlantManagement.Reports;
using MyData.FleetAndPlantManagement.Reports.FleetActivityBasedCostingReport;
using Xunit;

namespace MyData.FleetAndPlantManagement.Tests
{
    public class FleetReportTests
    {
        [Fact]
        public void FuelConsumptionIsPer100KmAndPerChargedHourOverThePeriodsReadings()
        {
            // TRK-1 has readings at 1000, 1300 and 1600 in January and one in March. LDR-2 goes
            // from meter 100 to 120 and uses 250 of fuel.
            var database = Fleet.Database(Fleet.FleetTable, Fleet.FleetStatusTable,
                "INSERT INTO Fleet (uniqueID, assetID, fuelConsumExpectedEconomyMeter) VALUES (1, 'TRK-1', 8)",
                "INSERT INTO Fleet (uniqueID, assetID, fuelConsumExpectedEconomyMeter) VALUES (2, 'LDR-2', 10)",
                Reading(1, 1000, 0, new DateTime(2021, 1, 1)), Reading(1, 1300, 20, new DateTime(2021, 1, 10)),
                Reading(1, 1600, 25, new DateTime(2021, 1, 31, 17, 0, 0)), Reading(1, 5000, 90, new DateTime(2021, 3, 1)),
                Reading(2, 100, 0, new DateTime(2021, 1, 5)), Reading(2, 120, 250, new DateTime(2021, 1, 25)));
            // The 17:00 reading on 31 January is counted in the 600 below, so the end date takes
            // in its whole day.
            DateTime start = new DateTime(2021, 1, 1), end = new DateTime(2021, 1, 31);

            // the report as the module opens it
            var fleetCategory = new AssetCategoryMetadata("Fleet", "Fleet", "Fleet.xml", "GUIFleet.xml");
            List<FleetFuelConsumptionKilometersReportWrapper> rows;
            // The form is only built, not shown, and the rows are read from its DataSource before
            // it is disposed.
            using (var report = new FleetStatusReportForm(fleetCategory, database, true, FleetMeterMeasurementType.Kilometer, start, end))
                rows = (List<FleetFuelConsumptionKilometersReportWrapper>)report.DataSource;
            var perKm = rows.Single(item => item.Fleet.assetID == "TRK-1");
            Assert.Equal(600, perKm.TotalKilometers); // the March reading is after the period
            Assert.Equal(45, perKm.TotalFuelConsumption);
            // 45 of fuel over 600 km gives 45 / 600 × 100 = 7.5 per 100 km. The deviation is 0.5
            // from the expected 8, and 0.5 / 8 = 0.0625.
            Assert.Equal(7.5, perKm.ActualEconomyLtPer100Km.Value, 6);
            Assert.Equal(0.0625, perKm.Deviation.Value, 6);

            // Charged hours read the same meter: 20 hours and 250 of fuel give 12.5 per hour, and
            // the deviation is 2.5 from the expected 10, which is 0.25.
            var perHour = FleetStatusReportHelper.GetReportItems(database, start, end, true, FleetMeterMeasurementType.ChargedHour)
                .Cast<FleetFuelConsumptionChargedHoursReportWrapper>().Single(item => item.Fleet.assetID == "LDR-2");
            Assert.Equal(12.5, perHour.ActualEconomyLtPerHr.Value, 6);
            Assert.Equal(0.25, perHour.Deviation.Value, 6);

            // no distance or no hours: no economy rather than a division by zero
            var fleet = Fleet.Row("uniqueID", 1, "assetID", "TRK-1", "fuelConsumExpectedEconomyMeter", 8.0);
            Assert.Null(new FleetFuelConsumptionKilometersReportWrapper(fleet, Fleet.Row("TotalKilometers", 0.0, "FuelTotalConsumption", 45.0)).ActualEconomyLtPer100Km);
            Assert.Null(new FleetFuelConsumptionChargedHoursReportWrapper(fleet, Fleet.Row("TotalChargedHours", 0.0, "FuelTotalConsumption", 45.0)).Deviation);
        }

        private static IEnumerable<System.Windows.Forms.Control> Controls(System.Windows.Forms.Control parent)
        {
            foreach (System.Windows.Forms.Control child in parent.Controls)
            {
                yield return child;
                foreach (var descendant in Controls(child)) yield return descendant;
            }
        }

        private static string Reading(int unit, int meter, double fuel, DateTime date)
        {
            // Invariant formatting keeps fuel values such as 20.5 written with a point whatever
            // the current culture.
            return string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "INSERT INTO FleetStatus (parentName, parentID, meter, fuelConsumption, date) VALUES ('Fleet', {0}, {1}, {2}, '{3}')", unit, meter, fuel, Fleet.Date(date));
        }

        [Fact]
        public void UtilisationComparesTheMeterWithTheTargetOverTheReportDays()
        {
            // A yearly target of 36500 comes to 100 a day.
            var fleet = Fleet.Row("uniqueID", 1, "assetID", "TRK-1", "targetPaMeter", 36500.0);
            var start = new DateTime(2021, 1, 1);

            var km = new FleetUtilisationKilometersReportWrapper(fleet, Fleet.Row("CurrentKm", 2500.0), start, new DateTime(2021, 1, 30));
            Assert.Equal("TRK-1", km.AssetID);
            // The count includes both end days: 1 to 30 January is 30 days, which gives a target
            // of 3000.
            Assert.Equal(30, km.TotalReportDays);
            Assert.Equal(3000, km.TargetCurrentKm.Value, 6);
            Assert.Equal(2500, km.CurrentKm);

            var hours = new FleetUtilisationChargedHoursReportWrapper(Fleet.Row("assetID", "LDR-2", "targetPaMeter", 1000.0),
                Fleet.Row("CurrentHrs", 150.0), start, start.AddDays(72));
            // 1 January plus 72 days, counting both ends, is 73 days, and 1000 × 73 / 365 = 200.
            Assert.Equal(200, hours.TargetCurrentHours.Value, 6);
            Assert.Equal(150, hours.CurrentChargedHours);

            // an open period has no target to compare with
            Assert.Null(new FleetUtilisationKilometersReportWrapper(fleet, Fleet.Row("CurrentKm", 2500.0), start, null).TargetCurrentKm);
        }

        [Fact]
        public void ReplacementProgramFindsWhenEachUnitIsDueByAgeOrByKilometres()
        {
            var readingsStart = new DateTime(2021, 1, 1);
            // CAR-1 is replaced by time, every 5 years from 2015. TRK-2 is replaced by use at
            // 100000 km, and its readings go from 10000 to 20000 over 100 days. VAN-3 is sold.
            var database = Fleet.Database(Fleet.FleetTable, Fleet.FleetStatusTable,
                "INSERT INTO Fleet (uniqueID, assetID, assetName, invisible, actualDateSold, yearPurchased, replacementDriver, replacementCycleTime, replacementCycleUse, targetPaMeter) VALUES (1, 'CAR-1', 'Sedan', 0, NULL, '2015-01-01 00:00:00', 'Time', 5, NULL, NULL)",
                "INSERT INTO Fleet (uniqueID, assetID, assetName, invisible, actualDateSold, yearPurchased, replacementDriver, replacementCycleTime, replacementCycleUse, targetPaMeter) VALUES (2, 'TRK-2', 'Truck', 0, NULL, '2019-01-01 00:00:00', 'Use', 20, 100000, NULL)",
                "INSERT INTO Fleet (uniqueID, assetID, assetName, invisible, actualDateSold, yearPurchased, replacementDriver, replacementCycleTime, replacementCycleUse, targetPaMeter) VALUES (3, 'VAN-3', 'Van', 0, '2020-05-01 00:00:00', '2010-01-01 00:00:00', 'Time', 5, NULL, NULL)",
                Reading(2, 10000, 0, readingsStart), Reading(2, 20000, 0, readingsStart.AddDays(100)));
            // The register rows are keyed by uniqueID so that each report row can be paired with
            // its own Fleet row.
            var register = Fleet.Query(database, "SELECT * FROM Fleet").Rows.Cast<System.Data.DataRow>().ToDictionary(r => Convert.ToInt32(r["uniqueID"]));

            var report = FleetReplacementProgramReportHelper.GetReportData(database).Rows.Cast<System.Data.DataRow>()
                .Select(row => new FleetReplacementProgramReportItemWrapper(register[Convert.ToInt32(row["uniqueID"])], row, true))
                .ToDictionary(item => item.assetID);

            Assert.Equal(new[] { "CAR-1", "TRK-2" }, report.Keys.OrderBy(k => k)); // the sold van is not in the program
            // Purchased in 2015 with a five-year cycle, CAR-1 is due on 1 January 2020, before 30
            // June 2020.
            Assert.Equal(new DateTime(2020, 1, 1), report["CAR-1"].replacementDate);
            Assert.True(report["CAR-1"].IsDueBy(new DateTime(2020, 6, 30)));

            // 100 km a day from 20000 km: the remaining 80000 km take 800 days
            Assert.Equal(100, report["TRK-2"].MeterPerDay.Value, 6);
            // The date is 900 days after 1 January 2021, which falls in June 2023, so TRK-2 is not
            // due by the end of 2022.
            Assert.Equal(readingsStart.AddDays(100 + 800), report["TRK-2"].replacementDate.Value.Date);
            Assert.False(report["TRK-2"].IsDueBy(new DateTime(2022, 12, 31)));

            var single = FleetReplacementProgramReportHelper.GetReportDataByFleetUniqueID(1, database);
            Assert.Equal("CAR-1", single["assetID"]);
            // A sold unit has no replacement program row, so the lookup gives null.
            Assert.Null(FleetReplacementProgramReportHelper.GetReportDataByFleetUniqueID(3, database));
        }

        [Fact]
        public void ReplacementApprovedListsTheUnitsWhoseReplacementIsApproved()
        {
            // Only CAR-1 is both approved and visible. TRK-2 is not approved, VAN-3's approval is
            // NULL, and UTE-4 is invisible.
            var database = Fleet.Database(Fleet.FleetTable,
                "INSERT INTO Fleet (uniqueID, assetID, replacementApproved, replacementBud, estTradein, proposeddateSold) VALUES (1, 'CAR-1', 1, 30000, 5000, '2022-03-01 00:00:00')",
                "INSERT INTO Fleet (uniqueID, assetID, replacementApproved) VALUES (2, 'TRK-2', 0)",
                "INSERT INTO Fleet (uniqueID, assetID, replacementApproved) VALUES (3, 'VAN-3', NULL)",
                "INSERT INTO Fleet (uniqueID, assetID, replacementApproved, invisible) VALUES (4, 'UTE-4', 1, 1)");
            var controller = new FleetReplacementApprovedController(null, new AssetCategoryMetadata("Fleet", "Fleet", "Fleet.xml", "GUIFleet.xml"), database);

            var approved = controller.GetReplacementApprovedData().ToList();
            Assert.Equal(new[] { "CAR-1" }, approved.Select(unit => unit.assetID));
            Assert.Equal(30000, approved[0].replacementBud);
            Assert.Equal(5000, approved[0].estTradein);
            Assert.Equal(new DateTime(2022, 3, 1), approved[0].proposeddateSold);

            using (var form = controller.GetReportForm())
            {
                // The form is shown so that its grid and columns are built before they are
                // checked.
                form.Show();
                var grid = Controls(form).OfType<DevExpress.XtraGrid.GridControl>().Single();
                Assert.Equal(new[] { "CAR-1" }, ((IEnumerable<FleetReplacementApprovedReportWrapper>)grid.DataSource).Select(unit => unit.assetID));
                // the common fleet columns join the report's own when it opens
                Assert.NotNull(((DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView).Columns.ColumnByFieldName("make"));
            }
        }

        [Fact]
        public void WholeOfLifeCostAddsTheAnnualCostsOverTheUsefulLife()
        {
            // The static financial year helpers are set to an open period that started ten days
            // ago.
            Fleet.OpenFinancialYear(DateTime.Today.AddDays(-10));
            var item = new FleetWholeOfLifeCostReportItemWrapper(Fleet.Row("uniqueID", 1, "assetID", "TRK-1",
                "replacementBud", 20000.0, "UL", 10.0, "DailyDep", 5.0, "annualEscalationCost", 100.0));
            item.Parameters = new ReportParameters
            {
                AnnualInvestmentReturn = 0.04, TotalFleetValue = 100000, TotalCoporateOverhead = 5000, CorporateLoan = 10000
            };

            // A daily depreciation of 5 over 365 days gives 1825, and 0.04 of the 20000 budget
            // gives 800.
            Assert.Equal(1825, item.AnnualDep, 6);
            Assert.Equal(800, item.AnnualReturnOfInvestment, 6);
            Assert.Equal(1000, item.CorporateOverhead, 6);
            Assert.Equal(2000, item.DebtRedemption, 6);
            Assert.Equal(1000, item.AdminOverhead, 6);
            Assert.Equal(1825 + 100 + 800 + 2000 + 1000 + 1000, item.WholeOfLifeCostAnnual, 6);
            // The annual total of 6725 over a useful life of 10 years gives 67250.
            Assert.Equal(67250, item.WholeOfLifeCost, 6);
        }

        [Fact]
        public void ActivityBasedCostingPairsEachUnitWithItsLedgerExpensesByAssetId()
        {
            var fleet = new DataTable("Fleet");
            fleet.Columns.Add("uniqueID", typeof(int));
            fleet.Columns.Add("assetID", typeof(string));
            fleet.Rows.Add(1, "TRK-1");
            fleet.Rows.Add(2, "TRK-2");
            var expenses = new DataTable("Activity Based Costing");
            expenses.Columns.Add("assetid", typeof(string));
            expenses.Columns.Add("accountid", typeof(int));
            expenses.Columns.Add("description", typeof(string));
            expenses.Columns.Add("expense", typeof(double));
            expenses.Rows.Add("TRK-1", 10, "Tyres", 450.0);
            expenses.Rows.Add("TRK-3", 10, "Tyres", 90.0);
            expenses.Rows.Add("TRK-1", 35, "Engine", 1200.0);
            expenses.Rows.Add(null, 40, "Unallocated", 75.0);

            // Expenses are kept only where their assetid matches a fleet assetID, so the TRK-3 row
            // and the row with a null asset ID are dropped. A null expense table gives no rows.
            var rows = FleetActivityBasedCostingReportPresenter.GetReportData(fleet, expenses);
            Assert.Equal(new[] { "TRK-1|10|Tyres|450", "TRK-1|35|Engine|1200" },
                rows.Select(row => string.Join("|", row.AssetID, row.AccountId, row.CostDescription, row.Expense)));
            Assert.Empty(FleetActivityBasedCostingReportPresenter.GetReportData(fleet, null));
        }
    }
}
