/*
 * Builds a SqlPatch that passes fourteen columns of WaterMains, and the same fourteen of
 * WaterMains_archived, one by one to PatchHelperOneShot.PurgeObsoleteColumn. The columns come in
 * three runs: five pipe-prefixed names, five fireplug-prefixed names with the same endings, and
 * four network measure and unit names. Before each table's run,
 * PatchHelper.CreateObsoleteAssetTable is called with the companion table name that every purge
 * call in that run receives. All calls share the inherited SqlQueryCommand, run in the order
 * written, and stop at the first exception, which is logged rather than rethrown.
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
    /// Has three members: a fixed ID, a Description and the constructor that makes every helper
    /// call.
    /// </summary>
    class PurgeObsoleteColumns096_WaterMains : SqlPatch
    {
        /// <summary>
        /// Builds the Guid from the same literal on each read, so repeated reads compare equal.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("66460875-C4F5-4EB1-B7F4-C3BC3BB99BAB"); }
        }

        /// <summary>
        /// Returns a fixed summary string for the patch.
        /// </summary>
        public override string Description
        {
            get { return "Purge obsolete columns from WaterMains"; }
        }

        /// <summary>
        /// All the patch steps run here, so constructing the object runs the full sequence.
        /// </summary>
        public PurgeObsoleteColumns096_WaterMains()
        {
            // Assigned before the try block, so it is already false if any later helper call
            // throws.
            IgnoreError = false;
            try
            {
                string tableObsolete = "WaterMains_obsolete";
                // The fourteen purge calls that follow all name WaterMains_obsolete, so that
                // table's setup call comes first.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableObsolete, "WaterMains");
                // First of five pipe-prefixed columns; example: passes WaterMains,
                // pipeFairValueClass and WaterMains_obsolete.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMains", "pipeFairValueClass", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMains", "pipeRecurrence", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMains", "pipeValMethod", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMains", "pipeHighBest", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMains", "pipeFairValueHierarchy", tableObsolete);
                // Five fireplug-prefixed columns follow, with the same five endings as the pipe
                // group.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMains", "fireplugFairValueClass", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMains", "fireplugRecurrence", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMains", "fireplugValMethod", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMains", "fireplugHighBest", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMains", "fireplugFairValueHierarchy", tableObsolete);
                // Four network columns complete the list, measure and unit in alternation,
                // suffixed 1 then 2.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMains", "networkMeasure1", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMains", "networkUnit1", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMains", "networkMeasure2", tableObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMains", "networkUnit2", tableObsolete);

                string tableArchivedObsolete = "WaterMains_archived_obsolete";
                // Mirrors the live-table block for the archived table; the companion name is
                // WaterMains_archived with _obsolete appended.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableArchivedObsolete, "WaterMains_archived");
                // Same fourteen columns in the same pipe, fireplug, network order as above; a
                // column added to one list needs adding to the other to keep them matching.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMains_archived", "pipeFairValueClass", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMains_archived", "pipeRecurrence", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMains_archived", "pipeValMethod", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMains_archived", "pipeHighBest", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMains_archived", "pipeFairValueHierarchy", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMains_archived", "fireplugFairValueClass", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMains_archived", "fireplugRecurrence", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMains_archived", "fireplugValMethod", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMains_archived", "fireplugHighBest", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMains_archived", "fireplugFairValueHierarchy", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMains_archived", "networkMeasure1", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMains_archived", "networkUnit1", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMains_archived", "networkMeasure2", tableArchivedObsolete);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "WaterMains_archived", "networkUnit2", tableArchivedObsolete);
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so any calls after the failing one are
                // skipped while construction still succeeds.
                Logger.Error(ex);
            }
        }
    }
}
