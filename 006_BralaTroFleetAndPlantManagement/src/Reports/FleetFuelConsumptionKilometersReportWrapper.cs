/*
 * Builds one fuel-consumption report item from a fleet row and a status row. The constructor reads
 * the expected economy and the kilometre and fuel totals once, and the derived properties compute
 * actual fuel per 100 km and its deviation from the expected figure on each read.
 */
using System;
using System.Data;
using MyData.Data;
using MyData.Util;

namespace MyData.FleetAndPlantManagement.Reports
{
    /// <summary>
    /// Wrapper for fleet consumption report row based on FleetStatus and fleet information. To support report wizard changes, 
    /// the actual columns moved out to standlone properties.
    /// </summary>
    public class FleetFuelConsumptionKilometersReportWrapper: FleetStatusReportItemWrapper
    {
        /// <summary>
        /// Names the one fleet-row column this wrapper exposes beyond its base class.
        /// </summary>
        public static readonly string[]  REPORT_COLUMN_LIST = {"fuelConsumExpectedEconomyMeter"};

        private readonly double? _totalKilometers;
        private readonly double? _totalFuelConsumption;

        public FleetFuelConsumptionKilometersReportWrapper(DataRow fleetRow, DataRow statusRow) : base(fleetRow, statusRow, null, null)
        {
            fuelConsumExpectedEconomyMeter = MDUtilities.ConvertToDouble(fleetRow["fuelConsumExpectedEconomyMeter"],null);
            _totalKilometers = MDUtilities.ConvertToDouble(statusRow["TotalKilometers"], null);
            _totalFuelConsumption = MDUtilities.ConvertToDouble(statusRow["FuelTotalConsumption"], null);
        }

        public double? fuelConsumExpectedEconomyMeter { get; private set;}
        public double? TotalKilometers 
        { 
            get { return _totalKilometers;}
        }
        public double? TotalFuelConsumption
        {
            get {return _totalFuelConsumption;}
        }
        public double? ActualEconomyLtPer100Km
        {
            get
            {
                // Returns null when either total is missing or the distance is zero, which avoids
                // dividing by zero. For example, 45 fuel over 500 km gives 45 * 100 / 500 = 9.
                if (_totalFuelConsumption == null || _totalKilometers == null) return null;
                if ((_totalKilometers == 0) && (_totalKilometers != null)) return null;
                return ((((double)_totalFuelConsumption)*100) / ((double)_totalKilometers));
            }
        }

        public double? Deviation
        {
            get
            {
                // Gives the relative gap, for example an expected 8 and an actual 9 yield |8 - 9|
                // / 8 = 0.125, and is null when either figure is missing or the expected value is
                // zero.
                if (fuelConsumExpectedEconomyMeter == null || ActualEconomyLtPer100Km == null) return null;
                if ((fuelConsumExpectedEconomyMeter == 0) && (fuelConsumExpectedEconomyMeter != null)) return null;
                return (double)Math.Abs((decimal)(fuelConsumExpectedEconomyMeter.Value - ActualEconomyLtPer100Km.Value))/ (double)fuelConsumExpectedEconomyMeter;

            }
        }
    }
}
