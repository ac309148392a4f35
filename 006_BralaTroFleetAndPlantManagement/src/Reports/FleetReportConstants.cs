using System.Linq;

namespace MyData.FleetAndPlantManagement.Reports
{
    /// <summary>
    /// SQL pieces shared by the fleet reports.
    /// </summary>
    public static class FleetReportConstants
    {
        /// <summary>
        /// The fleet columns every fleet report shows (FleetRecordConstants.FLEET_COMMON_COLUMN_LIST),
        /// as a select list over the Fleet table: "Fleet.[uniqueID], Fleet.[assetID], ...".
        /// </summary>
        public static readonly string STR_FLEET_SELECT_COMMON_FIELDS =
            string.Join(", ", FleetRecordConstants.FLEET_COMMON_COLUMN_LIST.Select(column => "Fleet.[" + column + "]"));
    }
}
