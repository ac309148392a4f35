/*
 * Loads fleet replacement program report data, either for all qualifying fleet items or for one
 * item by its unique ID. Both methods run the same shared SELECT text, and the single-item method
 * appends one extra condition. Each fills a new DataTable through an adapter from the supplied
 * database service, on a connection it opens and disposes.
 */
using Cysalix.Data.Database;
using System.Data;
using System.Text;

namespace MyData.FleetAndPlantManagement.Reports
{
    public class FleetReplacementProgramReportHelper
    {
        /// <summary>
        /// Joins each fleet item to the highest and lowest meter and the first and last dates of
        /// its FleetStatus records that have a positive meter and a date. Only items with more than
        /// one such record get these values; the left join leaves the others null. Items must have
        /// a purchase year, be neither invisible nor sold.
        /// </summary>
        private static readonly string SELECT_QUERY =
        $"SELECT {FleetReportConstants.STR_FLEET_SELECT_COMMON_FIELDS}," +
        @" T1.MaxMeter,
            T1.MinMeter,
            T1.ActualStartDate,
            T1.ActualEndDate
            From Fleet 
            Left Join 
            (Select Max(meter) as MaxMeter, Min(meter) as MinMeter, 
            Max(date) as ActualEndDate, Min(date) as ActualStartDate, 
            parentID, parentName
            From FleetStatus
            Where (meter > 0 And date is not null)
            Group By parentID, parentName
            HAVING COUNT(FleetStatus.uniqueID) > 1)
            AS T1 ON (Fleet.uniqueID = T1.parentID AND T1.parentName = 'Fleet')
            Where Fleet.[yearPurchased] is not null And (Fleet.Invisible = 0 OR Fleet.invisible is null) AND Fleet.[actualDateSold] is null";

        internal static DataTable GetReportData(IDatabaseService databaseService)
        {
            var sqlQuery = new StringBuilder(SELECT_QUERY);
            var dt = new DataTable("Fleet replacement program report");
            using (var connection = databaseService.CreateConnection())
            {
                connection.Open();
                using (var cmd = connection.CreateCommand())
                {
                    cmd.CommandText = sqlQuery.ToString();
                    var da = databaseService.CreateDataAdapter();
                    da.SelectCommand = cmd;
                    da.Fill(dt);
                }
            }
            return dt;
        }

        internal static DataRow GetReportDataByFleetUniqueID(int uniqueId, IDatabaseService databaseService)
        {
            var sqlQuery = new StringBuilder(SELECT_QUERY);
            // This works because the shared query ends in a WHERE clause, so this just adds one
            // more condition.
            sqlQuery.AppendFormat(" AND [Fleet].[uniqueID] = {0}", uniqueId);
            var dt = new DataTable("Fleet replacement program report");
            using (var connection = databaseService.CreateConnection())
            {
                connection.Open();
                using (var cmd = connection.CreateCommand())
                {
                    cmd.CommandText = sqlQuery.ToString();
                    var da = databaseService.CreateDataAdapter();
                    da.SelectCommand = cmd;
                    da.Fill(dt);
                }
            }

            // Returns null when the ID matches no item that passes the query's filters.
            return dt.Rows.Count <= 0 ? null : dt.Rows[0];
        }
    }
}
