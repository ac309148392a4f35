/*
 * Presents a fleet item's kilometre utilisation for a report: the current reading from the source
 * row, the yearly target from the fleet row, and that target prorated over the report period.
 */
using System;
using System.Data;
using MyData.Util;

namespace MyData.FleetAndPlantManagement.Reports
{
    public class FleetUtilisationKilometersReportWrapper : FleetStatusReportItemWrapper
    {
        private readonly double? _currentKm;
        private readonly double? _targetKmPa;

        public FleetUtilisationKilometersReportWrapper(DataRow fleetRow, DataRow sourceRow, DateTime? reportStartDate, DateTime? reportEndDate)
            : base(fleetRow, sourceRow, reportStartDate, reportEndDate)
        {
            // Both values are read once here, so later edits to the rows are not seen.
            _currentKm = sourceRow["CurrentKm"].ConvertToDouble();
            _targetKmPa = fleetRow["targetPaMeter"].ConvertToDouble();
        }

        public string AssetID
        {
            get { return Fleet.assetID; }
        }

        public double? CurrentKm
        {
            get { return _currentKm; }
        }

        public double? TargetKmPa
        {
            get { return _targetKmPa; }
        }

        public double? TargetCurrentKm
        {
            // A 36,500 km yearly target over 30 report days gives 36500/365*30 = 3,000; a missing
            // target or day count yields null.
            get { return TargetKmPa.HasValue && TotalReportDays.HasValue ? TargetKmPa.Value/365*TotalReportDays.Value : (double?) null; }
        }
    }
}
