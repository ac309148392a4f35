/*
 * Moves nine obsolete columns out of the SewerServices table and out of its archived copy,
 * SewerServices_archived, and does all of the work inside the constructor of a SqlPatch. Each half
 * first calls PatchHelper.CreateObsoleteAssetTable to make a side table for its source. It then
 * calls PatchHelperOneShot.PurgeObsoleteColumn once per column, naming that same side table and
 * passing the inherited SqlQueryCommand to every call. The live table is handled before the
 * archive, and both halves use the same column list. Any exception stops the remaining calls and
 * is logged rather than rethrown.
 */
using System;
using log4net;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    class PurgeObsoleteColumns077_SewerServices : SqlPatch
    {
        /// <summary>
        /// Parsed from a constant string, so every read returns an equal Guid, distinct from the
        /// literal in each of the other purge patches here.
        /// </summary>
        public override Guid ID { get { return new Guid("ac299e11-1df4-4883-9be9-9a6369043550"); } }
        public override string Description { get { return "Purge obsolete columns from SewerServices"; } }

        public PurgeObsoleteColumns077_SewerServices()
        {
            // Set before the try block, so it is false even when a helper call below throws.
            IgnoreError = false;
            try
            {
                // create an obsolete asset table and move old fair value data to it
                var obsoleteTableName = "SewerServices_obsolete";
                // The side table is created before any purge call that names it, which is why this
                // call leads each half.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsoleteTableName, "SewerServices");
                // The nine columns are five main* columns followed by the
                // networkMeasure/networkUnit pairs 1 and 2. If the call for mainRecurrence throws,
                // the seven calls after it and the whole archive half are skipped.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerServices", "mainFairValueClass", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerServices", "mainRecurrence", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerServices", "mainValMethod", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerServices", "mainHighBest", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerServices", "mainFairValueHierarchy", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerServices", "networkMeasure1", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerServices", "networkUnit1", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerServices", "networkMeasure2", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerServices", "networkUnit2", obsoleteTableName);

                // then Purge the Archive Table
                obsoleteTableName = "SewerServices_archived_obsolete";
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsoleteTableName, "SewerServices_archived");
                // The same nine names as the live half, so the two lists have to be edited
                // together.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerServices_archived", "mainFairValueClass", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerServices_archived", "mainRecurrence", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerServices_archived", "mainValMethod", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerServices_archived", "mainHighBest", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerServices_archived", "mainFairValueHierarchy", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerServices_archived", "networkMeasure1", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerServices_archived", "networkUnit1", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerServices_archived", "networkMeasure2", obsoleteTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "SewerServices_archived", "networkUnit2", obsoleteTableName);
            }
            catch (Exception e)
            {
                // The exception is swallowed, so the constructor does not rethrow, and the
                // database keeps whatever the calls before the failure did.
                Logger.Error(e);
            }
        }
    }
}
