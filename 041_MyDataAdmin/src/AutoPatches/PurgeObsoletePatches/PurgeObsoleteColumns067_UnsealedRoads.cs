/*
 * Defines a patch that, when it is constructed, pairs the UnsealedRoads table and then
 * UnsealedRoads_archived with a companion *_obsolete table, and calls the one-shot purge helper
 * once for each listed column. All helper calls receive the same inherited SqlQueryCommand. The
 * live table is handled in full before the archived one. For each table, five suffixed columns
 * (FairValueClass, Recurrence, ValMethod, HighBest, FairValueHierarchy) repeat for the pavement,
 * formation and land prefixes, followed by four network columns. That makes 19 purge calls per
 * table, or 38 in all, plus 2 create calls.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    /// <summary>
    /// Overrides only ID and Description, and puts all its work in the constructor, so the helper
    /// calls run as soon as an instance is created.
    /// </summary>
    internal class PurgeObsoleteColumns067_UnsealedRoads : SqlPatch
    {
        /// <summary>
        /// Builds a new Guid from the same fixed string on every read, so every instance reports an
        /// equal ID. It differs from the IDs of the 068 and 069 patches below.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("b73e26b6-4bee-496f-82d8-1c6bdf09e7e7"); }
        }

        /// <summary>
        /// The text names only the live table, though the constructor also processes
        /// UnsealedRoads_archived.
        /// </summary>
        public override String Description
        {
            get { return "Purge obsolete columns from UnsealedRoads"; }
        }
    
        public PurgeObsoleteColumns067_UnsealedRoads()
        {
            // This is set before the try block, so it is in place even if a helper call below
            // throws.
            IgnoreError = false;
            // An exception from any helper ends the sequence at that call. Later columns are never
            // reached, and a failure in the live part also skips the archived table entirely.
            try
            {
                // This name is passed to the create call and, as the last argument, to each
                // live-table purge call, so every one of them uses this single string.
                String tableName = "UnsealedRoads_obsolete";
                // This runs before the purge calls that name tableName. The new table's name comes
                // first and the source table second.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableName, "UnsealedRoads");

                // Pavement group: one call per column, with arguments in the order source table,
                // column, companion table.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "UnsealedRoads", "pavementFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "UnsealedRoads", "pavementRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "UnsealedRoads", "pavementValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "UnsealedRoads", "pavementHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "UnsealedRoads", "pavementFairValueHierarchy", tableName);                            
                
                // Formation group, with the same five suffixes as pavement.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "UnsealedRoads", "formationFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "UnsealedRoads", "formationRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "UnsealedRoads", "formationValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "UnsealedRoads", "formationHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "UnsealedRoads", "formationFairValueHierarchy", tableName);

                // Land group, the last of the three five-column groups.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "UnsealedRoads", "landFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "UnsealedRoads", "landRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "UnsealedRoads", "landValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "UnsealedRoads", "landHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "UnsealedRoads", "landFairValueHierarchy", tableName);

                // The network measure and unit pairs number four, so this group has one call fewer
                // than the others.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "UnsealedRoads", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "UnsealedRoads", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "UnsealedRoads", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "UnsealedRoads", "networkUnit2", tableName);

                // The archived pass repeats the live list column for column, so the two lists must
                // be kept matched when a column is added or removed.
                String archiveTablename = "UnsealedRoads_archived_obsolete";
                // Created before any archived purge call that names archiveTablename.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, archiveTablename, "UnsealedRoads_archived");
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "UnsealedRoads_archived", "pavementFairValueClass", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "UnsealedRoads_archived", "pavementRecurrence", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "UnsealedRoads_archived", "pavementValMethod", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "UnsealedRoads_archived", "pavementHighBest", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "UnsealedRoads_archived", "pavementFairValueHierarchy", archiveTablename);

                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "UnsealedRoads_archived", "formationFairValueClass", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "UnsealedRoads_archived", "formationRecurrence", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "UnsealedRoads_archived", "formationValMethod", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "UnsealedRoads_archived", "formationHighBest", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "UnsealedRoads_archived", "formationFairValueHierarchy", archiveTablename);

                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "UnsealedRoads_archived", "landFairValueClass", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "UnsealedRoads_archived", "landRecurrence", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "UnsealedRoads_archived", "landValMethod", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "UnsealedRoads_archived", "landHighBest", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "UnsealedRoads_archived", "landFairValueHierarchy", archiveTablename);

                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "UnsealedRoads_archived", "networkMeasure1", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "UnsealedRoads_archived", "networkUnit1", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "UnsealedRoads_archived", "networkMeasure2", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "UnsealedRoads_archived", "networkUnit2", archiveTablename);
            }
            catch (Exception ex)
            {
                // Logs the exception and swallows it, so the constructor returns normally even
                // when only some calls ran. Nothing here records which column was reached.
                Logger.Error(ex);
            }
        }
    }
}
