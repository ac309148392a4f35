/*
 * Applies PatchHelperOneShot.PurgeObsoleteColumn to fourteen named columns of Parks and then to
 * the same fourteen of Parks_archived, with all work done in the constructor. The columns are an
 * openSpace group and a hard group, each with the same five suffixes, followed by four network
 * columns. For each table, PatchHelper.CreateObsoleteAssetTable is called first with a companion
 * name ending in _obsolete, and that name then accompanies every purge call of the batch. The
 * inherited SqlQueryCommand is shared by all calls; exceptions are logged, not propagated.
 */
using System;
using Cysalix.Data;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    class PurgeObsoleteColumns058_Parks : SqlPatch
    {
        /// <summary>
        /// A fresh Guid from the same literal on every read, so the value never varies between
        /// reads.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("49FD0C8A-B124-4495-83D7-7EDAF7DDF922"); }
        }

        public override string Description
        {
            get { return "Purge obsolete columns from Parks"; }
        }

        public PurgeObsoleteColumns058_Parks()
        {
            // Placed before the try block so a failing helper call cannot skip the assignment.
            IgnoreError = false;

            try
            {
                string obsoleteFieldName = "Parks_obsolete";
                // Runs ahead of the purge calls below, which all receive obsoleteFieldName as
                // their target name.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsoleteFieldName, "Parks");

                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Parks", "openSpaceFairValueClass", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Parks", "openSpaceRecurrence", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Parks", "openSpaceValMethod", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Parks", "openSpaceHighBest", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Parks", "openSpaceFairValueHierarchy", obsoleteFieldName);

                // The hard group repeats the openSpace suffixes with a different prefix. Each
                // column is one call, so a column leaves the patch only when its line is removed
                // from both batches.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Parks", "hardFairValueClass", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Parks", "hardRecurrence", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Parks", "hardValMethod", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Parks", "hardHighBest", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Parks", "hardFairValueHierarchy", obsoleteFieldName);

                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Parks", "networkMeasure1", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Parks", "networkUnit1", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Parks", "networkMeasure2", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Parks", "networkUnit2", obsoleteFieldName);

                // Must change before the archived calls; otherwise they would be given
                // Parks_obsolete.
                obsoleteFieldName = "Parks_archived_obsolete";
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, obsoleteFieldName, "Parks_archived");

                // Identical column list to the live batch, differing only in the table argument.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Parks_archived", "openSpaceFairValueClass", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Parks_archived", "openSpaceRecurrence", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Parks_archived", "openSpaceValMethod", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Parks_archived", "openSpaceHighBest", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Parks_archived", "openSpaceFairValueHierarchy", obsoleteFieldName);

                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Parks_archived", "hardFairValueClass", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Parks_archived", "hardRecurrence", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Parks_archived", "hardValMethod", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Parks_archived", "hardHighBest", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Parks_archived", "hardFairValueHierarchy", obsoleteFieldName);

                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Parks_archived", "networkMeasure1", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Parks_archived", "networkUnit1", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Parks_archived", "networkMeasure2", obsoleteFieldName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Parks_archived", "networkUnit2", obsoleteFieldName);
            }
            catch (Exception e)
            {
                // The catch covers every call, so one failure skips all later calls in both
                // batches. Apart from the log entry, the constructor returns as if nothing had
                // failed.
                Logger.Error(e);
            }
        }
    }
}
