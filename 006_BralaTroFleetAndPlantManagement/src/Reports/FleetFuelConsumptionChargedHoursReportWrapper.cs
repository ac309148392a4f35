using System;
using System.Data;

using MyData.Util;

namespace MyData.FleetAndPlantManagement.Reports
{
    /// <summary>
    /// Data wrapper for the "Fuel Consumption with Chargeable Hours" report
    /// </summary>
    public class FleetFuelConsumptionChargedHoursReportWrapper : FleetStatusReportItemWrapper
    {
        /// <summary>
        /// Names of columns returned by the "Fuel Consumption with Chargeable Hours" procedure
        /// </summary>
        public static readonly String[] REPORT_COLUMN_LIST = new String[]
        {
            "fuelConsumExpectedEconomyMeter"
        };

        private readonly double? _totalChargedHours;
        private readonly double? _totalFuelConsumption;

        public double? fuelConsumExpectedEconomyMeter { get; private set; }

        public double? TotalChargedHours { get { return _totalChargedHours; } }
        public double? TotalFuelConsumption { get { return _totalFuelConsumption; } }

        public double? ActualEconomyLtPerHr
        {
            get 
            {
                if (_totalFuelConsumption == null || _totalChargedHours == null)
                {
                    return null;
                }

                // Zero chargeable hours give null rather than Infinity or NaN. For example, 250
                // litres over 20 hours gives 12.5.
                if (_totalChargedHours == 0)
                {
                    // Can't divide by zero
                    return null;
                }

                return (_totalFuelConsumption.Value / _totalChargedHours.Value);
            }
        }

        public double? Deviation
        {
            get
            {
                // Null when the expected economy is unknown or when ActualEconomyLtPerHr is null,
                // so the report shows nothing rather than a misleading zero.
                if (fuelConsumExpectedEconomyMeter == null || ActualEconomyLtPerHr == null)
                {
                    return null;
                }

                // An expected economy of zero gives null instead of dividing by it.
                if (fuelConsumExpectedEconomyMeter == 0)
                {
                    // Can't divide by zero
                    return null;
                }

                // The difference goes through decimal for Math.Abs, so a double outside decimal's
                // range throws OverflowException here. The result is a ratio, not a percentage:
                // expected 10 and actual 12.5 give 0.25.
                return ((double)Math.Abs((decimal)(fuelConsumExpectedEconomyMeter - ActualEconomyLtPerHr).Value) / fuelConsumExpectedEconomyMeter.Value);
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="fleetRow">DataRow for the fleet asset row</param>
        /// <param name="statusRow">DataRow for the status for that asset on the given date</param>
        public FleetFuelConsumptionChargedHoursReportWrapper(System.Data.DataRow fleetRow, System.Data.DataRow statusRow)
            : base(fleetRow, statusRow, null, null)
        {
            // The expected economy comes from the asset row, while hours and fuel come from the
            // status row for the period.
            this.fuelConsumExpectedEconomyMeter = MDUtilities.ConvertToDouble(fleetRow["fuelConsumExpectedEconomyMeter"], null);

            this._totalChargedHours = MDUtilities.ConvertToDouble(statusRow["TotalChargedHours"], null);
            this._totalFuelConsumption = MDUtilities.ConvertToDouble(statusRow["FuelTotalConsumption"], null);
        }
    }
}
