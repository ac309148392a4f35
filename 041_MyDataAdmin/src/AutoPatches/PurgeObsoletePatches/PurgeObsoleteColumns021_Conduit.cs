/*
 * Runs, from its constructor, a PatchHelper.CreateObsoleteAssetTable call and then 14
 * PatchHelperOneShot.PurgeObsoleteColumn calls for Conduit, and the same again for
 * Conduit_archived, each table paired with its own _obsolete table name. The names form two
 * prefixed groups, conduit and misc, each with five suffixes, followed by four network columns.
 * All calls use the inherited SqlQueryCommand in written order. The first exception is logged and
 * ends the sequence without reaching the caller.
 */
using System;
using log4net;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    class PurgeObsoleteColumns021_Conduit : SqlPatch
    {
        /// <summary>
        /// Fixed Guid, distinct from those of the other numbered patches; parsed anew on each read.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("937d6c1a-406e-43df-b9dd-0dbb589aef58"); }
        }

        /// <summary>
        /// Mentions only Conduit, though the archived table is handled too.
        /// </summary>
        public override string Description
        {
            get { return "Purge obsolete columns from Conduit"; }
        }

        /// <summary>
        /// Creating an instance issues up to 30 helper calls: two setups and 28 column calls.
        /// </summary>
        public PurgeObsoleteColumns021_Conduit()
        {
            IgnoreError = false;

            // Example: miscHighBest is the ninth of 14 names, so if it throws, the last five
            // main-table calls and all 15 archive calls are skipped.
            try
            {
                //Conduit
                //Create Obsolete Table
                string obsoleteAssetTableName = "Conduit_obsolete";
                // Must precede the column calls, which all pass obsoleteAssetTableName.
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, obsoleteAssetTableName, "Conduit");

                //Purge columns from Conduit
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Conduit", "conduitFairValueClass", obsoleteAssetTableName);
                // Apart from the conduit prefix on the first group, this list matches the
                // ConduitPits patch: five prefixed names per group, then four network names.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Conduit", "conduitRecurrence", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Conduit", "conduitValMethod", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Conduit", "conduitHighBest", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Conduit", "conduitFairValueHierarchy", obsoleteAssetTableName);
                // Misc group, same suffix order as the conduit group.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Conduit", "miscFairValueClass", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Conduit", "miscRecurrence", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Conduit", "miscValMethod", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Conduit", "miscHighBest", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Conduit", "miscFairValueHierarchy", obsoleteAssetTableName);
                // Network columns, ending this table's 14 names.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Conduit", "networkMeasure1", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Conduit", "networkUnit1", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Conduit", "networkMeasure2", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Conduit", "networkUnit2", obsoleteAssetTableName);

                //Conduit_archived
                //Create Obsolete Table
                string obsoleteAssetTableArchiveName = "Conduit_archived_obsolete";
                // Reached only if all main-table calls succeeded; uses a separate obsolete table
                // name for the archive.
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, obsoleteAssetTableArchiveName, "Conduit_archived");

                //Purge columns from Conduit_archived
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Conduit_archived", "conduitFairValueClass", obsoleteAssetTableArchiveName);
                // Repeats the main list in the same order; a name changed in one list must be
                // changed in the other to keep both tables treated alike.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Conduit_archived", "conduitRecurrence", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Conduit_archived", "conduitValMethod", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Conduit_archived", "conduitHighBest", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Conduit_archived", "conduitFairValueHierarchy", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Conduit_archived", "miscFairValueClass", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Conduit_archived", "miscRecurrence", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Conduit_archived", "miscValMethod", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Conduit_archived", "miscHighBest", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Conduit_archived", "miscFairValueHierarchy", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Conduit_archived", "networkMeasure1", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Conduit_archived", "networkUnit1", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Conduit_archived", "networkMeasure2", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Conduit_archived", "networkUnit2", obsoleteAssetTableArchiveName);
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so construction still completes.
                MyData.Components.Patch.SqlPatch.Logger.Error(ex);
            }
        }
    }
}
