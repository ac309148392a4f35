/*
 * Runs, from its constructor, a PatchHelper.CreateObsoleteAssetTable call and then 14
 * PatchHelperOneShot.PurgeObsoleteColumn calls for ConduitPits, and the same again for
 * ConduitPits_archived, each table paired with its own _obsolete table name. The column list has
 * two prefixed groups, main and misc, each with the suffixes FairValueClass, Recurrence,
 * ValMethod, HighBest and FairValueHierarchy, followed by four network columns. Calls go through
 * the inherited SqlQueryCommand in written order. The first exception is logged and the rest are
 * skipped, without the error reaching the caller.
 */
using System;
using log4net;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    class PurgeObsoleteColumns020_ConduitPits : SqlPatch
    {
        /// <summary>
        /// Fixed Guid parsed on every read; it differs from the IDs of the neighbouring numbered
        /// patches.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("cd8200e2-755d-4361-b034-b28ea2d3c788"); }
        }

        /// <summary>
        /// Names only ConduitPits, though the constructor also covers ConduitPits_archived.
        /// </summary>
        public override string Description
        {
            get { return "Purge obsolete columns from ConduitPits"; }
        }

        /// <summary>
        /// Construction alone issues up to 30 calls: two table setups and 28 column calls.
        /// </summary>
        public PurgeObsoleteColumns020_ConduitPits()
        {
            IgnoreError = false;

            // One try spans both tables. If mainRecurrence throws, the 12 later main-table calls
            // and all 15 archive calls are skipped.
            try
            {
                //ConduitPits
                //Create Obsolete Table
                string obsoleteAssetTableName = "ConduitPits_obsolete";
                // Every column call below passes obsoleteAssetTableName, so this setup call comes
                // first.
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, obsoleteAssetTableName, "ConduitPits");

                //Purge columns from ConduitPits
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ConduitPits", "mainFairValueClass", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ConduitPits", "mainRecurrence", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ConduitPits", "mainValMethod", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ConduitPits", "mainHighBest", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ConduitPits", "mainFairValueHierarchy", obsoleteAssetTableName);
                // Misc group, with the same five suffixes in the same order as main.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ConduitPits", "miscFairValueClass", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ConduitPits", "miscRecurrence", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ConduitPits", "miscValMethod", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ConduitPits", "miscHighBest", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ConduitPits", "miscFairValueHierarchy", obsoleteAssetTableName);
                // The network columns end the list at 14 names for this table.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ConduitPits", "networkMeasure1", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ConduitPits", "networkUnit1", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ConduitPits", "networkMeasure2", obsoleteAssetTableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ConduitPits", "networkUnit2", obsoleteAssetTableName);

                //ConduitPits_archived
                //Create Obsolete Table
                string obsoleteAssetTableArchiveName = "ConduitPits_archived_obsolete";
                // Reached only after the setup call and all 14 main-table column calls succeed.
                PatchHelper.CreateObsoleteAssetTable(this.SqlQueryCommand, obsoleteAssetTableArchiveName, "ConduitPits_archived");

                //Purge columns from ConduitPits_archived
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ConduitPits_archived", "mainFairValueClass", obsoleteAssetTableArchiveName);
                // The archive list repeats the main list name for name; change both together.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ConduitPits_archived", "mainRecurrence", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ConduitPits_archived", "mainValMethod", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ConduitPits_archived", "mainHighBest", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ConduitPits_archived", "mainFairValueHierarchy", obsoleteAssetTableArchiveName);
                // Misc group for the archive, matching the main table's misc names.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ConduitPits_archived", "miscFairValueClass", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ConduitPits_archived", "miscRecurrence", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ConduitPits_archived", "miscValMethod", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ConduitPits_archived", "miscHighBest", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ConduitPits_archived", "miscFairValueHierarchy", obsoleteAssetTableArchiveName);
                // Archive network columns, ending the 28 column calls.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ConduitPits_archived", "networkMeasure1", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ConduitPits_archived", "networkUnit1", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ConduitPits_archived", "networkMeasure2", obsoleteAssetTableArchiveName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ConduitPits_archived", "networkUnit2", obsoleteAssetTableArchiveName);
            }
            catch (Exception ex)
            {
                // Logs and swallows the exception, so the constructor still returns an object.
                MyData.Components.Patch.SqlPatch.Logger.Error(ex);
            }
        }
    }
}
