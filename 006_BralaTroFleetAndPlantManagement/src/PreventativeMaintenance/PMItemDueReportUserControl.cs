/*
 * Shows the PM items due by a chosen date in a read-only grid, with a button that opens the
 * selected unit's asset record. The constructor only builds the controls, and nothing loads until
 * the host calls Initialize. Initialize wires the button, builds the view over the shared binding
 * source and grid, hands the view to a new presenter, restores the saved layout and runs the first
 * refresh. Later refreshes come from the Refresh button, using the date in the editor.
 */
using System;
using System.Windows.Forms;
using Cysalix.Data.Database;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Layout;
using MyData.Components.Services;
using MyData.FleetAndPlantManagement.Controls;
using MyData.FleetAndPlantManagement.Modules.PreventativeMaintenance.Views;

namespace MyData.FleetAndPlantManagement.PreventativeMaintenance
{
    /// <summary>
    /// The fleet units' PM items overdue on a date (PreventativeMaintenanceOverdueReportView through
    /// PMItemDueReportPresenter), one row for the meter side and one for the day side of an item.
    /// </summary>
    public class PMItemDueReportUserControl : XtraUserControl
    {
        private readonly ViewLayoutManager viewLayoutManager = new ViewLayoutManager();
        private readonly BindingSource bindingSource = new BindingSource();
        private readonly DateEdit reportDateEdit;
        private readonly GridControl reportGridControl;
        private readonly GridView reportGridView;
        private readonly GoToAssetButton goToAssetButton;
        private PMItemDueReportPresenter presenter;

        public PMItemDueReportUserControl()
        {
            reportDateEdit = new DateEdit { DateTime = DateTime.Today, Name = "reportDateEdit" };
            var refreshButton = new SimpleButton { Text = "Refresh", Name = "refreshButton" };
            refreshButton.Click += (sender, e) => RefreshReport();
            reportGridView = new GridView { Name = "reportGridView" };
            reportGridControl = new GridControl { Dock = DockStyle.Fill, Name = "reportGridControl", MainView = reportGridView, DataSource = bindingSource };
            reportGridView.OptionsBehavior.Editable = false;
            // Columns are bound by field name, including the nested FleetAsset.AssetID. The
            // caption drops the FleetAsset. prefix, so that column is headed AssetID while the
            // other columns keep their field names.
            foreach (var fieldName in new[] { "FleetAsset.AssetID", "PMProgramName", "Type", "LastDone", "CurrentValue", "ValueOfToday", "DayDueValue", "MeterDueValue", "CurrentWorkTicket" })
                reportGridView.Columns.Add(new GridColumn { FieldName = fieldName, Caption = fieldName.Replace("FleetAsset.", string.Empty), Visible = true });
            // The button is given the grid and its AssetID column here; its navigation service and
            // category arrive only in Initialize.
            goToAssetButton = new GoToAssetButton(reportGridControl)
            {
                Text = "Go To Asset", Name = "goToAssetButton", AssetIDColumn = reportGridView.Columns.ColumnByFieldName("FleetAsset.AssetID")
            };
            var top = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            top.Controls.AddRange(new Control[] { new Label { Text = "Overdue on", AutoSize = true }, reportDateEdit, refreshButton, goToAssetButton });
            // The grid is added before the top panel because WinForms docks later-added controls
            // first: the panel takes its strip at the top and the grid fills what is left.
            Controls.Add(reportGridControl);
            Controls.Add(top);
        }

        public void Initialize(IAssetCategoryMetadata metadata, IAssetNavigationService assetNavigationService, IDatabaseService databaseService)
        {
            goToAssetButton.AssetNavigationService = assetNavigationService;
            goToAssetButton.AssetCategory = metadata.Identifier;
            var view = new PreventativeMaintenanceOverdueReportView(metadata, databaseService, bindingSource, reportGridControl, this);
            // The view is pointed at the category before the presenter is made from it.
            view.AssignAsset(metadata.Identifier);
            presenter = new PMItemDueReportPresenter(view, databaseService);
            // The saved layout is loaded after the columns exist and before the first refresh
            // fills them.
            viewLayoutManager.LoadLayout(reportGridView, this, ParentForm);
            RefreshReport();
        }

        public void SaveGridViewLayout()
        {
            viewLayoutManager.SaveLayout(reportGridView, this, ParentForm);
        }

        private void RefreshReport()
        {
            // Before Initialize there is no presenter, so the button does nothing.
            if (presenter != null) presenter.Refresh(reportDateEdit.DateTime);
        }
    }
}
