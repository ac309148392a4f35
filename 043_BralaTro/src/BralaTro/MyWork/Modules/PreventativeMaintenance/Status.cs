/*
 * Reads meter readings for one asset with raw SQL, from FleetStatus for the Fleet category and
 * from Status for every other category. GetMaxMeterByID returns only the highest positive reading.
 * GetStatus runs two queries on one connection to find the highest and lowest positive readings
 * with their dates. Status holds those four values and derives an average meter change per day
 * from them.
 */
using System;
using System.Data.Common;
using Cysalix.Data.Database;
using MyData.Util;
using System.Text;

namespace MyData.MyWork.Modules.PreventativeMaintenance
{
    public class StatusHelper
    {
        /// <summary>
        /// Compared with == and is case-sensitive: only exactly "Fleet" selects the FleetStatus
        /// table.
        /// </summary>
        private static string FleetCategory = "Fleet";

        /// <summary>
        /// Doubles single quotes so the category stays inside its quoted SQL literal. For example,
        /// O'Brien becomes O''Brien, and null stays null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns the highest reading above zero for this asset, or -1 when it has none. For
        /// example, readings 0, 120 and 450 give 450, and no positive readings give -1.
        /// </summary>
        public static int GetMaxMeterByID(IDatabaseService databaseService, int uniqueId, string assetCategory)
        {
            var sbMeterMax = new StringBuilder();
            string escapedCategory = EscapeSqlLiteral(assetCategory);

            sbMeterMax.Append("Select Max(meter) as MaxMeter ");
            sbMeterMax.Append(assetCategory == FleetCategory ? "From FleetStatus " : "From Status ");
            sbMeterMax.AppendFormat("Where parentName = '{0}' AND meter > 0 ", escapedCategory);
            // uniqueId is an int, so it goes into the SQL unquoted as a number.
            sbMeterMax.AppendFormat("AND parentID = {0}", uniqueId);

            var MeterMax = -1;

            using (DbConnection connection = databaseService.CreateConnection())
            {
                connection.Open();

                using (DbCommand command = connection.CreateCommand())
                {

                    command.CommandText = sbMeterMax.ToString();
                    DbDataReader MeterDataReader = command.ExecuteReader();

                    // An aggregate without GROUP BY always returns one row, and MaxMeter is NULL
                    // in it when no reading matches. The DBNull check covers that case.
                    MeterDataReader.Read();
                    if (MeterDataReader["MaxMeter"] != System.DBNull.Value)
                    {
                        MeterMax = MDUtilities.ConvertToInt32(MeterDataReader["MaxMeter"]);
                        if (MeterMax == 0)
                        {
                            MeterMax = -1;
                        }
                    }
                }
            }

            return MeterMax;
        }

