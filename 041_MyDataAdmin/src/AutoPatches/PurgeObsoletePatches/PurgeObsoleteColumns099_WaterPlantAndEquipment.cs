/*
 * Builds a SqlPatch that runs two identical passes during construction, first on
 * WaterPlantAndEquipment and then on WaterPlantAndEquipment_archived. Each pass asks
 * PatchHelper.CreateObsoleteAssetTable for a companion table named with an _obsolete suffix. It
 * then hands nine columns to PatchHelperOneShot.PurgeObsoleteColumn along with that companion's
 * name. All calls share the inherited SqlQueryCommand and follow the written order. The first
 * exception thrown is logged, skips everything after it, and is not passed on to the caller.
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
    /// Has three members: an ID, a Description and the constructor that does the work.
    /// </summary>
    class PurgeObsoleteColumns099_WaterPlantAndEquipment : SqlPatch
    {
        /// <summary>
        /// Parses a constant string on every read, so the returned identity is always equal.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("894CB7F9-63E0-484F-8A46-FDB1A6BF11CA"); }
        }

        /// <summary>
        /// Returns a fixed description.
        /// </summary>
        public override string Description
        {
            get { return "Purge obsolete columns from WaterPlantAndEquipment"; }
        }

        /// <summary>
        /// Constructing the object triggers both passes, with no separate run step in this class.
        /// </summary>
        public PurgeObsoleteColumns099_WaterPlantAndEquipment()
        {
            // Assigned before the try block, so it stays false however far the later calls get.
            IgnoreError = false;
            try
            {
                string tableObsolete = "WaterPlantAndEquipment_obsolete";
                // Set up first because all nine purge calls below pass
                // WaterPlantAndEquipment_obsolete as their last argument.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableObsolete, "WaterPlantAndEquipment");
                // Example: passes WaterPlantAndEquipment, mainFairValueClass and
                // WaterPlantAndEquipment_obsolete; the eight calls after it vary only the column
                // name.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterPlantAndEquipment", "mainFairValueClass", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterPlantAndEquipment", "mainRecurrence", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterPlantAndEquipment", "mainValMethod", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterPlantAndEquipment", "mainHighBest", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterPlantAndEquipment", "mainFairValueHierarchy", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterPlantAndEquipment", "networkMeasure1", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterPlantAndEquipment", "networkUnit1", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterPlantAndEquipment", "networkMeasure2", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterPlantAndEquipment", "networkUnit2", tableObsolete);

                string tableArchivedObsolete = "WaterPlantAndEquipment_archived_obsolete";
                // Second pass for the archived table, creating its own companion so archived
                // columns are not sent to the live table's companion.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableArchivedObsolete, "WaterPlantAndEquipment_archived");
                // Uses the same nine columns in the same order as the first pass.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterPlantAndEquipment_archived", "mainFairValueClass", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterPlantAndEquipment_archived", "mainRecurrence", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterPlantAndEquipment_archived", "mainValMethod", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterPlantAndEquipment_archived", "mainHighBest", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterPlantAndEquipment_archived", "mainFairValueHierarchy", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterPlantAndEquipment_archived", "networkMeasure1", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterPlantAndEquipment_archived", "networkUnit1", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterPlantAndEquipment_archived", "networkMeasure2", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterPlantAndEquipment_archived", "networkUnit2", tableArchivedObsolete);
            }
            catch (Exception ex)
            {
                // Only logs the exception, so construction finishes even when some calls never
                // ran.
                Logger.Error(ex);
            }
        }
    }
}
