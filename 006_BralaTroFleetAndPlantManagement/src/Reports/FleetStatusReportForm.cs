/*
 * One form class serves four reports. The fuel flag and meter type chosen in the constructor stay
 * fixed, while the period comes from two date editors and is read again on every LoadReportData
 * call.
 */
using System;
using System.Windows.Forms;
using Cysalix.Data.Database;
using DevExpress.XtraEditors;
using MyData.Components.AssetRegister.Data.Metadata;

namespace MyData.FleetAndPlantManagement.Reports
{
    /// <summary>
    /// The fuel consumption and utilisation reports (in kilometres or charged hours): each fleet unit's
    /// figures over a period, one row a unit (FleetStatusReportHelper), with the common fleet columns.
    /// </summary>
    public class FleetStatusReportForm : FleetGridReportForm
    {
        private readonly IAssetCategoryMetadata _metadata;
        private readonly IDatabaseService _databaseService;
        private readonly bool _fuelConsumption;
        private readonly FleetMeterMeasurementType _measurementType;
        private readonly DateEdit startDateEdit;
        private readonly DateEdit endDateEdit;

        public FleetStatusReportForm(IAssetCategoryMetadata metadata, IDatabaseService databaseService, bool fuelConsumption,
            FleetMeterMeasurementType measurementType, DateTime startDate, DateTime endDate)
        {
            _metadata = metadata;
            _databaseService = databaseService;
            _fuelConsumption = fuelConsumption;
            _measurementType = measurementType;
            startDateEdit = new DateEdit { DateTime = startDate, Name = "startDateEdit" };
            endDateEdit = new DateEdit { DateTime = endDate, Name = "endDateEdit" };
            // For example, a false fuel flag with ChargedHour gives the title Utilisation (Charged
            // Hours); any meter type other than Kilometer is titled in charged hours.
            LayOut((fuelConsumption ? "Fuel Consumption" : "Utilisation") +
                   (measurementType == FleetMeterMeasurementType.Kilometer ? " (Kilometres)" : " (Charged Hours)"),
                new Label { Text = "From", AutoSize = true }, startDateEdit, new Label { Text = "To", AutoSize = true }, endDateEdit);
            LoadReportData();
        }

        protected override void LoadReportData()
        {
            // Both dates are passed with their time of day; the helper counts whole days from the
            // start date through the end date.
            reportGridControl.DataSource = FleetStatusReportHelper.GetReportItems(_databaseService, startDateEdit.DateTime, endDateEdit.DateTime,
                _fuelConsumption, _measurementType);
            // Common columns are loaded after the rows are bound, with Fleet as the last argument,
            // whereas the replacement and costing forms pass null.
            FleetReportColumnHelper.LoadGridColumns(reportGridView, _metadata.DataMetadata, FleetRecordConstants.FLEET_COMMON_COLUMN_LIST, "Fleet");
        }
    }
}
