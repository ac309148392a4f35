using System;
using System.Data;
using Cysalix.Common.Util;
using MyData.FleetAndPlantManagement.Modules;
using MyData.Util;

namespace MyData.FleetAndPlantManagement.Reports
{
    /// <summary>
    /// A fleet unit in the replacement program: when it falls due for replacement, by age
    /// (replacementCycleTime years after its purchase) or by use (its meter reaching
    /// replacementCycleUse), as its replacementDriver says; with no driver, whichever comes first.
    /// </summary>
    public class FleetReplacementProgramReportItemWrapper : FleetAsset
    {
        public const string DRIVER_TIME = "Time";
        public const string DRIVER_USE = "Use";

        /// <param name="fleetRow">The unit's register row.</param>
        /// <param name="reportRow">The unit's row of FleetReplacementProgramReportHelper: its
        /// highest and lowest meter readings (MaxMeter, MinMeter) and their dates.</param>
        /// <param name="useMeterReadings">Project the meter from the unit's readings; otherwise, or
        /// when it has fewer than two, from its target annual meter (targetPaMeter) since purchase.</param>
        public FleetReplacementProgramReportItemWrapper(DataRow fleetRow, DataRow reportRow, bool useMeterReadings)
            : base(fleetRow)
        {
            ReplacementDriver = fleetRow.GetPropertyValue<string>(FleetRecordConstants.COLUMN_NAME_REPLACEMENT_DRIVER);
            ReplacementCycleTime = ReadDouble(fleetRow, FleetRecordConstants.COLUMN_NAME_REPLACEMENT_TIME);
            ReplacementCycleUse = ReadDouble(fleetRow, FleetRecordConstants.COLUMN_NAME_REPLACEMENT_USE);
            TargetPaMeter = ReadDouble(fleetRow, FleetRecordConstants.COLUMN_NAME_TARGET_PA_METER);
            replacementBud = ReadDouble(fleetRow, FleetRecordConstants.COLUMN_NAME_REPLACEMENT_BUD);

            var maxMeter = ReadDouble(reportRow, "MaxMeter");
            var minMeter = ReadDouble(reportRow, "MinMeter");
            var startDate = ReadDate(reportRow, "ActualStartDate");
            var endDate = ReadDate(reportRow, "ActualEndDate");

            CurrentMeter = maxMeter;
            if (useMeterReadings && maxMeter != null && minMeter != null && startDate != null && endDate != null
                && endDate.Value > startDate.Value)
            {
                MeterPerDay = (maxMeter.Value - minMeter.Value) / (endDate.Value - startDate.Value).TotalDays;
                _meterDate = endDate.Value;
                _meterAtDate = maxMeter.Value;
            }
            else if (TargetPaMeter != null && PurchaseDate != null)
            {
                MeterPerDay = TargetPaMeter.Value / 365;
                _meterDate = PurchaseDate.Value;
                _meterAtDate = 0;
            }
        }

        private readonly DateTime _meterDate;
        private readonly double _meterAtDate;

        /// <summary>The purchase date; null where the register has none.</summary>
        public DateTime? PurchaseDate
        {
            get { return yearPurchased == DateTime.MinValue ? null : yearPurchased; }
        }

        public string ReplacementDriver { get; private set; }
        /// <summary>Years of service before replacement.</summary>
        public double? ReplacementCycleTime { get; private set; }
        /// <summary>Meter (km or charged hours) at which the unit is replaced.</summary>
        public double? ReplacementCycleUse { get; private set; }
        public double? TargetPaMeter { get; private set; }
        public double? replacementBud { get; private set; }
        public double? CurrentMeter { get; private set; }
        public double? MeterPerDay { get; private set; }

        /// <summary>The purchase date plus the replacement cycle's years.</summary>
        public DateTime? ReplacementDateByTime
        {
            get
            {
                if (PurchaseDate == null || ReplacementCycleTime == null) return null;
                return PurchaseDate.Value.AddMonths((int)Math.Round(ReplacementCycleTime.Value * 12));
            }
        }

        /// <summary>The day the meter reaches the replacement cycle's use at the unit's rate.</summary>
        public DateTime? ReplacementDateByUse
        {
            get
            {
                if (ReplacementCycleUse == null || MeterPerDay == null || MeterPerDay.Value <= 0) return null;
                return _meterDate.AddDays((ReplacementCycleUse.Value - _meterAtDate) / MeterPerDay.Value);
            }
        }

        public DateTime? replacementDate
        {
            get
            {
                var byTime = ReplacementDateByTime;
                var byUse = ReplacementDateByUse;
                if (string.Equals(ReplacementDriver, DRIVER_TIME, StringComparison.OrdinalIgnoreCase)) return byTime;
                if (string.Equals(ReplacementDriver, DRIVER_USE, StringComparison.OrdinalIgnoreCase)) return byUse;
                if (byTime == null) return byUse;
                if (byUse == null) return byTime;
                return byTime < byUse ? byTime : byUse;
            }
        }

        /// <summary>A number column's value; null where the row has no such column or no value.</summary>
        internal static double? ReadDouble(DataRow row, string column)
        {
            return row != null && row.Table.Columns.Contains(column) ? MDUtilities.ConvertToDouble(row[column], null) : null;
        }

        internal static DateTime? ReadDate(DataRow row, string column)
        {
            return row != null && row.Table.Columns.Contains(column) ? MDUtilities.ConvertToDateTime(row[column], null) : null;
        }

        /// <summary>Whether the unit falls due for replacement on or before the date.</summary>
        public bool IsDueBy(DateTime date)
        {
            return replacementDate != null && replacementDate.Value.Date <= date.Date;
        }
    }
}
