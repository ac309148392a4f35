/*
 * Hosts a fleet unit's summary figures and a read-only parts grid, and hands itself to the host
 * through IAssetAggregateInfoContainer. Initialize must run before AssignAsset, because
 * AssignAsset passes the stored database service to the data wrapper it builds. LinkedWorkOrderID
 * must also be set before AssignAsset to reach that wrapper. After loading, RefreshFigures
 * rebuilds the caption/value panel, binds the parts grid to PartsList and enables Update Status
 * only when data exists. Update Status asks the wrapper to recompute its figures and then redraws
 * them.
 */
using System;
using System.Windows.Forms;
using Cysalix.Data.Database;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using MyData.Components.Layout;
using MyData.Components.Services;
using MyData.FleetAndPlantManagement.Controls;

namespace MyData.FleetAndPlantManagement.Views
{
    /// <summary>
    /// A fleet unit's figures beside its work ticket and in its asset form: meter, outstanding work
    /// tickets and PM services, the next services due, the replacement and warranty dates and the
    /// parts its open services need (FleetAggregateInfoDataWrapper).
    /// </summary>
    public class FleetAggregateInfoContainerUserControl : XtraUserControl, IAssetAggregateInfoContainer
    {
        private readonly TableLayoutPanel figuresPanel;
        private readonly GridControl partsGridControl;
        private readonly GridView partsGridView;
        private readonly GoToAssetButton goToAssetButton;
        private readonly SimpleButton updateStatusButton;
        private IDatabaseService _databaseService;
        /// <summary>
        /// This is copied into each new data wrapper in AssignAsset, so a later change doesn't
        /// reach data that is already loaded.
        /// </summary>
        private Guid? _linkedWorkOrderId;
        private FleetAggregateInfoDataWrapper _data;

        public FleetAggregateInfoContainerUserControl()
        {
            figuresPanel = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2 };
            partsGridView = new GridView { Name = "partsGridView" };
            partsGridControl = new GridControl { Dock = DockStyle.Fill, Name = "partsGridControl", MainView = partsGridView };
            partsGridView.OptionsBehavior.Editable = false;
            // The field names must match the property names of the rows in PartsList for the
            // columns to fill, and each caption is the field name itself.
            foreach (var fieldName in new[] { "AssetID", "WorkOrderID", "WorkActivity", "PartName", "PartCode", "Supplier", "Quantity", "Unit", "Rate" })
            {
                partsGridView.Columns.Add(new GridColumn { FieldName = fieldName, Caption = fieldName, Visible = true });
            }
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            // The button reads the asset ID of the focused grid row from the AssetID column. Its
            // category is set on each successful AssignAsset.
            goToAssetButton = new GoToAssetButton(partsGridControl)
            {
                Text = "Go To Asset", Name = "goToAssetButton", AssetIDColumn = partsGridView.Columns.ColumnByFieldName("AssetID")
            };
            updateStatusButton = new SimpleButton { Text = "Update Status", Name = "updateStatusButton" };
            updateStatusButton.Click += updateStatusButton_Click;
            buttons.Controls.Add(updateStatusButton);
            buttons.Controls.Add(goToAssetButton);
            Controls.Add(partsGridControl);
            Controls.Add(buttons);
            Controls.Add(figuresPanel);
        }

        /// <summary>Opens a part's unit from the parts list.</summary>
        public IAssetNavigationService NavigationService
        {
            set { goToAssetButton.AssetNavigationService = value; }
        }

        public void Initialize(IDatabaseService databaseService)
        {
            _databaseService = databaseService;
        }

        public UserControl AssetAggregateInfoContainerUserControl
        {
            get { return this; }
        }

        public Guid? LinkedWorkOrderID
        {
            set { _linkedWorkOrderId = value; }
        }

        /// <summary>The unit's figures as last loaded; null before a unit is assigned.</summary>
        public FleetAggregateInfoDataWrapper Data
        {
            get { return _data; }
        }

        public void AssignAsset(string assetCategory, int uniqueID)
        {
            // An empty category or a negative id clears the data, so the figures panel empties,
            // the grid unbinds and Update Status is disabled.
            if (string.IsNullOrEmpty(assetCategory) || uniqueID < 0)
            {
                _data = null;
            }
            else
            {
                _data = new FleetAggregateInfoDataWrapper(assetCategory, uniqueID, _databaseService) { LinkedWorkOrderID = _linkedWorkOrderId };
                _data.LoadData();
                goToAssetButton.AssetCategory = assetCategory;
            }
            RefreshFigures();
        }

        private void updateStatusButton_Click(object sender, EventArgs e)
        {
            // There is nothing to update before a unit is assigned or after it has been cleared.
            if (_data == null) return;
            _data.UpdateStatus();
            RefreshFigures();
        }

        private void RefreshFigures()
        {
            figuresPanel.SuspendLayout();
            // The panel is rebuilt from scratch each time. Because it has two columns, each
            // AddFigure call's pair of labels fills one row, in the order the captions are listed.
            figuresPanel.Controls.Clear();
            if (_data != null)
            {
                AddFigure("Current Meter", _data.CurrentMeterReading);
                AddFigure("Average Meter Per Day", _data.AvgMeterPerDay);
                AddFigure("Outstanding Work Tickets", _data.NoOfOutstandingWorkTickets);
                AddFigure("Outstanding PM Services", _data.NoOfOutstandingPM);
                AddFigure("Next PM Due (Meter)", _data.NextDueMeter);
                AddFigure("Next PM Due (Meter) Program", _data.NextDueMeterProgramName);
                AddFigure("Next PM Due (Meter) Estimated Date", _data.NextDueMeterDateEst);
                AddFigure("Next PM Due (Date)", _data.NextDueDay);
                AddFigure("Next PM Due (Date) Program", _data.NextDueDayProgramName);
                AddFigure("Next Replacement", _data.NextReplacementDate);
                AddFigure("Warranty Finish", _data.WarrantyFinishDate);
                AddFigure("Parts Required", _data.PartsRequired);
            }
            figuresPanel.ResumeLayout();
            partsGridControl.DataSource = _data == null ? null : _data.PartsList;
            updateStatusButton.Enabled = _data != null;
        }

        private void AddFigure(string caption, object value)
        {
            figuresPanel.Controls.Add(new Label { Text = caption, AutoSize = true });
            // Null shows as empty text and DateTime values show as a short date with no time part;
            // any other value uses ToString.
            figuresPanel.Controls.Add(new Label { Text = value == null ? string.Empty : value is DateTime ? ((DateTime)value).ToShortDateString() : value.ToString(), AutoSize = true });
        }
    }
}
