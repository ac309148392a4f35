/*
 * Builds a fleet downtime table with one row for each time range that
 * ReportHelper.GetFieldValueTimeRange returns for the chosen fleet field. Each row holds the
 * range's asset, field value, start, end and hours. It is then widened with that asset's record
 * from the Fleet table, under columns prefixed "Fleet.". One connection stays open for the whole
 * loop, and one query runs for each range.
 */
using System;
using System.Linq;
using System.Text;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.FieldTracker.Report;
using MyData.Metadata;
using System.Data;
using System.Data.Common;

namespace MyData.FleetAndPlantManagement.Reports
{
    public class FleetDownTimeReportHelper
    {
        internal static DataTable GetReportData(IAssetCategoryMetadata fleet, string fieldName, TimeSpan workingHrStartTime,
            TimeSpan workingHrEndTime, DateTime startDate, DateTime endDate, IDatabaseService databaseService)
        {
            var field = fleet.DataMetadata.GetFieldItem(fieldName);
            // The time ranges arrive already computed, and every one becomes a row; this method
            // only reshapes them.
            var wrapper = ReportHelper.GetFieldValueTimeRange(fleet, field, workingHrStartTime, workingHrEndTime, startDate, endDate, databaseService);

            var result = new DataTable("Fleet downtime report");
            result.Columns.Add(new DataColumn("assetID", typeof(string)));
            result.Columns.Add(new DataColumn("assetName", typeof(string)));
            result.Columns.Add(new DataColumn("availabilityStatus", typeof(string)));
            result.Columns.Add(new DataColumn("startTime", typeof(DateTime)));
            result.Columns.Add(new DataColumn("endTime", typeof(DateTime)));
            result.Columns.Add(new DataColumn("totalHours", typeof(double)));

            // Each fleet metadata field becomes a column with the "Fleet." prefix and the field's
            // own type, so asset attributes sit beside the fixed columns.
            foreach (var f in fleet.DataMetadata.Fields)
            {
                if (!result.Columns.Contains(f.RefName))
                {
                    result.Columns.Add(new DataColumn("Fleet." + f.RefName, f.FieldType));
                }
            }

            using (var connection = databaseService.CreateConnection())
            {
                connection.Open();
                foreach (var item in wrapper)
                {
                    var row = result.NewRow();
                    row["assetID"] = item.AssetID;
                    row["assetName"] = item.AssetName;
                    row["availabilityStatus"] = item.FieldValue;
                    row["startTime"] = item.StartTime;
                    row["endTime"] = item.EndTime;
                    row["totalHours"] = item.TotalHours;

                    // A null AssetID becomes empty through the concatenation, and single quotes
                    // are doubled, so A'1 becomes 'A''1'.
                    var sql = new StringBuilder("SELECT * FROM Fleet WHERE assetID ='" + ("" + item.AssetID).Replace("'", "''") + "'");

                    using (DbCommand cmd = connection.CreateCommand())
                    {

                        cmd.CommandText = sql.ToString();

                        
                        var da = databaseService.CreateDataAdapter();
                        da.SelectCommand = cmd;

                        var dtResult = new DataTable();
                        da.Fill(dtResult);

                        // Only query columns with a matching "Fleet." column are copied. If
                        // several records return, the last one's values stay; with none, the Fleet
                        // columns remain DBNull.
                        foreach (DataRow fleetRow in dtResult.Rows)
                        {
                            foreach (DataColumn col in dtResult.Columns)
                            {
                                if (result.Columns.Contains("Fleet." + col.ColumnName))
                                {
                                    row["Fleet." + col.ColumnName] = fleetRow[col];
                                }
                            }

                        }
                    }
                    // The row is added even when no Fleet record matched.
                    result.Rows.Add(row);

                }
            }

            return result;
        }
    }
}
