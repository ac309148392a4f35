/*
 * Builds a SqlPatch whose constructor makes one PatchHelper.CreateObsoleteAssetTable call and nine
 * PatchHelperOneShot.PurgeObsoleteColumn calls for WaterPumps. It then repeats the same ten calls
 * for WaterPumps_archived. Each table's purges name the companion table set up just before them,
 * and every call takes the inherited SqlQueryCommand. The order is as written, and an exception
 * stops the remaining calls, is logged, and does not escape construction.
 */
using System;
using System.Linq;
using log4net;

using MyData.Admin.Helpers;
using MyData.Components.Patch;

using MyData.Admin.AutoPatches;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    /// <summary>
    /// Has three members: a fixed ID, a Description and the constructor containing all helper
    /// calls.
    /// </summary>
    class PurgeObsoleteColumns100_WaterPumps : SqlPatch
    {
        /// <summary>
        /// Returns a Guid built from the same literal each time, so reads always compare equal.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("41D5D9D3-912D-4FA7-9627-2924BCEB4F82"); }
        }

        /// <summary>
        /// Returns a constant summary of the patch.
        /// </summary>
        public override string Description
        {
            get { return "Purge obsolete columns from WaterPumps"; }
        }

        /// <summary>
        /// The whole patch sequence runs as part of construction.
        /// </summary>
        public PurgeObsoleteColumns100_WaterPumps()
        {
            // Placed before the try so the setting holds even if a helper call below throws.
            IgnoreError = false;
            try
            {
                string tableObsolete = "WaterPumps_obsolete";
                // Precedes the purge calls since each of them passes WaterPumps_obsolete as its
                // destination.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableObsolete, "WaterPumps");
                // Example: passes WaterPumps, column mainFairValueClass and WaterPumps_obsolete.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterPumps", "mainFairValueClass", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterPumps", "mainRecurrence", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterPumps", "mainValMethod", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterPumps", "mainHighBest", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterPumps", "mainFairValueHierarchy", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterPumps", "networkMeasure1", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterPumps", "networkUnit1", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterPumps", "networkMeasure2", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterPumps", "networkUnit2", tableObsolete);

                string tableArchivedObsolete = "WaterPumps_archived_obsolete";
                // Same sequence for the archived table, with a companion named
                // WaterPumps_archived_obsolete.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableArchivedObsolete, "WaterPumps_archived");
                // Column names and order mirror the live table's nine calls.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterPumps_archived", "mainFairValueClass", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterPumps_archived", "mainRecurrence", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterPumps_archived", "mainValMethod", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterPumps_archived", "mainHighBest", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterPumps_archived", "mainFairValueHierarchy", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterPumps_archived", "networkMeasure1", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterPumps_archived", "networkUnit1", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterPumps_archived", "networkMeasure2", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterPumps_archived", "networkUnit2", tableArchivedObsolete);
            }
            catch (Exception ex)
            {
                // Logging without rethrow means a failure midway leaves later calls undone while
                // the constructor still returns.
                Logger.Error(ex);
            }
        }
    }
}
