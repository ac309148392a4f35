/*
 * Defines a patch that, in its constructor, gives the Runways table and then Runways_archived each
 * a companion *_obsolete table and calls the one-shot purge helper for every listed column. The
 * inherited SqlQueryCommand is passed to each call, and the live table is finished before the
 * archived table begins. Each table's list has seven prefixed groups (surface, pavement,
 * pavSubbase, shoulder, rightShould, formation, land) of the five suffixes FairValueClass,
 * Recurrence, ValMethod, HighBest and FairValueHierarchy, plus four network columns. That makes 35
 * + 4 = 39 purge calls per table and 78 in all. Any exception is caught and logged in the
 * constructor.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    /// <summary>
    /// Overrides only ID and Description. The purge work is done in the constructor, so it runs
    /// whenever an instance is created.
    /// </summary>
    internal class PurgeObsoleteColumns069_Runways : SqlPatch
    {
        /// <summary>
        /// Returns a fresh Guid parsed from a constant string on every read, so all instances share
        /// one ID value, distinct from the 067 and 068 IDs.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("118db03e-bfae-4f16-b975-1fcbbac07388"); }
        }

        /// <summary>
        /// The description names Runways only, though Runways_archived is processed as well.
        /// </summary>
        public override String Description
        {
            get { return "Purge obsolete columns from Runways"; }
        }
    
        public PurgeObsoleteColumns069_Runways()
        {
            // Set ahead of the try block, so the value is in place before any helper runs or
            // throws.
            IgnoreError = false;
            // One try block covers all 80 helper calls. A throw at any point stops everything
            // after it, including the whole archived pass if the failure is in the live part.
            try
            {
                // This is shared by the create call and all 39 live-table purge calls as their
                // last argument.
                String tableName = "Runways_obsolete";
                // The companion table is created before the purge calls that name it. Arguments
                // are the new name, then the source table.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableName, "Runways");

                // Surface group: the first of seven five-column groups, one call per column.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways", "surfaceFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways", "surfaceRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways", "surfaceValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways", "surfaceHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways", "surfaceFairValueHierarchy", tableName);

                // Pavement group, with the same five suffixes.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways", "pavementFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways", "pavementRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways", "pavementValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways", "pavementHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways", "pavementFairValueHierarchy", tableName);

                // Column names here use the pavSubbase prefix exactly as written.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways", "pavSubbaseFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways", "pavSubbaseRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways", "pavSubbaseValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways", "pavSubbaseHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways", "pavSubbaseFairValueHierarchy", tableName);

                // Shoulder group: five calls.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways", "shoulderFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways", "shoulderRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways", "shoulderValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways", "shoulderHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways", "shoulderFairValueHierarchy", tableName);

                // The prefix is spelled rightShould, not rightShoulder, so these strings must
                // match that exact spelling.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways", "rightShouldFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways", "rightShouldRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways", "rightShouldValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways", "rightShouldHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways", "rightShouldFairValueHierarchy", tableName);

                // Formation group: five calls.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways", "formationFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways", "formationRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways", "formationValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways", "formationHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways", "formationFairValueHierarchy", tableName);

                // Land group, the seventh group, which brings the live count to 35 before the
                // network columns.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways", "landFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways", "landRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways", "landValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways", "landHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways", "landFairValueHierarchy", tableName);

                // Four network columns make 39 calls for the live table.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways", "networkUnit2", tableName);

                // The archived pass uses its own companion name, the archived table name with
                // _obsolete appended.
                String archiveTablename = "Runways_archived_obsolete";
                // Created before any archived purge call, in the same order as the live table.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, archiveTablename, "Runways_archived");

                // The archived list follows the live list group for group and in the same order,
                // so any column change must be made in both places.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways_archived", "surfaceFairValueClass", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways_archived", "surfaceRecurrence", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways_archived", "surfaceValMethod", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways_archived", "surfaceHighBest", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways_archived", "surfaceFairValueHierarchy", archiveTablename);

                // Archived pavement group.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways_archived", "pavementFairValueClass", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways_archived", "pavementRecurrence", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways_archived", "pavementValMethod", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways_archived", "pavementHighBest", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways_archived", "pavementFairValueHierarchy", archiveTablename);

                // Archived pavSubbase group, with the prefix spelled as in the live list.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways_archived", "pavSubbaseFairValueClass", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways_archived", "pavSubbaseRecurrence", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways_archived", "pavSubbaseValMethod", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways_archived", "pavSubbaseHighBest", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways_archived", "pavSubbaseFairValueHierarchy", archiveTablename);

                // Archived shoulder group.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways_archived", "shoulderFairValueClass", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways_archived", "shoulderRecurrence", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways_archived", "shoulderValMethod", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways_archived", "shoulderHighBest", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways_archived", "shoulderFairValueHierarchy", archiveTablename);

                // Archived rightShould group, matching the live spelling.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways_archived", "rightShouldFairValueClass", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways_archived", "rightShouldRecurrence", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways_archived", "rightShouldValMethod", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways_archived", "rightShouldHighBest", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways_archived", "rightShouldFairValueHierarchy", archiveTablename);

                // Archived formation group.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways_archived", "formationFairValueClass", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways_archived", "formationRecurrence", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways_archived", "formationValMethod", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways_archived", "formationHighBest", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways_archived", "formationFairValueHierarchy", archiveTablename);

                // Archived land group, bringing this pass to 35 calls.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways_archived", "landFairValueClass", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways_archived", "landRecurrence", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways_archived", "landValMethod", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways_archived", "landHighBest", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways_archived", "landFairValueHierarchy", archiveTablename);

                // The last four calls. Once they complete, 78 purge calls have been made in total.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways_archived", "networkMeasure1", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways_archived", "networkUnit1", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways_archived", "networkMeasure2", archiveTablename);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "Runways_archived", "networkUnit2", archiveTablename);
            }
            catch (Exception ex)
            {
                // Logs the exception without rethrowing, so construction completes and callers see
                // no failure, whether the whole list ran or only part of it.
                Logger.Error(ex);
            }
        }
    }
}
