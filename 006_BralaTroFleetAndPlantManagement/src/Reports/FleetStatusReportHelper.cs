/*
 * Builds the rows from two queries: one groups the Fleet category's FleetStatus readings in the
 * period by unit, and the other reads every visible fleet unit. Units without readings in the
 * period are skipped. For each remaining unit, the grouped figures are copied into a one-row table
 * under meter and fuel column names, then passed with the unit's row to a wrapper. The wrapper's
 * type is chosen from the fuel flag and meter type, in the same way by ItemType and CreateItem.
 * Each query opens and closes its own connection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Cysalix.Data.Database;
using MyData.FleetAndPlantManagement.Modules;
using MyData.Util;

namespace MyData.FleetAndPlantManagement.Reports
{
    /// <summary>
    /// The rows of the fuel consumption and utilisation reports: each fleet unit with its FleetStatus
    /// readings over the report's period, the meter travelled (its highest less its lowest positive
    /// reading, in kilometres or charged hours) and the fuel put in (the readings' fuelConsumption).
    /// </summary>
    internal static class FleetStatusReportHelper
    {
        /// <summary>The FleetStatus column of the fuel (litres) put in at a reading.</summary>
        internal const string FuelColumn = "fuelConsumption";

        private const string SummaryQuery =
            "SELECT parentID, Max(meter) - Min(meter) AS MeterTotal, Sum(" + FuelColumn + ") AS FuelTotalConsumption " +
            "FROM FleetStatus WHERE parentName = @parentName AND meter > 0 AND date >= @startDate AND date < @endDate GROUP BY parentID";

        /// <summary>
        /// A unit whose invisible value is null counts as visible.
        /// </summary>
        private const string FleetQuery = "SELECT Fleet.* FROM Fleet WHERE (Fleet.invisible = 0 OR Fleet.invisible IS NULL)";

        /// <summary>
        /// The report's rows, in a list of the report's own row type (so a grid shows its columns).
        /// </summary>
        internal static IList GetReportItems(IDatabaseService databaseService,
            DateTime startDate, DateTime endDate, bool fuelConsumption, FleetMeterMeasurementType measurementType)
        {
            var summary = new Dictionary<int, DataRow>();
            // Both dates lose their time of day, and the end moves to the start of the next day,
            // so readings anywhere on the end day are included. If an ID appeared twice, the
            // indexer assignment would keep the last row, but GROUP BY gives one row per parentID.
            foreach (DataRow row in Query(databaseService, SummaryQuery, new Dictionary<string, object>
                { { "@parentName", FleetStatusHelper.FleetCategory }, { "@startDate", startDate.Date }, { "@endDate", endDate.Date.AddDays(1) } }).Rows)
                summary[MDUtilities.ConvertToInt32(row["parentID"])] = row;

            // Both columns of the chosen meter type receive the same MeterTotal.
            var meterColumns = measurementType == FleetMeterMeasurementType.Kilometer
                ? new[] { "TotalKilometers", "CurrentKm" }
                : new[] { "TotalChargedHours", "CurrentHrs" };
            // Creates a List of the exact wrapper type by reflection. Adding anything else through
            // IList throws, which is why ItemType and CreateItem must branch the same way.
            var items = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(ItemType(fuelConsumption, measurementType)));
            foreach (DataRow fleetRow in Query(databaseService, FleetQuery, null).Rows)
            {
                DataRow readings;
                // A unit with no readings in the period gets no row at all, rather than a row of
                // zeros.
                if (!summary.TryGetValue(MDUtilities.ConvertToInt32(fleetRow["uniqueID"]), out readings)) continue;

                var statusTable = new DataTable("FleetStatus");
                foreach (var column in meterColumns) statusTable.Columns.Add(column, typeof(double));
                statusTable.Columns.Add("FuelTotalConsumption", typeof(double));
                var statusRow = statusTable.NewRow();
                // When every fuel value in a group is null the sum is DBNull, which the double
                // column accepts because DataColumn allows nulls by default.
                foreach (var column in meterColumns) statusRow[column] = readings["MeterTotal"];
                statusRow["FuelTotalConsumption"] = readings["FuelTotalConsumption"];
                statusTable.Rows.Add(statusRow);

                items.Add(CreateItem(fleetRow, statusRow, startDate, endDate, fuelConsumption, measurementType));
            }
            return items;
        }

        private static Type ItemType(bool fuelConsumption, FleetMeterMeasurementType measurementType)
        {
            if (fuelConsumption)
                return measurementType == FleetMeterMeasurementType.Kilometer
                    ? typeof(FleetFuelConsumptionKilometersReportWrapper) : typeof(FleetFuelConsumptionChargedHoursReportWrapper);
            return measurementType == FleetMeterMeasurementType.Kilometer
                ? typeof(FleetUtilisationKilometersReportWrapper) : typeof(FleetUtilisationChargedHoursReportWrapper);
        }

        private static FleetStatusReportItemWrapper CreateItem(DataRow fleetRow, DataRow statusRow, DateTime startDate, DateTime endDate,
            bool fuelConsumption, FleetMeterMeasurementType measurementType)
        {
            if (fuelConsumption)
            {
                return measurementType == FleetMeterMeasurementType.Kilometer
                    ? (FleetStatusReportItemWrapper)new FleetFuelConsumptionKilometersReportWrapper(fleetRow, statusRow)
                    : new FleetFuelConsumptionChargedHoursReportWrapper(fleetRow, statusRow);
            }
            // Only the utilisation wrappers also receive the period dates.
            return measurementType == FleetMeterMeasurementType.Kilometer
                ? (FleetStatusReportItemWrapper)new FleetUtilisationKilometersReportWrapper(fleetRow, statusRow, startDate, endDate)
                : new FleetUtilisationChargedHoursReportWrapper(fleetRow, statusRow, startDate, endDate);
        }

        private static DataTable Query(IDatabaseService databaseService, string sql, IDictionary<string, object> parameters)
        {
            // Both queries fill a table named Fleet, whatever they select.
            var table = new DataTable("Fleet");
            // The connection is open only for the fill and is disposed when the block ends, also
            // on error.
            using (DbConnection connection = databaseService.CreateConnection())
            {
                connection.Open();
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    if (parameters != null)
                        foreach (var parameter in parameters) AddParameter(command, parameter.Key, parameter.Value);
                    var adapter = databaseService.CreateDataAdapter();
                    adapter.SelectCommand = command;
                    adapter.Fill(table);
                }
            }
            return table;
        }

        private static void AddParameter(DbCommand command, string name, object value)
        {
            // CreateParameter gives the provider's own parameter type, and the value passed in is
            // stored on it unchanged, so dates go in as DateTime values rather than as text.
            var parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value;
            command.Parameters.Add(parameter);
        }
    }
}