        /// <summary>
        /// Returns a Status whose values stay null when the asset has no positive readings.
        /// </summary>
        public static Status GetStatus(IDatabaseService IDatabaseService, int uniqueID, string assetCategory)
        {
            const string maxMeterAlias = "MaxMeter";
            const string maxMeterDateAlias = "MaxMeterDate";
            const string minMeterAlias = "MinMeter";
            const string minMeterDateAlias = "MinMeterDate";

            string escapedCategory = EscapeSqlLiteral(assetCategory);

            var sbMeterMax = new StringBuilder();
            // The inner query finds the asset's highest meter, and the join keeps only rows
            // carrying that value. Max(date) then picks the latest of them. Readings of 250 on day
            // 5 and 250 on day 9 give MaxMeter 250 with the day 9 date.
            sbMeterMax.Append(String.Format("Select T1.{0}, Max(date) as {1} ",
                                               maxMeterAlias, maxMeterDateAlias));
            sbMeterMax.Append(assetCategory == FleetCategory ? "From FleetStatus Inner Join (" : "From Status Inner Join (");
            sbMeterMax.Append(assetCategory == FleetCategory ? "Select Max(meter) as MaxMeter From FleetStatus " : "Select Max(meter) as MaxMeter From Status ");
            sbMeterMax.AppendFormat("Where parentName = '{0}' AND meter > 0 ", escapedCategory);
            sbMeterMax.AppendFormat("AND parentID = {0} ", uniqueID);
            sbMeterMax.Append("Group By parentID ) AS T1 ");
            sbMeterMax.Append(assetCategory == FleetCategory ? "ON FleetStatus.meter = T1.MaxMeter " : "ON Status.meter = T1.MaxMeter ");
            sbMeterMax.AppendFormat("Where (parentName = '{0}' AND meter > 0 ", escapedCategory);
            sbMeterMax.AppendFormat("AND parentID = {0})", uniqueID);
            sbMeterMax.Append(assetCategory == FleetCategory
                                  ? "Group By FleetStatus.parentID, T1.MaxMeter"
                                  : "Group By Status.parentID, T1.MaxMeter");

            // Mirror of the max query: it keeps the lowest meter and the earliest date it was
            // recorded. Readings of 100 on days 1 and 3 give MinMeter 100 with the day 1 date.
            var sbMeterMin = new StringBuilder();
            sbMeterMin.Append(String.Format("Select T1.{0}, Min(date) as {1} ",
                                            minMeterAlias, minMeterDateAlias));
            sbMeterMin.Append(assetCategory == FleetCategory ? "From FleetStatus Inner Join (" : "From Status Inner Join (");
            sbMeterMin.Append(assetCategory == FleetCategory ? "Select Min(meter) as MinMeter From FleetStatus " : "Select Min(meter) as MinMeter From Status ");
            sbMeterMin.AppendFormat("Where parentName = '{0}' AND meter > 0 ", escapedCategory);
            sbMeterMin.AppendFormat("AND parentID = {0} ", uniqueID);
            sbMeterMin.Append("Group By parentID ) AS T1 ");
            sbMeterMin.Append(assetCategory == FleetCategory ? "ON FleetStatus.meter = T1.MinMeter " : "ON Status.meter = T1.MinMeter ");
            sbMeterMin.AppendFormat("Where (parentName = '{0}' AND meter > 0 ", escapedCategory);
            sbMeterMin.AppendFormat("AND parentID = {0})", uniqueID);
            sbMeterMin.Append(assetCategory == FleetCategory ? "Group By FleetStatus.parentID, T1.MinMeter" : "Group By Status.parentID, T1.MinMeter");

            int? minMeter = null;
            int? maxMeter = null;
            DateTime? minMeterDate = null;
            DateTime? maxMeterDate = null;
            // The two commands run one after the other on one open connection. The first reader is
            // disposed before the second executes, because many providers allow only one open
            // reader per connection.
            using (DbConnection connection = IDatabaseService.CreateConnection())
            {
                connection.Open();
                using (DbCommand maxMeterCommand = connection.CreateCommand())
                {
                    maxMeterCommand.CommandText = sbMeterMax.ToString();
                    using (DbDataReader maxMeterReader = maxMeterCommand.ExecuteReader())
                    {
                        // These grouped queries return no rows when the asset has no positive
                        // readings, so both values stay null.
                        if (maxMeterReader.HasRows)
                        {

                            maxMeterReader.Read();
                            maxMeter = MDUtilities.ConvertToInt32(maxMeterReader[maxMeterAlias], null);
                            maxMeterDate = MDUtilities.ConvertToDateTime(maxMeterReader[maxMeterDateAlias], null);

                        }
                    }
                }

                using (DbCommand minMeterCommand = connection.CreateCommand())
                {
                    minMeterCommand.CommandText = sbMeterMin.ToString();
                    using (DbDataReader minMeterReader = minMeterCommand.ExecuteReader())
                    {
                        if (minMeterReader.HasRows)
                        {

                            minMeterReader.Read();
                            minMeter = MDUtilities.ConvertToInt32(minMeterReader[minMeterAlias], null);
                            minMeterDate = MDUtilities.ConvertToDateTime(minMeterReader[minMeterDateAlias], null);
                        }
                    }
                }
            }

            return new Status(minMeter, maxMeter, minMeterDate, maxMeterDate);
        }
    }

    /// <summary>
    /// Immutable snapshot of an asset's meter range; values are set only by the constructor.
    /// </summary>
    public class Status
    {
        private int? maxMeter;
        private int? minMeter;
        private DateTime? minMeterDate;
        private DateTime? maxMeterDate;

        public int? MaxMeter
        {
            get { return maxMeter; }
        }

        public int? MinMeter
        {
            get { return minMeter; }
        }

        public DateTime? MinMeterDate
        {
            get { return minMeterDate; }
        }
        public DateTime? MaxMeterDate
        {
            get { return maxMeterDate; }
        }

        /// <summary>
        /// The average meter change per day between the lowest and highest readings. For example,
        /// 1000 at day 0 and 1600 at day 30 give 600 / 30 = 20. It is null when any value is
        /// missing or both readings share the same timestamp, which avoids dividing by zero;
        /// TotalDays keeps fractional days.
        /// </summary>
        public double? MeterPerDay
        {
            get
            {
                if (MinMeter != null && MinMeterDate != null && MaxMeter != null && MaxMeterDate != null)
                {
                    double dayDif = (MaxMeterDate.Value - MinMeterDate.Value).TotalDays;
                    double meterDif = (double)MaxMeter.Value - MinMeter.Value;
                    return  dayDif == 0 ? (double?)null : meterDif / dayDif;
                }
                return null;
            }
        }

        /// <summary>
        /// The arguments come in the order min meter, max meter, min date, max date. This differs
        /// from the field order, so callers must pass them in this order.
        /// </summary>
        public Status(int? minMeter, int? maxMeter, DateTime? minMeterDate, DateTime? maxMeterDate)
        {
            this.minMeter = minMeter;
            this.maxMeter = maxMeter;
            this.minMeterDate = minMeterDate;
            this.maxMeterDate = maxMeterDate;
        }
    }
}
