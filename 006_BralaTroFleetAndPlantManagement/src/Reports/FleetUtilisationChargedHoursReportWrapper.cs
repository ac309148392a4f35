/*
 * Adds charged-hours figures to a fleet status report item: the constructor reads current charged
 * hours from the source row and an annual target from the fleet row. TargetCurrentHours then
 * scales that annual target down to the report period's length.
 */
#region using
using System;
using System.Data;
using Cysalix.Data;
using MyData.Data;
using MyData.Util;
#endregion

namespace MyData.FleetAndPlantManagement.Reports
{
    public class FleetUtilisationChargedHoursReportWrapper : FleetStatusReportItemWrapper
    {
        #region private fields assigned in constructor
        private readonly 
            double? _currentChargedHours;
        private readonly 
            double? _targetChargedHoursPa;
        #endregion

        #region public /properties
        public double? CurrentChargedHours
        {
            get { return _currentChargedHours; }
        }

        public double? TargetChargedHoursPa 
        {
            get { return _targetChargedHoursPa; }
        }
        public double? TargetCurrentHours
        {
            // Returns null when either the annual target or the period length is missing;
            // otherwise prorates by days over 365, e.g. a 730-hour target over 30 days gives 730 *
            // 30 / 365 = 60.
            get
            {
                if (TargetChargedHoursPa == null) return null;
                if (TotalReportDays == null) return null;
                var targetTimesDays = (TargetChargedHoursPa ?? 0) * (TotalReportDays ?? 0);
                return targetTimesDays / 365;
            }
        }
        #endregion

        #region constructor
        public FleetUtilisationChargedHoursReportWrapper(DataRow fleetRow, 
            DataRow sourceRow, DateTime? reportStartDate, DateTime? reportEndDate)
            :base(fleetRow, sourceRow, reportStartDate, reportEndDate)
        { 
            // Current hours come from the per-item source row, while the target comes from the
            // fleet row.
            _currentChargedHours = MDUtilities.ConvertToDouble(sourceRow["CurrentHrs"]);
            _targetChargedHoursPa = MDUtilities.ConvertToDouble(fleetRow["targetPaMeter"]);
        }
        #endregion
    }
}
