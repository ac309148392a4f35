/*
 * Exercises the sustainability module through its screens. Energy records are entered through the
 * record form or saved directly, then read back through an asset's energy tab, the raw data list,
 * the NGER report list and the nav pane. Helpers find controls by type and name in the shown
 * forms.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Common.Sustainability;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using MyData.Components.Services;
using MyData.SustainabilityModule.Controls;
using MyData.SustainabilityModule.Controls.EnergyActivityRawData;
using MyData.SustainabilityModule.Entity;
using MyData.SustainabilityModule.Entity.XPO;
using MyData.SustainabilityModule.Modules;
using MyData.Tests;
using Xunit;
using static MyData.SustainabilityModule.Tests.Module;

namespace MyData.SustainabilityModule.Tests
{
    public class SustainabilityTests
    {
        /// <summary>
        /// Runs once per test, because xUnit builds a new instance for each, so every test gets a
        /// new database and sees no other test's records.
        /// </summary>
        private readonly IAssetRegisterService register = Register();

        /// <summary>
        /// Saves one electricity record in its own session and returns it bound to that session; a
        /// null category and asset give a record with no asset.
        /// </summary>
        private EnergyActivityDataRawXPO Record(string category, int? pipe, DateTime date, double amount = 10)
        {
            var uow = new UnitOfWork();
            var record = new EnergyActivityDataRawXPO(uow) { AssetCategory = category, AssetUniqueID = pipe, ActivityDate = date, Amount = amount };
            record.EnergyActivity = EnergyActivityDictionary.Electricity;
            uow.CommitChanges();
            return record;
        }

        private static GridView View(Control screen)
        {
            // The first grid found in the screen's tree, searched depth first, with its main view
            // cast to GridView.
            return (GridView)Find<GridControl>(screen).MainView;
        }

        /// <summary>The record form as the energy tab's Add opens it, the asset filled in.</summary>
        private EnergyActivityRawDataForm Form(EnergyActivityDataRawXPO record)
        {
            var form = new EnergyActivityRawDataForm(register, null, null, record);
            // Shown so the form is visible while the test fills and submits it.
            form.Show();
            return form;
        }

        [Fact]
        public void RawEnergyRecordsEnteredForAnAssetAreListedOnItsEnergyTab()
        {
            Manager(register);
            var uow = new UnitOfWork();
            var record = new EnergyActivityDataRawXPO(uow) { AssetCategory = "Pipe", AssetUniqueID = 1 };
            var form = Form(record);
            // The editors are filled as a user would; OK closes the form with DialogResult.OK, and
            // the record is committed with the session it was made in.
            Find<ComboBoxEdit>(form, "energyActivityComboBoxEdit").EditValue = EnergyActivityDictionary.Diesel;
            Find<ComboBoxEdit>(form, "unitComboBoxEdit").EditValue = MeasurementUnit.L;
            Find<SpinEdit>(form, "amountSpinEdit").Value = 120;
            Find<DateEdit>(form, "activityDateEdit").DateTime = new DateTime(2024, 3, 1);
            Find<SimpleButton>(form, "okButton").PerformClick();
            Assert.Equal(DialogResult.OK, form.DialogResult);
            uow.CommitChanges();
            // A second record for the other pipe must not appear on pipe 1's tab.
            Record("Pipe", 2, new DateTime(2024, 3, 1));

            var presenter = new AssetRegisterUserControlPresenter(register, null, null);
            var tab = presenter.CreateControl(null);
            presenter.RefreshData("Pipe", 1);

            var view = View(tab);
            // Only pipe 1's record is listed. Its asset ID and facility come from the Pipe table's
            // assetID and zone columns, and its category label comes from the Pipes display name.
            Assert.Equal(1, view.RowCount);
            var listed = (EnergyActivityDataRawXPO)view.GetRow(0);
            Assert.Equal("P-1", listed.AssetID);
            Assert.Equal("North", listed.Facility);
            Assert.Equal("Pipes", listed.AssetCategoryLabel);
            Assert.Same(EnergyActivityDictionary.Diesel, listed.EnergyActivity);
            Assert.Equal(MeasurementUnit.L, listed.Unit);
            Assert.Equal(120, listed.Amount);
        }

        [Fact]
        public void ARecordTakesOneOfItsActivitysUnitsAndReadsTheActivityBackFromWhatIsStored()
        {
            var uow = new UnitOfWork();
            var form = Form(new EnergyActivityDataRawXPO(uow));
            var activity = Find<ComboBoxEdit>(form, "energyActivityComboBoxEdit");
            var unit = Find<ComboBoxEdit>(form, "unitComboBoxEdit");
            activity.EditValue = EnergyActivityDictionary.Electricity;
            // Electricity offers one unit. Switching the activity replaces the unit list with the
            // gas units and selects the first, which the test then changes to m3.
            Assert.Equal(new object[] { MeasurementUnit.kWh }, unit.Properties.Items.Cast<object>());
            activity.EditValue = EnergyActivityDictionary.NaturalGasNonTransport;
            Assert.Equal(new object[] { MeasurementUnit.GJ, MeasurementUnit.m3, MeasurementUnit.MJ }, unit.Properties.Items.Cast<object>());
            Assert.Equal(MeasurementUnit.GJ, unit.EditValue);
            unit.EditValue = MeasurementUnit.m3;
            Find<SpinEdit>(form, "amountSpinEdit").Value = 2500;
            Find<SimpleButton>(form, "okButton").PerformClick();
            uow.CommitChanges();

            // Read back from a fresh session, the stored record's activity is the same dictionary
            // object that was chosen.
            var stored = SustainabilityEntityManagerXpo.CombinationEntityManager.GetObjects<IEnergyActivityDataRaw>(new UnitOfWork()).Single();
            Assert.Same(EnergyActivityDictionary.NaturalGasNonTransport, stored.EnergyActivity);
            Assert.Equal(MeasurementUnit.m3, stored.Unit);
            Assert.Equal(2500, stored.Amount);
        }

        [Fact]
        public void ARecordWithoutAnActivityIsNotAccepted()
        {
            var record = new EnergyActivityDataRawXPO(new UnitOfWork());
            var form = Form(record);
            // With no activity chosen, OK shows one message about the empty value and leaves the
            // form open with no result, so the test closes it by hand.
            var shown = MessageBoxes.Capture(() => Find<SimpleButton>(form, "okButton").PerformClick());
            Assert.Contains("Can not be null", shown.Single().Value);
            Assert.Equal(DialogResult.None, form.DialogResult);
            Assert.True(form.Visible);
            form.Close();
        }

        [Fact]
        public void AnNgerReportHoldsTheRawRecordsOfItsPeriodBothDaysIncluded()
        {
            // Four records around the period. The evening before its first day and the day after
            // its last are left out, while its first day and an afternoon on its last day are
            // kept, so the end date covers the whole day.
            Record(null, null, new DateTime(2023, 6, 30, 23, 0, 0));
            Record(null, null, new DateTime(2023, 7, 1));
            Record(null, null, new DateTime(2024, 6, 30, 15, 0, 0));
            Record(null, null, new DateTime(2024, 7, 1));
            var uow = new UnitOfWork();
            var report = new EnergyUsageReportXPO(uow) { ReportName = "NGER 2023-24" };
            EnergyUsageReportGridControl.AddRawDataOfPeriod(report, new DateTime(2023, 7, 1), new DateTime(2024, 6, 30));
            uow.CommitChanges();

            var screen = new NGERReportListUserControl(register, null, null);
            // The list is loaded from the database, so the report appears only after the commit
            // above.
            screen.RefreshModule();

            var view = View(screen);
            Assert.Equal(1, view.RowCount);
            var listed = (EnergyUsageReportXPO)view.GetRow(0);
            Assert.Equal("NGER 2023-24", listed.ReportName);
            Assert.Equal(new[] { new DateTime(2023, 7, 1), new DateTime(2024, 6, 30, 15, 0, 0) },
                listed.RawDataCollection.Select(r => r.ActivityDate).OrderBy(d => d));
        }

        [Fact]
        public void AReportLinksOnlyStoredRecordsAndRemovesOnlyItsOwn()
        {
            var uow = new UnitOfWork();
            var report = new EnergyUsageReportXPO(uow) { ReportName = "r" };
            // A record never committed is not linked, so the collection stays empty.
            report.AddRawData(new EnergyActivityDataRawXPO(uow));
            Assert.Empty(report.RawDataCollection);

            // The stored record is fetched into the report's session; removing it before it is
            // linked throws ArgumentOutOfRangeException.
            var other = uow.GetObjectByKey<EnergyActivityDataRawXPO>(Record(null, null, DateTime.Today).Oid);
            Assert.Throws<ArgumentOutOfRangeException>(() => report.RemoveRawData(other));
            report.AddRawData(other);
            Assert.Single(report.RawDataCollection);
        }

        [Fact]
        public void SavedObjectsAreNumberedOnePerTable()
        {
            // Each table counts from 1 on its own: the second record gets 2 while the first report
            // still gets 1.
            Assert.Equal(1, Record(null, null, DateTime.Today).ID);
            Assert.Equal(2, Record(null, null, DateTime.Today).ID);
            var uow = new UnitOfWork();
            var report = new EnergyUsageReportXPO(uow) { ReportName = "r" };
            uow.CommitChanges();
            Assert.Equal(1, report.ID);
        }

        [Fact]
        public void TheRawDataScreenListsRecordsOfKnownCategoriesAndThoseWithoutAnAsset()
        {
            Manager(register);
            Record("Pipe", 1, DateTime.Today);
            Record(null, null, DateTime.Today);
            // Gone is not a category of the register, so this record is left out of the list and
            // reads N/A for its label and asset ID.
            var gone = Record("Gone", 7, DateTime.Today);

            var screen = new RawDataListUserControl(register, null, null);
            screen.RefreshModule();

            var listed = Enumerable.Range(0, View(screen).RowCount).Select(i => (EnergyActivityDataRawXPO)View(screen).GetRow(i)).ToList();
            // Sorting on id == null puts the record with no asset after P-1, since false sorts
            // before true.
            Assert.Equal(new[] { "P-1", null }, listed.Select(r => r.AssetID).OrderBy(id => id == null));
            Assert.Equal("N/A", gone.AssetCategoryLabel);
            Assert.Equal("N/A", gone.AssetID);
        }

        [Fact]
        public void TheNavPaneOpensTheRawDataScreenAndTheNgerReports()
        {
            var manager = Manager(register);
            var navBar = new NavBarControl { Dock = DockStyle.Fill, PaintStyleKind = NavBarViewKind.NavigationPane };
            var window = new Form();
            window.Controls.Add(navBar);
            window.Show();
            navBar.Groups.Add(new NavBarGroup("Assets"));
            // The manager adds a Sustainability group that holds its buttons in a control
            // container; activating that group shows the main form on the raw data list.
            manager.RegisterMainNavPane(navBar);

            var group = navBar.Groups.Single(g => g.Caption == "Sustainability");
            Assert.Equal(NavBarGroupStyle.ControlContainer, group.GroupStyle);
            navBar.ActiveGroup = group;
            var mainForm = Application.OpenForms.OfType<SustainabilityMainForm>().Single(f => f.Visible);
            Assert.True(Find<RawDataListUserControl>(mainForm).Visible);

            // Each button switches the main form to its own screen and hides the other.
            Find<SimpleButton>(group.ControlContainer, "NGERReportButton").PerformClick();
            Assert.True(Find<NGERReportListUserControl>(mainForm).Visible);
            Assert.False(Find<RawDataListUserControl>(mainForm).Visible);

            mainForm.Close();
            Assert.False(mainForm.Visible);
            // The closed main form is only hidden, and the raw data button shows the same form
            // again.
            Find<SimpleButton>(group.ControlContainer, "RawDataCollectionButton").PerformClick();
            Assert.True(mainForm.Visible);
            window.Close();
        }

        [Fact]
        public void TheModuleNeedsTheAssetRegister()
        {
            // Without an asset register, the constructor throws NullReferenceException with its
            // own message.
            var e = Assert.Throws<NullReferenceException>(() => new SustainabilityManager(null, null, null, null, null));
            Assert.Equal("Asset register service is not initialized in Sustainability module", e.Message);
        }
    }
}
