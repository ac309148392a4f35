using Cysalix.Data.Database;
using MyData.MyWork.Modules.PreventativeMaintenance;

namespace MyData.FleetAndPlantManagement.Modules
{
    /// <summary>
    /// Meter readings of a fleet unit, from its FleetStatus records (the "Fleet" category's status list).
    /// </summary>
    public static class FleetStatusHelper
    {
        public const string FleetCategory = "Fleet";

        /// <summary>
        /// The unit's highest and lowest positive readings with their dates.
        /// </summary>
        public static Status GetFleetStatus(IDatabaseService databaseService, int uniqueId)
        {
            return StatusHelper.GetStatus(databaseService, uniqueId, FleetCategory);
        }

        /// <summary>
        /// The unit's highest positive reading, or -1 when it has none.
        /// </summary>
        public static int GetMaxMeterByFleetID(IDatabaseService databaseService, int uniqueId)
        {
            return StatusHelper.GetMaxMeterByID(databaseService, uniqueId, FleetCategory);
        }
    }
}
