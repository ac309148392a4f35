/*
 * Shows the ESC monthly indicators and lets the user drill into them. The form lists the
 * sub-reports from a new MonthlyReport. Load passes the posting year and period range to the
 * chosen sub-report and shows the result in the grid. A double-click sends the focused figure's
 * Details back to the same sub-report's ShowDetails, along with the services the form holds.
 * DrilldownGrid builds the plain grid that both drill-down forms use for those details.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Data.Database;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using MyData.Components.GIS;
using MyData.Components.Search;
using MyData.Components.Services;

namespace MyData.MyWork.Reports.ESC
{
    /// <summary>
    /// The ESC monthly performance indicators: a sub-report, a posting year and a range of
    /// periods (1 = July … 12 = June) give one row an indicator, split and month; a double-click
    /// on a row opens the requests or work items behind its figure.
    /// </summary>
    public class MonthlyReportForm : XtraForm
    {
        /// <summary>
        /// The five services are only stored here and handed to ShowDetails.
        /// </summary>
        private readonly IAssetRegisterService _assetRegisterService;
        private readonly IAssetSearchService _assetSearchService;
        private readonly GisProductLocator _gisProductLocator;
        private readonly IDatabaseService _databaseService;
        private readonly IVariableManagerService _variableManagerService;
        private readonly ComboBoxEdit subReportComboBox = new ComboBoxEdit { Dock = DockStyle.Left, Width = 300 };
        private readonly SpinEdit postingYearEdit = new SpinEdit { Dock = DockStyle.Left, Width = 70 };
        private readonly SpinEdit startPeriodEdit = new SpinEdit { Dock = DockStyle.Left, Width = 50 };
        private readonly SpinEdit endPeriodEdit = new SpinEdit { Dock = DockStyle.Left, Width = 50 };
        private readonly SimpleButton loadButton = new SimpleButton { Text = "Load", Dock = DockStyle.Left };
        private readonly GridControl gridControl = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView = new GridView();

        public MonthlyReportForm(IAssetRegisterService assetRegisterService, IAssetSearchService assetSearchService,
            GisProductLocator gisProductLocator, IDatabaseService databaseService, IVariableManagerService variableManagerService)
        {
            _assetRegisterService = assetRegisterService;
            _assetSearchService = assetSearchService;
            _gisProductLocator = gisProductLocator;
            _databaseService = databaseService;
            _variableManagerService = variableManagerService;

            Text = "ESC Monthly Report";
            ClientSize = new System.Drawing.Size(900, 600);
            gridControl.MainView = gridView;
            gridView.GridControl = gridControl;
            var top = new Panel { Dock = DockStyle.Top, Height = 26 };
            // Dock Left places controls from the back of this array forward, so the combo ends up
            // leftmost and Load rightmost.
            top.Controls.AddRange(new Control[] { loadButton, endPeriodEdit, startPeriodEdit, postingYearEdit, subReportComboBox });
            Controls.Add(gridControl);
            Controls.Add(top);

            foreach (var subReport in new MonthlyReport().SubReports) subReportComboBox.Properties.Items.Add(subReport);
            // With no sub-reports nothing is selected, so SubReport stays null and Load yields an
            // empty grid.
            if (subReportComboBox.Properties.Items.Count > 0) subReportComboBox.SelectedIndex = 0;
            // The posting year runs July to June and is named by the year it ends in. A day in
            // August of year Y gives Y + 1, and a day in March gives Y.
            postingYearEdit.EditValue = DateTime.Today.Month >= 7 ? DateTime.Today.Year + 1 : DateTime.Today.Year;
            // Periods 1 to 12 cover the whole posting year by default.
            startPeriodEdit.EditValue = 1;
            endPeriodEdit.EditValue = 12;
            loadButton.Click += (s, e) => LoadReport();
            gridView.DoubleClick += (s, e) => ShowFocusedDetails();
        }

        /// <summary>
        /// This is null when nothing in the combo is selected.
        /// </summary>
        private MonthlySubReport SubReport { get { return subReportComboBox.SelectedItem as MonthlySubReport; } }

        /// <summary>
        /// The method returns the raw values as well as showing them, so callers inside the
        /// assembly can use the data without the grid.
        /// </summary>
        internal IList<MonthlyPerformanceIndicatorValue> LoadReport()
        {
            var values = SubReport == null
                ? new List<MonthlyPerformanceIndicatorValue>()
                : SubReport.LoadData(Convert.ToInt32(postingYearEdit.EditValue), Convert.ToInt32(startPeriodEdit.EditValue), Convert.ToInt32(endPeriodEdit.EditValue)).ToList();
            // Each row is an anonymous projection. Month is null when MonthInfo is missing,
            // otherwise for example "Jul 2023". Indicator carries the source value for drill-down.
            gridControl.DataSource = values.Select(v => new { v.IndicatorName, v.Split, Month = v.MonthInfo == null ? null : v.MonthInfo.NameShort + " " + v.MonthInfo.Year, v.Value, Indicator = v }).ToList();
            return values;
        }

        private void ShowFocusedDetails()
        {
            var row = gridView.GetFocusedRow();
            if (row == null || SubReport == null) return;
            // The row is an anonymous type, so the value is read by reflection. Renaming Indicator
            // in the projection above breaks this only at run time.
            var value = (MonthlyPerformanceIndicatorValue)row.GetType().GetProperty("Indicator").GetValue(row, null);
            // The sub-report decides which drill-down form to open for the details.
            SubReport.ShowDetails(_assetRegisterService, _assetSearchService, _gisProductLocator, value.Details, _databaseService, _variableManagerService);
        }
    }

    /// <summary>The work items behind a monthly figure.</summary>
    public class DrilldownWorkItemForm : XtraForm
    {
        /// <summary>
        /// This form shows only the given details, in a grid of its own.
        /// </summary>
        public DrilldownWorkItemForm(IAssetRegisterService assetRegisterService, IAssetSearchService assetSearchService, GisProductLocator gisProductLocator,
            IDatabaseService databaseService, IVariableManagerService variableManagerService, IEnumerable<object> details)
        {
            Text = "Work Items";
            ClientSize = new System.Drawing.Size(800, 500);
            Controls.Add(DrilldownGrid.Create(details));
        }
    }

    /// <summary>The customer requests behind a monthly figure.</summary>
    public class DrilldownCustomerRequestForm : XtraForm
    {
        /// <summary>
        /// The detail objects come before the database and variable services here, unlike in
        /// DrilldownWorkItemForm, so callers must match each order.
        /// </summary>
        public DrilldownCustomerRequestForm(IAssetRegisterService assetRegisterService, IAssetSearchService assetSearchService, GisProductLocator gisProductLocator,
            IEnumerable<object> details, IDatabaseService databaseService, IVariableManagerService variableManagerService)
        {
            Text = "Customer Requests";
            ClientSize = new System.Drawing.Size(800, 500);
            Controls.Add(DrilldownGrid.Create(details));
        }
    }

    /// <summary>
    /// Builds the detail grid that both drill-down forms fill their window with.
    /// </summary>
    internal static class DrilldownGrid
    {
        internal static GridControl Create(IEnumerable<object> details)
        {
            var grid = new GridControl { Dock = DockStyle.Fill };
            var view = new GridView();
            grid.MainView = view;
            // The grid and its view must point at each other before the data is bound.
            view.GridControl = grid;
            // The details are enumerated once into a list, so the grid holds a fixed snapshot.
            grid.DataSource = details.ToList();
            return grid;
        }
    }
}
