/*
 * Relocates nine obsolete columns from SewerTreatFacility and from SewerTreatFacility_archived,
 * and does all of it in the constructor of a SqlPatch. For each of the two tables, the code first
 * creates a side table through PatchHelper.CreateObsoleteAssetTable. It then makes one
 * PatchHelperOneShot.PurgeObsoleteColumn call per column against that side table, sharing the
 * inherited SqlQueryCommand across all twenty calls. The live table is processed before the
 * archive. A single try block wraps both halves, so the first exception ends the run and is only
 * logged.
 */
using System;
using log4net;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    class PurgeObsoleteColumns078_SewerTreatFacility : SqlPatch
    {
        /// <summary>
        /// Built from a constant string, so it gives an equal value on every read and differs from
        /// the literal in each sibling purge patch.
        /// </summary>
        public override Guid ID { get { return new Guid("b1ec838d-fd5c-4dfb-8e94-0a23ba54ebc9"); } }
        public override string Description { get { return "Purge obsolete columns from SewerTreatFacility"; } }

        public PurgeObsoleteColumns078_SewerTreatFacility()
        {
            // Assigned outside the try, so a failure in the calls below does not skip this
            // assignment.
            IgnoreError = false;
            try
            {
                // create an obsolete asset table and move old fair value data to it
                var obsoleteTableName = "SewerTreatFacility_obsolete";
                // Creation comes before the purge calls because each of them names this table as
                // the place the column data goes.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsoleteTableName, "SewerTreatFacility");
                // The list runs through five main* columns, then networkMeasure1, networkUnit1,
                // networkMeasure2 and networkUnit2. The order matters because a throw at any call
                // skips every call after it.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerTreatFacility", "mainFairValueClass", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerTreatFacility", "mainRecurrence", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerTreatFacility", "mainValMethod", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerTreatFacility", "mainHighBest", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerTreatFacility", "mainFairValueHierarchy", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerTreatFacility", "networkMeasure1", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerTreatFacility", "networkUnit1", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerTreatFacility", "networkMeasure2", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerTreatFacility", "networkUnit2", obsoleteTableName);

                // then Purge the Archive Table
                obsoleteTableName = "SewerTreatFacility_archived_obsolete";
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsoleteTableName, "SewerTreatFacility_archived");
                // Mirrors the live list name for name. A column added to one half and not the
                // other is not purged from the other table.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerTreatFacility_archived", "mainFairValueClass", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerTreatFacility_archived", "mainRecurrence", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerTreatFacility_archived", "mainValMethod", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerTreatFacility_archived", "mainHighBest", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerTreatFacility_archived", "mainFairValueHierarchy", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerTreatFacility_archived", "networkMeasure1", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerTreatFacility_archived", "networkUnit1", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerTreatFacility_archived", "networkMeasure2", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerTreatFacility_archived", "networkUnit2", obsoleteTableName);
            }
            catch (Exception e)
            {
                // Only logged, not rethrown. For example, an error in the archive's
                // CreateObsoleteAssetTable leaves the live table already purged and the archive
                // untouched.
                Logger.Error(e);
            }
        }
    }
}
