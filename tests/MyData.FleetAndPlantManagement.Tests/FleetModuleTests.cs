/*
 * Tests the fleet and plant module end to end. FleetAndPlantManager is built over a SQLite
 * database and checked for its metadata, its report list, its navigation group and a reports menu
 * whose item opens a report form. The PM overdue split is checked at three dates. The open-tickets
 * chart is loaded from an XPO in-memory store that replaces XpoDefault's static data layer, which
 * is cleared in finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraCharts;
using DevExpress.XtraNavBar;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Component;
using MyData.Components.Services;
using MyData.FleetAndPlantManagement.Charts;
using MyData.FleetAndPlantManagement.Controls;
using MyData.FleetAndPlantManagement.Modules;
using MyData.FleetAndPlantManagement.Modules.PreventativeMaintenance;
using MyData.FleetAndPlantManagement.Reports;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Modules.PreventativeMaintenance.Entity.Xpo;
using Xunit;

namespace MyData.FleetAndPlantManagement.Tests
{
    public class FleetModuleTests
    {
        [Fact]
        public void TheModuleServesTheFleetCategoryAndOpensItsReports()
        {
            var database = Fleet.Database(Fleet.FleetTable, Fleet.FleetStatusTable,
                "INSERT INTO Fleet (uniqueID, assetID, fuelConsumExpectedEconomyMeter) VALUES (1, 'TRK-1', 8)");
            using (var mainWindow = new Form { IsMdiContainer = true })
            {
                // The null arguments are the manager's other services, which these checks do not
                // reach.
                var manager = new FleetAndPlantManager(mainWindow, new AssetRegisterService(new FleetIndex()), null, null, null, null, null, null, database);
                Assert.Equal("Fleet", manager.MetaData.Identifier);
                Assert.IsType<WorkTicketActionsReportController>(manager.ReportList["WorkActivityAction"]);
                Assert.IsType<FleetAssetInfoContainterUserControl>(manager.GetAssetInfoContainerUserControl());

                var navBar = new NavBarControl();
                manager.RegisterMainNavPane(navBar);
                // The module's group is expected to be the last one in the navigation bar after
                // registration.
                Assert.Equal("Fleet And Plant", navBar.Groups.Cast<NavBarGroup>().Last().Caption);

                var reportsMenu = new ToolStripMenuItem("Reports");
                manager.RegisterReports(reportsMenu);
                // The module's submenu is the first item under Reports, and its items are the
                // fleet reports.
                var fleetReports = ((ToolStripMenuItem)reportsMenu.DropDownItems[0]).DropDownItems.Cast<ToolStripItem>().ToList();
                Assert.Contains("Replacement Program", fleetReports.Select(item => item.Text));

                // The main window is shown before the click, so the report form opens over a
                // visible main window.
                mainWindow.Show();
                fleetReports.Single(item => item.Text == "Fuel Consumption (Kilometres)").PerformClick();
                // Single also checks that the click opened exactly one status report form.
                var report = Application.OpenForms.OfType<FleetStatusReportForm>().Single();
                Assert.Equal("Fuel Consumption (Kilometres)", report.Text);
                report.Close();
            }
        }

        [Fact]
        public void AFleetPmFallsOverdueAtItsMeterOrItsDayInterval()
        {
            var database = Fleet.Database(Fleet.FleetStatusTable,
                "INSERT INTO FleetStatus (parentName, parentID, meter, date) VALUES ('Fleet', 1, 10000, '2021-01-01 00:00:00')",
                "INSERT INTO FleetStatus (parentName, parentID, meter, date) VALUES ('Fleet', 1, 12000, '2021-02-10 00:00:00')");
            // The PM is due every 5000 on the meter or every 180 days. It was last done at 10000
            // on 1 January 2021.
            var program = new PreventativeMaintenanceProgram(new UnitOfWork()) { Name = "A Service", MeterInterval = 5000, DaysInterval = 180 };
            var pmItem = program.AddNewPMItem("Fleet", 1);
            pmItem.MeterLastDone = 10000;
            pmItem.DateLastDone = new DateTime(2021, 1, 1);
            var truck = new FleetAsset(Fleet.Row("uniqueID", 1, "assetID", "TRK-1"));
            // The max meter reading for unit 1, 12000, is passed in.
            var item = new PreventativeMaintenanceFleetItemWrapper(pmItem, truck, database, FleetStatusHelper.GetMaxMeterByFleetID(database, 1));

            // 50 km a day from 12000 on 10 February: 15000 is passed by 20 April, the day interval (30 June) is not
            var overdue = new List<PMItemSplitViewFleetWrapper>();
            // On 20 April only the meter is due, so a single meter wrapper is added, due at 10000
            // + 5000.
            PreventativeMaintenanceHelper.AddPreventativeMaintenanceOverdueFleetItemWrapperItem(overdue, item, new DateTime(2021, 4, 20));
            Assert.Equal(PMItemSplitViewFleetWrapper.MeasureType.Meter, overdue.Single().MeasureTypeType);
            Assert.Equal(15000, overdue.Single().MeterDueValue);
            Assert.Equal("TRK-1", overdue.Single().FleetAsset.AssetID);

            overdue.Clear();
            // On 1 July both limits have passed, so two wrappers are added: the day one, due 1
            // January + 180 days = 30 June, is paired with the meter one.
            PreventativeMaintenanceHelper.AddPreventativeMaintenanceOverdueFleetItemWrapperItem(overdue, item, new DateTime(2021, 7, 1));
            Assert.Equal(2, overdue.Count);
            Assert.Equal(new DateTime(2021, 6, 30), overdue[1].DayDueValue);
            Assert.Same(overdue[0], overdue[1].SplitViewWrapperPair);

            overdue.Clear();
            // On 1 March the projected meter is 12000 + 19 × 50 = 12950, short of 15000, and the
            // day limit has not come, so nothing is added.
            PreventativeMaintenanceHelper.AddPreventativeMaintenanceOverdueFleetItemWrapperItem(overdue, item, new DateTime(2021, 3, 1));
            Assert.Empty(overdue);
        }

        [Fact]
        public void OpenTicketsChartCountsEachTicketUnderTheBarOfItsAge()
        {
            // The default session is cleared so that new units of work bind to the data layer set
            // next.
            XpoDefault.Session = null;
            // A unique store name gives an empty store each run, and the schema is created on
            // first use.
            XpoDefault.DataLayer = XpoDefault.GetDataLayer("XpoProvider=InMemoryDataStore;Data Source=" + Guid.NewGuid().ToString("N"),
                DevExpress.Xpo.DB.AutoCreateOption.DatabaseAndSchema);
            try
            {
                // open tickets created 2 hours, 30 hours and 3 days ago
                using (var unitOfWork = new UnitOfWork())
                {
                    // Tickets 2, 30 and 72 hours old fall one into each of the chart's three age
                    // bars.
                    foreach (double hours in new[] { 2.0, 30.0, 72.0 })
                        new WorkOrder(unitOfWork).TimeOfCreate = DateTime.Now.AddHours(-hours);
                    unitOfWork.CommitChanges();
                }
                using (var chart = new OpenTicketsTimeBasedChartUserControl())
                {
                    chart.LoadData();
                    var series = chart.Controls.OfType<ChartControl>().Single().Series;
                    Assert.Equal(new[] { "24 hrs", "48 hrs", "> 48hrs" }, series.Select(s => s.Name));
                    // Each series has one point, the count of tickets in that bar.
                    Assert.Equal(new[] { 1.0, 1.0, 1.0 }, series.Select(s => s.Points.Single().Values[0]));
                }
            }
            finally
            {
                // Resetting the data layer keeps later tests from using this store.
                XpoDefault.DataLayer = null;
            }
        }

        private class FleetIndex : IAssetIndexParser
        {
            public IDictionary<string, IAssetCategoryMetadata> GenerateAssetDictionary()
            {
                // Indexes a single Fleet category, whose identifier the manager reports as its
                // own.
                return new Dictionary<string, IAssetCategoryMetadata> { { "Fleet", new AssetCategoryMetadata("Fleet", "Fleet", "Fleet.xml", "GUIFleet.xml") } };
            }
        }
    }
}
