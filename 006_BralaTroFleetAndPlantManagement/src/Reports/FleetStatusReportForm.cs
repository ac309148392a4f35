using System;
using System.Windows.Forms;
using Cysalix.Controls.GridControlExport;
using Cysalix.Data.Database;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Control;

namespace MyData.FleetAndPlantManagement.Reports
{
    /// <summary>
    /// The fuel consumption and utilisation reports (in kilometres or charged hours): each fleet unit's
    /// figures over a period, one row a unit (FleetStatusReportHelper), with the common fleet columns.
    /// </summary>
    public class FleetStatusReportForm : MyDataBaseForm
    {
        private readonly IAssetCategoryMetadata _metadata;
        private readonly IDatabaseService _databaseService;
        private readonly bool _fuelConsumption;
        private readonly FleetMeterMeasurementType _measurementType;
        private readonly DateEdit startDateEdit;
        private readonly DateEdit endDateEdit;
        private readonly GridControl reportGridControl;
        private readonly GridView reportGridView;

        public FleetStatusReportForm(IAssetCategoryMetadata metadata, IDatabaseService databaseService, bool fuelConsumption,
            FleetMeterMeasurementType measurementType, DateTime startDate, DateTime endDate)
        {
            _metadata = metadata;
            _databaseService = databaseService;
            _fuelConsumption = fuelConsumption;
            _measurementType = measurementType;
            Text = (fuelConsumption ? "Fuel Consumption" : "Utilisation") +
                   (measurementType == FleetMeterMeasurementType.Kilometer ? " (Kilometres)" : " (Charged Hours)");
            Size = new System.Drawing.Size(900, 600);

            startDateEdit = new DateEdit { DateTime = startDate, Name = "startDateEdit" };
            endDateEdit = new DateEdit { DateTime = endDate, Name = "endDateEdit" };
            var loadButton = new SimpleButton { Text = "Load", Name = "loadButton" };
            loadButton.Click += (sender, e) => LoadReportData();
            var exportButton = new ExportToDropDownButton { Text = "Export To", Name = "exportToDropDownButton" };
            var closeButton = new SimpleButton { Text = "Close", Name = "closeButton" };
            closeButton.Click += (sender, e) => Close();
            var top = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            top.Controls.AddRange(new Control[]
            {
                new Label { Text = "From", AutoSize = true }, startDateEdit, new Label { Text = "To", AutoSize = true }, endDateEdit,
                loadButton, exportButton, closeButton
            });

            reportGridView = new GridView { Name = "reportGridView" };
            reportGridControl = new GridControl { Dock = DockStyle.Fill, Name = "reportGridControl", MainView = reportGridView };
            reportGridView.OptionsBehavior.Editable = false;
            Controls.Add(reportGridControl);
            Controls.Add(top);

            exportButton.ReportExportHeader = Text;
            exportButton.GridControl = reportGridControl;
            LoadReportData();
        }

        /// <summary>The report's rows as last loaded.</summary>
        public object DataSource
        {
            get { return reportGridControl.DataSource; }
        }

        private void LoadReportData()
        {
            reportGridControl.DataSource = FleetStatusReportHelper.GetReportItems(_databaseService, startDateEdit.DateTime, endDateEdit.DateTime,
                _fuelConsumption, _measurementType);
            FleetReportColumnHelper.LoadGridColumns(reportGridView, _metadata.DataMetadata, FleetRecordConstants.FLEET_COMMON_COLUMN_LIST, "Fleet");
        }
    }
}
