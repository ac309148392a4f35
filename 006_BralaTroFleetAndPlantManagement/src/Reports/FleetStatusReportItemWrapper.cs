using System;
using System.Data;
using MyData.FleetAndPlantManagement.Modules;

namespace MyData.FleetAndPlantManagement.Reports
{
    /// <summary>
    /// Base of the fuel consumption and utilisation report rows: a fleet unit (its register row) and
    /// the figures of its FleetStatus records over the report's period (the status row).
    /// </summary>
    public abstract class FleetStatusReportItemWrapper
    {
        private readonly FleetAsset _fleet;
        private readonly DateTime? _reportStartDate;
        private readonly DateTime? _reportEndDate;

        protected FleetStatusReportItemWrapper(DataRow fleetRow, DataRow statusRow, DateTime? reportStartDate, DateTime? reportEndDate)
        {
            _fleet = new FleetAsset(fleetRow);
            _reportStartDate = reportStartDate;
            _reportEndDate = reportEndDate;
        }

        public FleetAsset Fleet
        {
            get { return _fleet; }
        }

        public DateTime? ReportStartDate
        {
            get { return _reportStartDate; }
        }

        public DateTime? ReportEndDate
        {
            get { return _reportEndDate; }
        }

        /// <summary>
        /// The days of the report's period, both ends counted; null when the period is open.
        /// </summary>
        public double? TotalReportDays
        {
            get
            {
                if (_reportStartDate == null || _reportEndDate == null) return null;
                return (_reportEndDate.Value.Date - _reportStartDate.Value.Date).TotalDays + 1;
            }
        }
    }
}
