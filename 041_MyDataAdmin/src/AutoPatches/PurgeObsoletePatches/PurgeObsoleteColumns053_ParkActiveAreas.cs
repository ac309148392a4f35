/*
 * Purges fourteen columns from ParkActiveAreas and from ParkActiveAreas_archived, using the same
 * steps for each table. CreateObsoleteAssetTable is first called with the source table and a
 * target named by appending "_obsolete". PurgeObsoleteColumn then runs once per column with the
 * source table, the column and that target. The columns form three groups: five with an
 * "activeArea" prefix, five with a "misc" prefix, and four network measure and unit columns. All
 * calls go through the inherited SqlQueryCommand inside the constructor, live table first. An
 * exception ends the run and is only logged.
 */
using System;
using DevExpress.Xpo;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.PurgeObsoletePatches
{
    /// <summary>
    /// Internal by default; a SqlPatch subclass that overrides ID and Description.
    /// </summary>
    class PurgeObsoleteColumns053_ParkActiveAreas : SqlPatch
    {
        /// <summary>
        /// Parsed from a constant string on every get, so reads always yield an equal Guid,
        /// distinct from those of patches 049 to 055.
        /// </summary>
        public override Guid ID { get { return new Guid("2ed58e05-5709-4df8-b040-d66bfb160792"); } }
        /// <summary>
        /// Names only the live table, while the constructor purges the archived table as well.
        /// </summary>
        public override string Description
        {
            get { return "Purge obsolete columns from ParkActiveAreas"; }
        }

        public PurgeObsoleteColumns053_ParkActiveAreas()
        {
            // Set ahead of the try, so the flag is in place even when a helper call fails.
            IgnoreError = false;
            try
            {
                // Built as "ParkActiveAreas" plus "_obsolete" and shared by the create call and
                // all fourteen purge calls for the live table.
                string tableName = "ParkActiveAreas_obsolete";
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableName, "ParkActiveAreas");
                // First group: five "activeArea"-prefixed columns; a throw in any call skips every
                // later call, including the whole archived block.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkActiveAreas", "activeAreaFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkActiveAreas", "activeAreaRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkActiveAreas", "activeAreaValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkActiveAreas", "activeAreaHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkActiveAreas", "activeAreaFairValueHierarchy", tableName);
                // Second group: the same five suffixes with a "misc" prefix, so the live table
                // loses ten prefixed columns before the network ones.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkActiveAreas", "miscFairValueClass", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkActiveAreas", "miscRecurrence", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkActiveAreas", "miscValMethod", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkActiveAreas", "miscHighBest", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkActiveAreas", "miscFairValueHierarchy", tableName);
                // Third group: two measure/unit pairs numbered 1 and 2, bringing the total to 5 +
                // 5 + 4 = 14 columns per table.
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkActiveAreas", "networkMeasure1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkActiveAreas", "networkUnit1", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkActiveAreas", "networkMeasure2", tableName);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkActiveAreas", "networkUnit2", tableName);


                // The archived table maps to its own target, "ParkActiveAreas_archived_obsolete",
                // not to tableName.
                string tableName2 = "ParkActiveAreas_archived_obsolete";
                // Reached only after all fourteen live-table calls have returned normally; the
                // same fourteen columns follow in the same order.
                PatchHelper.CreateObsoleteAssetTable(SqlQueryCommand, tableName2, "ParkActiveAreas_archived");
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkActiveAreas_archived", "activeAreaFairValueClass", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkActiveAreas_archived", "activeAreaRecurrence", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkActiveAreas_archived", "activeAreaValMethod", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkActiveAreas_archived", "activeAreaHighBest", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkActiveAreas_archived", "activeAreaFairValueHierarchy", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkActiveAreas_archived", "miscFairValueClass", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkActiveAreas_archived", "miscRecurrence", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkActiveAreas_archived", "miscValMethod", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkActiveAreas_archived", "miscHighBest", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkActiveAreas_archived", "miscFairValueHierarchy", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkActiveAreas_archived", "networkMeasure1", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkActiveAreas_archived", "networkUnit1", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkActiveAreas_archived", "networkMeasure2", tableName2);
                PatchHelperOneShot.PurgeObsoleteColumn(SqlQueryCommand, "ParkActiveAreas_archived", "networkUnit2", tableName2);
            }
            catch (Exception ex)
            {
                // Recorded through SqlPatch's static logger and not rethrown, so the constructor
                // completes even if, for example, the archived block never ran; earlier calls are
                // not reversed here.
                SqlPatch.Logger.Error(ex);
            }
        }

    }
}
